using UnityEngine;

/// <summary>
/// Spins the rotor by 15 degrees each frame; left mouse adds 30, right mouse takes away 5.
/// </summary>
public class HelixRoate01 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0,0,15);

        //按下鼠标左键,加快转动
        if (Input.GetMouseButton(0))
        {

            transform.Rotate(0, 0, 30);

        }
        //按下鼠标右键,减慢转动
        if (Input.GetMouseButton(1))
        {

            // With the right button held, the net turn is 10 degrees per frame.
            transform.Rotate(0, 0, -5);

        }
    }
}
