/*
 * Shows a betting panel for one gang fight match and sends the chosen stake to the server. Init
 * binds the child widgets by path, hides the stake picker, and copies three stake amounts from the
 * "gang_fight_bet" constant into score[1..3]. InitGangFightBetData fills the left and right
 * GangFightBetCell and passes this panel to them, so a cell click comes back through
 * OnBetCellClick and stores the match, team and item type. The bet button opens the picker only
 * while time remains, a team is selected and today's count is positive. A stake button then sends
 * GangModel.ReqCGBet with the stored selection. The remaining time refreshes each second, and the
 * integral label refreshes when player data changes.
 */
using UnityEngine;
using Module.Log;

public class GangFightBetPanel : PanelBase
{
    private const string mCloseBtn = "1_CloseBtn";
    private const string mLeftScoreLabel = "6_LeftScoreLabel";
    private const string mLeftTimeLabel = "7_LeftTimeLabel";
    private const string mTodayLeftScoreLabel = "8_TodayLeftScoreLabel";
    private const string mBetBtn = "5_BetBtn";
    private const string mBetBtnLabel = "5_BetBtn/1_Label";
    private const string mLeft = "2_Left";
    private const string mRight = "3_Right";
    private const string mBet = "9_Bet";
    private const string mBetBg = "9_Bet/0_Bg";
    private const string mBet1Btn = "9_Bet/1_Bet";
    private const string mBet2Btn = "9_Bet/2_Bet";
    private const string mBet3Btn = "9_Bet/3_Bet";
    private const string mBet1Label = "9_Bet/1_Bet/Label";
    private const string mBet2Label = "9_Bet/2_Bet/Label";
    private const string mBet3Label = "9_Bet/3_Bet/Label";

    private UIButton closeBtn;
    private UILabel leftScoreLabel;
    private UILabel leftTimeLabel;
    private UILabel todayLeftScoreLabel;
    private UIImageButton betBtn;
    private UILabel betBtnLabel;
    private GangFightBetCell leftCell;
    private GangFightBetCell rightCell;
    private Transform bet;
    private UIButton betBgBtn;
    private UIButton bet1Btn;
    private UIButton bet2Btn;
    private UIButton bet3Btn;
    private UILabel bet1Label;
    private UILabel bet2Label;
    private UILabel bet3Label;

    /// <summary>
    /// matchId and teamId stay 0 until a cell calls OnBetCellClick, and OnBetBtnClick treats any
    /// value of 0 or less as "nothing selected".
    /// </summary>
    private long matchId;
    private long teamId;
    private int itemType;
    private int itemNum;

    public override void Init()
    {
        try
        {
            base.Init();

            closeBtn = AddSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

            leftScoreLabel = AddSubObject<UILabel>(mLeftScoreLabel);
            leftTimeLabel = AddSubObject<UILabel>(mLeftTimeLabel);
            todayLeftScoreLabel = AddSubObject<UILabel>(mTodayLeftScoreLabel);

            betBtn = AddSubObject<UIImageButton>(mBetBtn);
            UIEventListener.Get(betBtn.gameObject).onClick += OnBetBtnClick;
            betBtnLabel = AddSubObject<UILabel>(mBetBtnLabel);

            leftCell = AddSubObject<GangFightBetCell>(mLeft);
            rightCell = AddSubObject<GangFightBetCell>(mRight);

            bet = AddSubObject<Transform>(mBet);
            NGUITools.SetActive(bet.gameObject, false);

            betBgBtn = AddSubObject<UIButton>(mBetBg);
            UIEventListener.Get(betBgBtn.gameObject).onClick += OnBetBgBtnClick;

            bet1Btn = AddSubObject<UIButton>(mBet1Btn);
            UIEventListener.Get(bet1Btn.gameObject).onClick += OnRealBetBtnClick;
            bet2Btn = AddSubObject<UIButton>(mBet2Btn);
            UIEventListener.Get(bet2Btn.gameObject).onClick += OnRealBetBtnClick;
            bet3Btn = AddSubObject<UIButton>(mBet3Btn);
            UIEventListener.Get(bet3Btn.gameObject).onClick += OnRealBetBtnClick;

            bet1Label = AddSubObject<UILabel>(mBet1Label);
            bet2Label = AddSubObject<UILabel>(mBet2Label);
            bet3Label = AddSubObject<UILabel>(mBet3Label);

            matchId = 0;
            teamId = 0;
            // itemType keeps this default until a cell click replaces it.
            itemType = 100015;
            itemNum = 0;

            Constant betConstant = Config.GetConstant("gang_fight_bet");
            if (null != betConstant)
            {
                // The loop starts at 1, so score[0] stays 0, and entry i reads constant7[i - 1]: i
                // = 1 reads constant7[0]. If the constant is missing, every stake stays 0 and
                // OnRealBetBtnClick sends nothing. score is a field initializer, so it already
                // exists when Init runs.
                for (int i = 1; i < score.Length; i++)
                {
                    score[i] = betConstant.constant7[i - 1];
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    // 监听下注数据改变.
    void OnEnable()
    {
        // Subscribing on enable and unsubscribing on disable keeps a hidden panel from updating
        // its labels, and adds the handler only once for each enable cycle.
        AttrUtility.OnMainPlayerDataChanged += RefreshGangBetScore;
    }

    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= RefreshGangBetScore;
    }

    void RefreshGangBetScore()
    {
        // Only the integral label follows player data; today's remaining count is refreshed only
        // by InitGangFightBetData.
        leftScoreLabel.text = PersonControl.Instance.betIntegral.ToString();
    }

    // 时间刷新.
    protected override void SelfUpdatePreSecond()
    {
        // Once the time reaches 0, the label keeps its last text until CloseBet clears it.
        if (GangManager.Instance.GangScoreLeftTime > 0)
        {
            leftTimeLabel.text = string.Format(Config.GetDictionary(522711)._CN,
                TimeStamp.GetFormatStrTime((float)GangManager.Instance.GangScoreLeftTime, 1));
        }
    }

    public long GetMatchId()
    {
        return matchId;
    }

    // 初始化帮战下注赛程面板显示信息.
    public void InitGangFightBetData(selnero.message.Msg_MatchBetInfo matchBetInfo, bool bUpdate = false)
    {
        try
        {
            // Side 1 is the left cell and side 2 the right cell, and both get the same message and
            // update flag.
            leftCell.InitGangFightBetCell(this, matchBetInfo, 1, bUpdate);
            rightCell.InitGangFightBetCell(this, matchBetInfo, 2, bUpdate);

            leftScoreLabel.text = PersonControl.Instance.betIntegral.ToString();
            todayLeftScoreLabel.text = GangManager.Instance.GangScoreNum.ToString();

            // 初始化真正的投注面板.
            bet1Label.text = score[1] + string.Empty;
            // Appending string.Empty turns the int into text, so a stake that was never loaded
            // shows as 0.
            bet2Label.text = score[2] + string.Empty;
            bet3Label.text = score[3] + string.Empty;

            // 下注时间已过.
            if (GangManager.Instance.GangScoreLeftTime <= 0)
            {
                // If the window has already ended when the data arrives, the bet controls are
                // hidden straight after being filled.
                CloseBet();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    // 关闭下注面板.
    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangFightBetPanel);
    }

    // 点击进行下注.
    void OnBetBtnClick(GameObject button)
    {
        // The checks run in order, and the first failure ends the click: an expired window returns
        // silently, while a missing selection or no remaining count shows a red floating tip.
        if (GangManager.Instance.GangScoreLeftTime <= 0)
        {
            return;
        }

        if (matchId <= 0 || teamId <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6615)._CN, Color.red, 0f);
            return;
        }

        if (GangManager.Instance.GangScoreNum <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6616)._CN, Color.red, 0f);
            return;
        }

        // Only the picker opens here; the request is sent by OnRealBetBtnClick.
        NGUITools.SetActive(bet.gameObject, true);
    }

    public void OnBetCellClick(long matchId, long teamId, int itemType, bool bHasScore)
    {
        this.matchId = matchId;
        this.teamId = teamId;
        this.itemType = itemType;

        // The button caption depends on bHasScore.
        betBtnLabel.text = bHasScore ? Config.GetDictionary(522712)._CN : Config.GetDictionary(522713)._CN;

        // Both cells receive the same team id, so each cell decides from that id whether it is
        // highlighted.
        leftCell.SetHighLight(teamId);
        rightCell.SetHighLight(teamId);
    }

    /// <summary>
    /// Hides both the picker and the bet button, clears the time text and passes the close on to
    /// both cells.
    /// </summary>
    public void CloseBet()
    {
        NGUITools.SetActive(bet.gameObject, false);
        NGUITools.SetActive(betBtn.gameObject, false);

        leftTimeLabel.text = string.Empty;

        leftCell.CloseBet();
        rightCell.CloseBet();
    }

    // 关闭投注选择界面.
    void OnBetBgBtnClick(GameObject button)
    {
        // Clicking the picker background dismisses the picker without sending a bet.
        NGUITools.SetActive(bet.gameObject, false);
    }

    /// <summary>
    /// Index 0 is never filled; indexes 1 to 3 hold the stakes for the three picker buttons.
    /// </summary>
    private int[] score = new int[4];
    void OnRealBetBtnClick(GameObject button)
    {
        // The picker closes before the stake is checked, so even an invalid press dismisses it.
        NGUITools.SetActive(bet.gameObject, false);

        int index = 0;
        // The index comes from the first character of the clicked object's name: "1_Bet" gives 1
        // and so score[1]. A name that doesn't start with a digit parses as 0, and score[0] is 0,
        // so no request is sent.
        int.TryParse(button.name.Substring(0, 1), out index);
        if (index >= 0 && index < score.Length && score[index] > 0)
        {
            // The request uses the selection stored by the last OnBetCellClick and the stake at
            // the parsed index.
            GangModel.instance.ReqCGBet(1, itemType, score[index], matchId, teamId);
        }
    }
}
