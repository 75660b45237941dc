/*
 * Gives a button a short cooldown after each click. On Start it attaches to the UIImageButton on
 * the same object, or to a UIButton if there is none. A click disables the button and starts
 * timing, and Update re-enables it once more than CDTime (one second) has passed. Other click
 * handlers on the same button still fire, because the listener is added with +=.
 */
using UnityEngine;

/// <summary>
/// 简单按钮控件，可以让按钮点击后，CD一段时间
/// </summary>
public class WeddingFunctionCD : MonoBehaviour
{
    private UIImageButton imgButton;
    private UIButton button;
    private float timePassed;

    private bool isCDing;
    private float CDTime = 1;

    // Use this for initialization
    void Start()
    {
        imgButton = this.GetComponent<UIImageButton>();
        if (imgButton != null)
        {
            UIEventListener.Get(imgButton.gameObject).onClick += OnButtonClick;
        }
        if (imgButton == null)
        {
            button = this.GetComponent<UIButton>();
            if (button != null)
            {
                UIEventListener.Get(button.gameObject).onClick += OnButtonClick;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isCDing)
        {
            timePassed += Time.deltaTime;
            // The comparison is strict, so the button re-enables on the first frame after a full
            // second has passed.
            if (timePassed > CDTime)
            {
                isCDing = false;
                timePassed = 0;
                if (imgButton != null)
                {
                    imgButton.isEnabled = true;
                }
                if (button != null)
                {
                    button.isEnabled = true;
                }
            }
        }
    }

    private void OnButtonClick(GameObject button)
    {
        StartCD();
    }

    private void StartCD()
    {
        isCDing = true;
        timePassed = 0;
        if (imgButton != null)
        {
            imgButton.isEnabled = false;
        }
        if (button != null)
        {
            button.isEnabled = false;
        }
    }
}
