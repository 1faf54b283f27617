using UnityEngine;

/// <summary>
/// Tail rotor turns 10 degrees per frame; A makes it 30, D makes it minus 20.
/// </summary>
public class HelixRoate02 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(10, 0, 0);

        //A键,向左转动视角
        if (Input.GetKey(KeyCode.A))
        {
            transform.Rotate(20, 0, 0);

        }
        //D键,向右转动视角
        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(-30, 0, 0);

        }
    }
}
