using UnityEngine;

/// <summary>
/// Exactly one of the two cameras is active at a time.
/// </summary>
public class CamController : MonoBehaviour
{
    public GameObject MainCam;
    public GameObject BodyCam;
   
    // Start is called before the first frame update
    void Start()
    {

        // Starts on MainCam so that a camera is active before any key is pressed.
        MainCam.SetActive(true);
        BodyCam.SetActive(false);
     
    }

    // Update is called once per frame
    void Update()
    {
        //按P键，切换MainCam主镜头
        if (Input.GetKey(KeyCode.P))
        {
            // GetKey fires every frame while held; setting the same state again does no harm.
            MainCam.SetActive(true);
            BodyCam.SetActive(false);
        }
        //按O键，切换BodyCam情景镜头
        if (Input.GetKey(KeyCode.O))
        {
            MainCam.SetActive(false);
            BodyCam.SetActive(true);
        }
    }
}
