using UnityEngine;

/// <summary>
/// Removes this object as soon as anything tagged TagHelix hits it.
/// </summary>
public class ObjectDestory : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "TagHelix")
        {
            Destroy(this.gameObject);
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
