using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
/// <summary>
/// Counts hits by TagHelix objects; the count lives on this instance only.
/// </summary>
public class Score : MonoBehaviour
{
    private int Times;//点击次数
    public Text ValueText;

    // Start is called before the first frame update
    void Start()
    {
     
    }
            
    void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "TagHelix")
        {
            ValueText.text = (++Times).ToString();
        }
        // Logs on every collision, even ones that add no point.
        Debug.Log("You got the point!");
    }

}
