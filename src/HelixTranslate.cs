using UnityEngine;

/// <summary>
/// Fixed per-frame moves with no tilt; A and D lower and raise the craft rather than turning it.
/// </summary>
public class HelixTranslate : MonoBehaviour
{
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

            transform.Translate(0, 0, 0.2f);

        }
        //A键,Translate控件后拉
        if (Input.GetKey(KeyCode.A))
        {

            transform.Translate(0, -0.1f, 0);

        }
        //S键,Translate
        if (Input.GetKey(KeyCode.S))
        {

            transform.Translate(0, 0, -0.2f);

        }
        //D键,Translate
        if (Input.GetKey(KeyCode.D))
        {

            transform.Translate(0, 0.1f, 0);

        }
        //Space键,Translate加速
        if (Input.GetKey(KeyCode.Space))
        {

            // Space with W held gives 0.7 units forward per frame.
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
