/*
 * Lets the player back one of the two gangs contending for a manor with one of three preset
 * amounts. Awake sends the contest request, and Init wires the close, amount and cell click
 * handlers. InitSpriteCell takes the contest message, fills both cells, loads the
 * manor_contend_sup table, labels the buttons and shows the panel. Clicking a cell records the
 * chosen side and moves the highlight. Clicking an amount runs SpriteGang, which checks state,
 * remaining times, side and funds before asking for confirmation and sending the support request.
 */
using UnityEngine;

/// <summary>
/// 帮派庄园赞助界面
/// </summary>
public class GangManorSpritePanel : PanelBase
{
    private const string mCloseBtnPath = "2_CloseBtn";
    /// <summary>
    /// 500帮贡
    /// </summary>
    private const string mFirstBtnPath = "3_GangInfo/1";
    /// <summary>
    /// 1200帮贡
    /// </summary>
    private const string mSecondBtnPath = "3_GangInfo/2";
    /// <summary>
    /// 3000帮贡
    /// </summary>
    private const string mThirdBtnPath = "3_GangInfo/3";

    private const string mLeftSpriteCellPath = "3_GangInfo/Left";

    private const string mRightSpriteCellPath = "3_GangInfo/Right";

    private const string mLeftTimesLabelPath = "Times/Label";

    /// <summary>
    /// Selection highlights inside each cell; Init hides both, and the cell click handlers show one
    /// at a time.
    /// </summary>
    private const string mLeftForePath = "3_GangInfo/Left/0_Fore";

    private const string mRightForePaht = "3_GangInfo/Right/0_Fore";


    private UIButton closeBtn;

    private GangManorSpriteCell leftCell;
    private GangManorSpriteCell rightCell;

    /// <summary>
    /// Set by InitSpriteCell; SpriteGang reads the gang ids, the names and the manor id from it.
    /// </summary>
    private selnero.message.Msg_ManorInfo info = null;
    /// <summary>
    /// 0 means no gang chosen yet, -1 the left gang and 1 the right gang; SpriteGang shows a tip
    /// and sends nothing while it is 0.
    /// </summary>
    private int side = 0;

    /// <summary>
    /// Stays null until InitSpriteCell runs, so the amount buttons do nothing before then; because
    /// info is stored before the table is loaded, a non-null tbl also means info is set.
    /// </summary>
    private Constant tbl = null;

    #region MONO
    /// <summary>
    /// Only sends the request; the panel stays unfilled until InitSpriteCell is called.
    /// </summary>
    private void Awake()
    {
        GangModel.instance.ReqCGAskContend();
    }
    #endregion

    #region PanelBase
    public override void Init()
    {
        try
        {                        
            //帮派信息
            base.Init();
            this.closeBtn = this.AddSubObject<UIButton>(mCloseBtnPath);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            UIButton btn = this.AddSubObject<UIButton>(mFirstBtnPath);
            UIEventListener.Get(btn.gameObject).onClick += OnFirstBtnClick;
            btn = this.AddSubObject<UIButton>(mSecondBtnPath);
            UIEventListener.Get(btn.gameObject).onClick += OnSecondBtnClick;
            btn = this.AddSubObject<UIButton>(mThirdBtnPath);
            UIEventListener.Get(btn.gameObject).onClick += OnThirdBtnClick;

            leftCell = this.AddSubObject<GangManorSpriteCell>(mLeftSpriteCellPath);
            UIEventListener.Get(leftCell.gameObject).onClick += OnLeftCellBtnClick;
            rightCell = this.AddSubObject<GangManorSpriteCell>(mRightSpriteCellPath);
            UIEventListener.Get(rightCell.gameObject).onClick += OnRightCellBtnClick;

            this.AddSubObject<UILabel>(mLeftTimesLabelPath);

            // Both highlights start hidden, which matches side 0.
            NGUITools.SetActive(this.AddSubObject<UISprite>(mLeftForePath).gameObject, false);
            NGUITools.SetActive(this.AddSubObject<UISprite>(mRightForePaht).gameObject, false);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.SVR_CLIENT);
        }
    }

    /// <summary>
    /// 刷新帮派信息
    /// </summary>
    /// <param name="info"></param>
    public void InitSpriteCell(selnero.message.Msg_ManorInfo info)
    {
        try
        {
            this.info = info;

            leftCell.InitSpriteCell(info, true);
            rightCell.InitSpriteCell(info, false);

            // The table is reloaded on each refresh; the button captions and the amounts the three
            // buttons send both come from constant3, constant4 and constant5.
            tbl = Config.GetConstant("manor_contend_sup");
            if (tbl != null)
            {
                this.FindSubObject<UIButton>(mFirstBtnPath).GetComponentInChildren<UILabel>().text = tbl.constant3 + "[sys绑定元宝sys]";
                this.FindSubObject<UIButton>(mSecondBtnPath).GetComponentInChildren<UILabel>().text = tbl.constant4 + "[sys绑定元宝sys]";
                this.FindSubObject<UIButton>(mThirdBtnPath).GetComponentInChildren<UILabel>().text = tbl.constant5 + "[sys绑定元宝sys]";

                // The dictionary entry is a format string, filled with the remaining times and the
                // constant6 value.
                this.FindSubObject<UILabel>(mLeftTimesLabelPath).text = string.Format(Config.GetDictionary(522754)._CN, GangManager.Instance.LeftSpriteTimes, tbl.constant6);
            }
            

            
            this.Show(true);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.SVR_CLIENT);
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnCloseBtnClick(GameObject button)
    {
        // Destroys the panel object at once, together with its child cells.
        GameObject.DestroyImmediate(this.gameObject);
    }

    /// <summary>
    /// 第一个按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnFirstBtnClick(GameObject button)
    {
        if (tbl != null)
        {
            SpriteGang(tbl.constant3);
        }
    }

    /// <summary>
    /// 第二个按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnSecondBtnClick(GameObject button)
    {
        if (tbl != null)
        {
            SpriteGang(tbl.constant4);
        }
    }

    /// <summary>
    /// 第三个按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnThirdBtnClick(GameObject button)
    {
        if (tbl != null)
        {
            SpriteGang(tbl.constant5);
        }
    }

    private void OnLeftCellBtnClick(GameObject button)
    {
        side = -1;
        NGUITools.SetActive(this.FindSubObject<UISprite>(mLeftForePath).gameObject, true);
        NGUITools.SetActive(this.FindSubObject<UISprite>(mRightForePaht).gameObject, false);
    }

    private void OnRightCellBtnClick(GameObject button)
    {
        side = 1;
        NGUITools.SetActive(this.FindSubObject<UISprite>(mLeftForePath).gameObject, false);
        NGUITools.SetActive(this.FindSubObject<UISprite>(mRightForePaht).gameObject, true);
    }

    /// <summary>
    /// 赞助帮派
    /// </summary>
    /// <param name="money"></param>
    private void SpriteGang(float money)
    {
        try
        {
            
            // The checks run in a fixed order, and each shows its own red floating tip and stops:
            // wrong manor state first, then no times left, then no side chosen.
            if (GangManager.Instance.CurManorState != Enum_ManorState.Enum_Sprite)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6662)._CN, Color.red);
                return;
            }

            if (GangManager.Instance.LeftSpriteTimes <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6663)._CN, Color.red);
                return;
            }
            if (side == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6664)._CN,Color.red);
                return;
            }
            long id = 0;
            string nameStr = string.Empty;
            if (side > 0)
            {
                id = info.Rightid;
                nameStr = info.RightName;
            }
            else
            {
                id = info.Leftid;
                nameStr = info.LeftName;
            }

            // If bound money alone covers the amount, the confirmation names the amount and the
            // gang. If only bound plus bank money covers it, a different confirmation names just
            // the gang. Otherwise only a tip is shown and nothing is sent. Both confirm paths send
            // the same request.
            if (PersonControl.Instance.bindBankMoney >= money)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(6665)._CN, money, nameStr), ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    // money is truncated to int for the request, so 500.7 would be sent as 500;
                    // info is read when OK is pressed, while id was fixed when the dialog opened.
                    GangModel.instance.ReqCGSupContend(info.Manorid, id, (int)money);
                }, null);
            }
            else if (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= money)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(6666)._CN, nameStr), ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    GangModel.instance.ReqCGSupContend(info.Manorid, id, (int)money);
                }, null);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6667)._CN, Color.red);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.SVR_CLIENT);
        }
    }
    #endregion
}
