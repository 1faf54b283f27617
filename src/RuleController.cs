/*
 * Flies the object from keyboard and mouse each frame and counts collisions with objects tagged
 * TagPoint, showing the total in ValueText. W, A and D drive it forward along its own axis at
 * speed units per second. A and D also turn it, the mouse buttons speed it up or slow it, and
 * Space and S raise or lower it. Each of W, A and D adds a small one-time tilt, limited by its
 * counter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class RuleController : MonoBehaviour
{
    //奖励标记
    public int Count_W = 1, Count_A = 1, Count_D = 1, Count_Spac = 1;
    /// <summary>
    /// Starts at 0 and only ever increases here.
    /// </summary>
    private int Times;   
    public Text ValueText;

    // Start is called before the first frame update
    void Start()
    {

    }

    //刚体和刚体收到的触发、碰撞事件
    //碰撞开始//碰撞中//碰撞结束
    void OnCollisionEnter(Collision other)
    {   //碰撞对象名称   
        string name = other.collider.name;       
        Debug.Log("Collider Name is" + name);
        //碰撞对象标签   
        string tag = other.collider.tag;
        Debug.Log("Collider Name is "+tag);
        //碰撞开始   
        Debug.Log("Collision Enter");

        // Only TagPoint hits add to Times, but the text is rewritten and the log line printed on
        // every collision.
        if(tag=="TagPoint")
        {
            Times++;
        }
        ValueText.GetComponent<Text>().text = Times.ToString();
        Debug.Log("You got the point!");
    }
    //碰撞结束   
    void OnCollisionExit(Collision other)
    {       
        Debug.Log("Collision Exit");
    }    
    //碰撞持续   
    void OnCollisionStay(Collision other)
    {       
        Debug.Log("Collision Continued");
    }

    //线速度：转换为长度单位/秒
    //角速度：物体一秒扫过的角度
    private float speed = 5.0f;

    // Update is called once per frame
    void Update()
    {
        //W键,Translate控件漂浮
        if (Input.GetKey(KeyCode.W))
        {
            
            // The counter starts at 1, so this gives nine frames of 0.3 degrees, 2.7 degrees in
            // all, once.
            if (Count_W < 10)
            {
                transform.Rotate(0.3f, 0, 0);
                Count_W++;
            }

            if (Input.GetMouseButton(0))
            {
                // Forward moves add together: the base is 5 units per second, the left button
                // brings it to 8 and the right button to 3.5.
                transform.Translate(Vector3.forward * speed * Time.deltaTime * 0.6f, Space.Self);
            }
            //按下鼠标右键,减速
            if (Input.GetMouseButton(1))
            {

                transform.Translate(Vector3.forward * speed * Time.deltaTime * -0.3f, Space.Self);

            }


            transform.Translate(Vector3.forward * speed * Time.deltaTime, Space.Self);

            
        }


        //A键,继续前进地同时向左转动            
        if (Input.GetKey(KeyCode.A))
        {
            if (Count_A < 10)
            {
                transform.Rotate(0, 0, 0.3f);
                Count_A++;
            }
          
            if (Input.GetMouseButton(0))
            {
                transform.Rotate(0, -0.2f, 0);

                transform.Translate(Vector3.forward * speed * Time.deltaTime * 0.5f, Space.Self);
            }
            //按下鼠标右键,减速
            if (Input.GetMouseButton(1))
            {
                transform.Rotate(0, +0.2f, 0);

                transform.Translate(Vector3.forward * speed * Time.deltaTime * -0.3f, Space.Self);

            }
            // The turn is per frame and not scaled by deltaTime: the base is -0.4 degrees, -0.6
            // with the left button and -0.2 with the right.
            transform.Rotate(0, -0.4f, 0);


            transform.Translate(Vector3.forward * speed * Time.deltaTime, Space.Self);


        }
        //D键,继续前进地同时向右转动           
        if (Input.GetKey(KeyCode.D))
        {

            

            if (Count_D < 10)
            {
                transform.Rotate(0, 0, -0.3f);
                Count_D++;
            }

            if (Input.GetMouseButton(0))
            {
                transform.Rotate(0, +0.2f, 0);

                transform.Translate(Vector3.forward * speed * Time.deltaTime * 0.5f, Space.Self);
            }
            //按下鼠标右键,减速
            if (Input.GetMouseButton(1))
            {
                transform.Rotate(0, -0.2f, 0);

                transform.Translate(Vector3.forward * speed * Time.deltaTime * -0.3f, Space.Self);

            }
            // Mirrors the A branch, with the same amounts and the signs reversed.
            transform.Rotate(0, 0.4f, 0);


            transform.Translate(Vector3.forward * speed * Time.deltaTime, Space.Self);
        }


        //Space键,控件往上飘          
        if (Input.GetKey(KeyCode.Space))
        {
            


            // Space and S move 0.05 per frame along the local up axis, not scaled by time.
            transform.Translate(0, 0.05f , 0);
        }

        //S键,控件往下落         
        if (Input.GetKey(KeyCode.S))
        {
           
            

            transform.Translate(0, -0.05f, 0);
        }










    }
}
