/*
 * Runs the bidding panel for one territory. Awake asks for contest data, Init binds the widgets
 * and click handlers and hides the bid record popup, and InitSingUpCell stores the territory info,
 * fills both contender cells and the minimum bid label, and shows the panel. The click handlers
 * read the stored info and table, so InitSingUpCell must run before a bid or record click can do
 * anything. Bids go out only through a confirm dialog, and the close button destroys the whole
 * panel.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// Bidding panel for one territory. It shows both contenders, the minimum bid and the bid history,
/// and it sends bids.
/// </summary>
public class GangManorSignUpPanel : PanelBase
{
    #region 工会帮战领地报名
    const string mCloseBtnPath = "2_CloseBtn";
    const string mSignUpBtnPath = "3_GangInfo/SignUpBtn";
    const string mSignUpBtnLabelPath = "3_GangInfo/SignUpBtn/Label";
    const string mSignUpRecordBtnPath = "3_GangInfo/SignUpRecordBtn";
    const string mLeftSignUpCellPath = "3_GangInfo/Left";
    const string mRightSignUpCellPath = "3_GangInfo/Right";

    const string mBidRecordPath = "3_GangInfo/BidRecord";
    const string mBidRecordLabelPath = "3_GangInfo/BidRecord/Label";
    #endregion

    UIButton closeBtn;
    UIButton signUpBtn;
    UILabel signUpBtnLabel;
    UIButton signUpRecordBtn;
    GangManorSignUpCell leftCell;
    GangManorSignUpCell rightCell;

    /// <summary>
    /// Set by each InitSingUpCell call, even to null, and read by every click handler.
    /// </summary>
    Msg_ManorInfo info;

    /// <summary>
    /// Loaded only inside InitSingUpCell when info is not null, so before that the bid checks in
    /// OnSignUpBtnClick end without any tip.
    /// </summary>
    Constant tbl;

    void Awake()
    {
        // The contest data request is sent as soon as the panel is created, before Init and the
        // first fill.
        GangModel.instance.ReqCGAskContend();
    }

    public override void Init()
    {
        try
        {
            base.Init();

            closeBtn = AddSubObject<UIButton>(mCloseBtnPath);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

            signUpBtn = AddSubObject<UIButton>(mSignUpBtnPath);
            UIEventListener.Get(signUpBtn.gameObject).onClick += OnSignUpBtnClick;
            signUpRecordBtn = AddSubObject<UIButton>(mSignUpRecordBtnPath);
            signUpBtnLabel = AddSubObject<UILabel>(mSignUpBtnLabelPath);
            UIEventListener.Get(signUpRecordBtn.gameObject).onClick += OnSignUpRecordBtnClick;

            leftCell = AddSubObject<GangManorSignUpCell>(mLeftSignUpCellPath);
            rightCell = AddSubObject<GangManorSignUpCell>(mRightSignUpCellPath);

            // The record popup starts hidden, and clicking it calls OnBidRecordClick to hide it
            // again.
            NGUITools.SetActive(AddSubObject<Transform>(mBidRecordPath).gameObject, false);
            UIEventListener.Get(FindSubObject<Transform>(mBidRecordPath).gameObject).onClick += OnBidRecordClick;
            // This label is looked up again by the same path when the record list is built.
            AddSubObject<UILabel>(mBidRecordLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    public void InitSingUpCell(Msg_ManorInfo info)
    {
        try
        {
            // Stored before the null check, so a null info clears the old info but leaves the
            // panel as it was.
            this.info = info;
            if (info != null)
            {
                // The record button appears only when there are more than two past bids.
                NGUITools.SetActive(signUpRecordBtn.gameObject, info.historybidnumCount > 2);

                // Both cells get the same info. Only the flag differs, true for the left cell and
                // false for the right.
                leftCell.InitSingUpCell(info, true);
                rightCell.InitSingUpCell(info, false);

                tbl = Config.GetConstant("manor_contend_bid");
                if (tbl != null)
                {
                    int minBidNum = 0;
                    // With no contender, the minimum bid is the flat base. Otherwise it is the
                    // left side's bid plus a step, for example 500 plus 100 gives 600.
                    if (info.Leftid <= 0 && info.Rightid <= 0)
                    {
                        minBidNum = tbl.constant2;
                    }
                    else
                    {
                        minBidNum = info.Leftbidnum + tbl.constant7[0];
                    }
                    // Shows the computed minimum between two dictionary texts, for example 600
                    // from the 500 plus 100 case.
                    signUpBtnLabel.text = Config.GetDictionary(522750)._CN + ":" + minBidNum + Config.GetDictionary(522751)._CN;
                }
                // Reached only with non-null info, so a null refresh never shows the panel.
                this.Show(true);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    #region 按钮响应
    void OnCloseBtnClick(GameObject button)
    {
        // Destroys the panel at once. Unity then reports the owning cell's reference as null, so
        // the next click on the territory creates a new panel.
        DestroyImmediate(gameObject);
    }

    void OnSignUpBtnClick(GameObject button)
    {
        try
        {
            // The checks run in order: gang membership, phase, then job. The first one that fails
            // shows its tip and stops the bid.
            if (PersonControl.Instance.gangId <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6656)._CN, Color.red, 0f);
                return;
            }

            if (GangManager.Instance.CurManorState != Enum_ManorState.Enum_SignUp)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6657)._CN, Color.red, 0f);
                return;
            }

            // Only member jobs 1 and 2 may bid; everyone else gets a tip.
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1 && GangManager.Instance.GangMyselfInfo.MemberJob != 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6658)._CN, Color.red, 0f);
                return;
            }

            // The three checks must match the label rules: a base bid with no contender, no bid
            // when the own gang already contends, otherwise the left bid plus a step.
            if (tbl != null)
            {
                // The amount is the flat base from the table, the same one the label shows when
                // there is no contender.
                if (info.Leftid <= 0 && info.Rightid <= 0)
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(6659)._CN, tbl.constant2), ConfirmTipsType.Cancel_Ok_Button,
                        delegate()
                        {
                            // Runs only when OK is pressed. It reads the info field at that
                            // moment, so a refresh before OK changes the territory sent.
                            GangModel.instance.ReqCGBidContend(info.Manorid, tbl.constant2);
                        }, null);                     
                }
                else if (info.Leftid == PersonControl.Instance.gangId || info.Rightid == PersonControl.Instance.gangId)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6660)._CN, Color.red, 0f);
                }
                else
                {
                    // The shown amount and the sent amount use the same sum, for example 500 plus
                    // 100 gives 600 in both.
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(6661)._CN, info.Leftbidnum + tbl.constant7[0]), ConfirmTipsType.Cancel_Ok_Button,
                        delegate()
                        {
                            GangModel.instance.ReqCGBidContend(info.Manorid, info.Leftbidnum + tbl.constant7[0]);
                        }, null);                      
                }

            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    void OnSignUpRecordBtnClick(GameObject button)
    {
        try
        {
            // The popup is made visible first, and its label text is then replaced in full.
            NGUITools.SetActive(FindSubObject<Transform>(mBidRecordPath).gameObject, true);
            int recordMaxShow = 0;
            string content = string.Empty;
            // Newest entries come first. The loop stops once recordMaxShow passes 5, so up to six
            // lines are shown.
            for (int i = info.historybidCount - 1; i >= 0; i--)
            {
                if (recordMaxShow > 5)
                {
                    break;
                }

                if (!string.IsNullOrEmpty(content))
                {
                    content += "\n";
                }
                // Each line holds the time, a space, the bidder entry, a dictionary text and the
                // amount. The lines are joined by newlines with none before the first.
                content += info.historybidTimeList[i] + " " + info.historybidList[i] + Config.GetDictionary(522750)._CN + info.historybidnumList[i];
                recordMaxShow++;
            }
            FindSubObject<UILabel>(mBidRecordLabelPath).text = content;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    void OnBidRecordClick(GameObject button)
    {
        // Only hides the popup. The label text stays until the next record click rebuilds it.
        NGUITools.SetActive(FindSubObject<Transform>(mBidRecordPath).gameObject, false);
    }
    #endregion
}
