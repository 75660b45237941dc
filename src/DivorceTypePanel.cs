/*
 * A panel with three buttons that sends a CGDivorce request to the game server. Init looks up the
 * close, plain and paid buttons by child name, and Start attaches their click handlers, so Init
 * must have run before Unity calls Start. The plain button sends divorce type 0 at once. The paid
 * button first shows a confirmation built from two dictionary entries and a marriage constant,
 * then runs a bank-money check that sends type 1 only on success. Both the plain path and the
 * confirmed paid path unload the panel afterwards.
 */
using UnityEngine;
using System.Text;
using selnero.message;
using SHJXCORE;
/// <summary>
/// 离婚类型选择界面  -------用于判断是否离婚
/// </summary>
public class DivorceTypePanel : PanelBase
{
    const string mCloseButton = "CloseButton"; 
    const string mButton1 = "Button1";//判断是否能 离婚
    const string mButton2 = "Button2";//付费离婚
    //关闭
    UIButton closeBtn;
    //离婚按钮
    UIImageButton btn1;
    //付费离婚按钮
    UIImageButton btn2;

    #region 系统函数
    public override void Init()
    {
        base.Init();
        closeBtn = this.AddSubObject<UIButton>(mCloseButton);
        btn1 = this.AddSubObject<UIImageButton>(mButton1);
        btn2 = this.AddSubObject<UIImageButton>(mButton2);
    }


    public override void Show(bool active)
    {
        base.Show(active);
    }


    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }   
  


    /// <summary>
    /// Relies on Init having filled all three button fields. A UnityException here is logged with
    /// its stack trace, and any handlers after the failing line stay unattached.
    /// </summary>
    void Start()
    {
        try
        {
            UIEventListener.Get(closeBtn.gameObject).onClick += CloseBtnClick;
            UIEventListener.Get(btn1.gameObject).onClick += Btn1Click;
            UIEventListener.Get(btn2.gameObject).onClick += Btn2Click;
        }
        catch (UnityException ex)
        {
            LogManager.Log("DivorceTypePanel,Start Error: " + ex.StackTrace);
        }
    }
   
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="button"></param>
    public void CloseBtnClick(GameObject button)
    {
        UnLoad(Panels.DivorceTypePanel);
    }
    /// <summary>
    /// 离婚按钮单击
    /// </summary>
    /// <param name="button"></param>
    public void Btn1Click(GameObject button)
    {
        // Sends type 0 and closes right away, without waiting for any server reply.
        SendDivorceMsg(0);
        CloseBtnClick(null);
    }
    /// <summary>
    /// 金钱离婚
    /// </summary>
    /// <param name="button"></param>
    public void Btn2Click(GameObject button)
    {
        // With no marriage constant row the click does nothing and the panel stays open.
        Constant constTbl = Config.GetConstant("marriage");
        if (constTbl == null)
            return;
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(Config.GetDictionary(500336)._CN);
        strBuilder.Append("\n");
        // The second dictionary entry is used as a format string and receives
        // constTbl.constant7[5], the same amount that the bank-money check below is given.
        strBuilder.AppendFormat(Config.GetDictionary(500337)._CN, constTbl.constant7[5]);
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", strBuilder.ToString(), ConfirmTipsType.Cancel_Ok_Button, delegate
        {
            // Only the check's success callback sends type 1. The panel is closed once the check
            // has been started, whether or not the check passes.
            GameUtility.CheckCostBankMoneyTip(constTbl.constant7[5], () =>
                {
                    SendDivorceMsg(1);
                }, null);                                 
            CloseBtnClick(null);
        });
    }
    #endregion

    /// <summary>
    /// 发送 离婚消息
    /// </summary>
    /// <param name="type"></param>
    void SendDivorceMsg(int type)
    {
        // A fresh message is built for each call. Type 0 comes from the plain button and type 1
        // from the confirmed paid path.
        CGDivorce divorceMsg = new CGDivorce();
        divorceMsg.DivorceType = type;
        NetManager.Instance.SendToGameServer(divorceMsg);
    }
}
