/*
 * Counts clicks on one button and shows the total in ValueText, while a second button resets the
 * count. Start attaches both handlers to the buttons' onClick events.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class buttoncontroler : MonoBehaviour
{
    private int Times;//点击次数
    public Button clickButton;
    public Button clearButton;
    //声明Button对象
    public Text ValueText;

    // Start is called before the first frame update
    void Start()
    {
        //监听按钮事件
        clickButton.GetComponent<Button>().onClick.AddListener(delegate { ClickbtnOnClick(); });
        clearButton.GetComponent<Button>().onClick.AddListener(delegate { ClearbtnOnClick(); });
    }
    //按钮调用的方法
    private void ClickbtnOnClick()
    {
        ValueText.text= (++Times).ToString();
        Debug.Log("You have clicked the ClickButton!");
    }
    private void ClearbtnOnClick()
    {
        // Zeroing Times first makes the next click show 1.
        Times = 0;
        ValueText.text = (Times).ToString();
        Debug.Log("You have clicked the ClearButton!");
    }
}
