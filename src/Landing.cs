/*
 * Ends flight on touching Ground or TagHospital: it turns off steering and both spin scripts, then
 * locks the body.
 */
using UnityEngine;

public class Landing : MonoBehaviour
{
    public GameObject back_helix;
    public GameObject helix;
    public GameObject HelixBox;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    void OnCollisionEnter(Collision other)
    { 
        if(other.collider.tag == "Ground" || other.collider.tag == "TagHospital")
        {
            HelixBox.GetComponent<RuleController>().enabled = false;
            helix.GetComponent<HelixRoate01>().enabled = false;
            back_helix.GetComponent<HelixRoate02>().enabled = false;
            // Freezing every axis stops the body sliding or tipping after touchdown.
            HelixBox.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
        }

    }


}
