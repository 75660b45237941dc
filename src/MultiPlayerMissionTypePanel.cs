/*
 * Shows a close button and three choice buttons. Each choice sends a CGJDQXInvate carrying its own
 * invite type and mission id constant7[2] from the jian_dan_qin_xin constant, then unloads the
 * panel. Init must run before Start, because Start attaches click handlers to the buttons that
 * Init looks up by child name.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;
/// <summary>
/// 双人任务类型选择界面
/// </summary>
public class MultiPlayerMissionTypePanel : PanelBase
{
    const string mCloseButton = "CloseButton";
    const string mButton1 = "Button1";
    const string mButton2 = "Button2";
    const string mButton3 = "Button3";

    private UIButton closeBtn;
    private UIImageButton btn1;
    private UIImageButton btn2;
    private UIImageButton btn3;

	public MultiPlayerMissionTypePanel ()
	{
	
	}
    public override void Init()
    {
        base.Init();
        closeBtn = AddSubObject<UIButton>(mCloseButton);
        btn1 = AddSubObject<UIImageButton>(mButton1);
        btn2 = AddSubObject<UIImageButton>(mButton2);
        btn3 = AddSubObject<UIImageButton>(mButton3);
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    void Start()
    {
        try
        {
            UIEventListener.Get(this.closeBtn.gameObject).onClick += CloseBtnClick;
            UIEventListener.Get(this.btn1.gameObject).onClick += Btn1Click;
            UIEventListener.Get(this.btn2.gameObject).onClick += Btn2Click;
            UIEventListener.Get(this.btn3.gameObject).onClick += Btn3Click;
        }
        catch (UnityException ue)
        {
            LogManager.Log("MultiPlayerMissionTypePanel,Start Error: " + ue.StackTrace, LogType.TYPE_ERROR);
            return;
        }
    }

    public void CloseBtnClick(GameObject button)
    {
        UnLoad(Panels.MultiPlayerMissionTypePanel);
    }

    /// <summary>
    /// The panel closes even when SendInvateMsg sent nothing because the constant was missing; the
    /// other two buttons behave the same way.
    /// </summary>
    public void Btn1Click(GameObject button)
    {
        SendInvateMsg(Enum_InvateType.JSJY_BRING_A_PET);
        CloseBtnClick(null);
    }

    public void Btn2Click(GameObject button)
    {
        SendInvateMsg(Enum_InvateType.JSJY_PET_ROLLCALL);
        CloseBtnClick(null);
    }

    public void Btn3Click(GameObject button)
    {
        SendInvateMsg(Enum_InvateType.JSJY_PET_PARTY);
        CloseBtnClick(null);
    }

    /// <summary>  
    /// 发送双人任务的邀请消息
    /// </summary>
    private void SendInvateMsg(selnero.message.Enum_InvateType type)
    {
        Constant constant = Config.GetConstant("jian_dan_qin_xin");
        if (constant == null)
        {
            return;
        }
        CGJDQXInvate msg = new CGJDQXInvate();
        // The enum travels as its int value, paired with mission id constant7[2].
        msg.InvateType = (int)type;
        msg.MissionId = constant.constant7[2];
        NetManager.Instance.SendToGameServer(msg);
    }
}
