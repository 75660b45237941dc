/*
 * Lets the player enter an activation code. Every frame, Update enables the button only while the
 * input holds text. A click sends the code in a CGActiveCode message of type 0 and empties the
 * field, so the button turns off again on the next frame.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
using Game.UI;

public class RewardCDKPanel : PanelBase
{
    private const string mBtn = "Btn";
    private const string mStr = "Info/Input";

    private UIInput input;
    private UIImageButton btn;

    public override void Init()
    {
        base.Init();
        input = transform.FindChild(mStr).GetComponent<UIInput>();
        btn = transform.FindChild(mBtn).GetComponent<UIImageButton>();
        UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (btn != null && input != null && input.value.Length > 0)
        {
            btn.isEnabled = true;
        }
        else
        {
            btn.isEnabled = false;
        }
    }

    private void OnBtnClick(GameObject button)
    {
        CGActiveCode msg = new CGActiveCode();
        msg.ActiveCode = input.value;
        msg.ActiveCodeType = 0;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
        input.value = string.Empty;
    }
}
