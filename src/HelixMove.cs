/*
 * Moves the object each frame from held keys and mouse buttons. W, A, D and Space push it along
 * its own axes, A and D also turn it, and the mouse buttons raise or lower it. Each key also adds
 * a small one-time tilt, limited by its counter.
 */
using UnityEngine;

public class HelixMove : MonoBehaviour
{
    //奖励标记
    public int Count_W = 1, Count_A = 1, Count_D = 1,Count_Spac=1;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //W键,Translate控件漂浮            
        if (Input.GetKey(KeyCode.W))
        {
            // The counter starts at 1, so this tilt runs on nine held frames (1.8 degrees in all)
            // and is never reset afterwards.
            if (Count_W<10)
            {
                transform.Rotate(0.2f, 0, 0);
                Count_W++;
            }
            transform.Translate(0, 0, 0.05f);
        }

        //A键,Translate旋转            
        if (Input.GetKey(KeyCode.A))
        {
            if (Count_A < 10)
            {
                transform.Rotate(0, 0, 0.2f);
                Count_A++;
            }
            transform.Rotate(0, -0.2f, 0);


            transform.Translate(-0.01f, 0, 0.02f);


        }
        //D键,Translate旋转            
        if (Input.GetKey(KeyCode.D))
        {

            if (Count_D < 10)
            {
                transform.Rotate(0, 0, -0.2f);
                Count_D++;
            }

            transform.Rotate(0, 0.2f, 0);


            transform.Translate(0.01f, 0, 0.02f);
        }
        //Space键,Translate加速            
        if (Input.GetKey(KeyCode.Space))
        {
            // Starting at 1, this counter lets the tilt fire on one frame only.
            if (Count_Spac < 2)
            {
                transform.Rotate(0.2f, 0, 0);
                Count_Spac++;
            }
            transform.Translate(0, 0, 0.5f);
        }
        //按下鼠标左键,上升
        if (Input.GetMouseButton(0))
        {

            transform.Translate(0, 0.1f, 0);

        }
        //按下鼠标右键,回落
        if (Input.GetMouseButton(1))
        {

            transform.Translate(0, -0.1f, 0);

        }
    }
}
