/*
 * Lets the couple pick one of three red-envelope options and send it to the game server. Three
 * toggles, named "1" to "3" under Grid, report changes to OnToggleStatusChanged, which stores the
 * chosen index. Send closes the panel first and then sends a GiveMoney action carrying that index
 * in Param1.
 */
using UnityEngine;
using SHJX_CORE;

public class WeddingFaHongBaoPanel : PanelBase
{
    private const int TypeCount = 3; //分红包数量

    private UIButton closeBtn;
    private UIButton sendBtn;

    private float timePassed;
    private Constant constTbl;

    private UIToggle[] toggles = new UIToggle[TypeCount];
    /// <summary>
    /// Defaults to 1, so sending without touching a toggle sends the first option.
    /// </summary>
    private int selectIndex = 1;

    public void Awake()
    {
        constTbl = Config.GetConstant("wedding_couple_candy");

        closeBtn = transform.FindChild("CancelButton").GetComponent<UIButton>();
        sendBtn = transform.FindChild("SendBtn").GetComponent<UIButton>();

        for (int i = 0; i < TypeCount; i++)
        {
            toggles[i] = transform.FindChild("Grid/" + (i + 1)).GetComponent<UIToggle>();
        }
    }

    void Start()
    {
        // Uses assignment rather than +=, so each button has only this click handler.
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseClick;
        UIEventListener.Get(sendBtn.gameObject).onClick = OnSendClick;

        for (int i = 0; i < TypeCount; i++)
        {
            EventDelegate.Add(toggles[i].onChange, new EventDelegate.Callback(OnToggleStatusChanged));
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    private void OnCloseClick(GameObject button)
    {
        UnLoad(Panels.WeddingFaHongBaoPanel);
    }

    private void OnSendClick(GameObject button)
    {
        OnCloseClick(null);
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.GiveMoney;
        msg.Param1 = selectIndex;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    public void OnToggleStatusChanged()
    {
        // onChange also fires on the toggle being switched off, so only the newly selected toggle
        // updates the index. Its GameObject name is parsed as the number, and a name that does not
        // parse leaves 0.
        if (UIToggle.current.value)
        {
            int index = 0;
            int.TryParse(UIToggle.current.name, out index);
            selectIndex = (index == 0 ? 0 : index);
        }
    }
}
