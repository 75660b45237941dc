/*
 * Drives the wedding-ceremony HUD for the wedding's couple or a guest, with all display state read
 * from the WeddingManager singleton. Awake caches child widgets and wires their click handlers,
 * and Start hides every section. Update then waits until wedding data exists, picks the couple or
 * guest layout once, and about once a second counts down the step timer and runs the per-step
 * update hook. Step changes go through SetCurState and MoveToState, which run the exit hook of the
 * previous step and the enter hook of the new one. Button clicks only send action messages to the
 * game server or open another panel; the server's state then comes back through
 * RefreshCurrentInfo.
 */
using UnityEngine;

/// <summary>
/// 婚礼副本面板
/// </summary>
public class WeddingCopyPanel : MonoBehaviour
{
    private const int MaxStepValue = 4;

    /// <summary>
    /// Dictionary ids for the step titles, indexed by step number 1 to 4; index 0 is a placeholder
    /// so a step value can be used directly as the index.
    /// </summary>
    private static int[] stepNameDics = { 0, 500365, 500366, 500367, 500368 };
    /// <summary>
    /// Filled in Awake from stepNameDics. Because it is static, every instance shares it; slot 0 is
    /// never filled.
    /// </summary>
    private static string[] stepNames = new string[5];

    /// <summary>
    /// Sprite names indexed by step number, with an empty entry at 0 so that steps 1 to 4 map
    /// straight to their icons.
    /// </summary>
    private static string[] stepNormalSpriteNames = { string.Empty, "jiehunUI04_07zf_01", "jiehunUI04_07bt_01", "jiehunUI04_07dx_01", "jiehunUI04_07df_01" };
    private static string[] stepLightSpriteNames = { string.Empty, "jiehunUI04_07zf_01", "jiehunUI04_07bt_01", "jiehunUI04_07dx_01", "jiehunUI04_07df_01" };

    private Transform commonRoot;
    private Transform coupleRoot;
    private Transform guestRoot;

    //Common
    private UISprite currentStepIcon;
    private UISprite nextStepIcon;
    private UISprite arrowSprite;
    private UILabel stepTimeTipLabel;

    //Couple

    private UIButton manSkillBtn;
    private UIButton womanSkillBtn;

    /// <summary>
    /// Slots 1 to 4 hold one step sub-panel each, matching the step numbers, and slot 0 stays null.
    /// </summary>
    private Transform[] coupleSteps = new Transform[5];
    private UIButton coupleFireworkBtn;
    private UILabel coupleFireworkBtnLabel;
    private UIButton coupleCandyBtn;
    private UILabel coupleCandyBtnLabel;
    private UIButton coupleVoteBtn;
    private UILabel coupleVoteBtnLabel;
    private UIButton coupleVoteGiftBtn;
    private UILabel coupleVoteGiftBtnLabel;

    //Guest

    private Transform[] guestSteps = new Transform[5];
    private UIButton guestGiveMoneyBtn;
    private UILabel guestGiveMoneyBtnLabel;
    private UIButton guestFireworkBtn;
    private UILabel guestFireworkBtnLabel;
    private UIButton guestAskCandyBtn;
    private UILabel guestAskCandyBtnLabel;
    private UIButton guestAskMoneyBtn;
    private UILabel guestAskMoneyBtnLabel;

    /// <summary>
    /// Accumulates frame time so the countdown and step updates run in roughly one-second batches
    /// rather than every frame.
    /// </summary>
    private float secondsPassed;
    private Constant constTbl;

    /// <summary>
    /// Set once, on the first Update that finds wedding data; everything else in Update is skipped
    /// until then.
    /// </summary>
    private bool isModeRefreshed;
    private bool isMyWedding;

    private bool canVote;
    /// <summary>
    /// Seconds left before the couple vote becomes available again, counted down only while voting
    /// is closed.
    /// </summary>
    private float voteCD;
    /// <summary>
    /// Seconds left before the couple firework can be fired again, set when the ZhuFu step starts.
    /// </summary>
    private float fireTimeLeft;

    public void Awake()
    {
        try
        {
            commonRoot = transform.FindChild("Common");
            coupleRoot = transform.FindChild("Couple");
            guestRoot = transform.FindChild("Guest");

            string commonPath = "Common/";
            currentStepIcon = transform.FindChild(commonPath + "CurrentStep").GetComponent<UISprite>();
            nextStepIcon = transform.FindChild(commonPath + "NextStep").GetComponent<UISprite>();
            arrowSprite = transform.FindChild(commonPath + "Arrow").GetComponent<UISprite>();
            stepTimeTipLabel = transform.FindChild(commonPath + "TimeTip").GetComponent<UILabel>();

            // Loops start at 1 so each array slot equals the step number that SetCurState compares
            // against.
            for (int i = 1; i <= 4; i++)
            {
                coupleSteps[i] = transform.FindChild("Couple/Step/" + i);
            }
            for (int i = 1; i <= 4; i++)
            {
                guestSteps[i] = transform.FindChild("Guest/Step/" + i);
            }

            UIButton btn = null;

            string couplePath = "Couple/";
            string stepPath = "Couple/Step/";
            string guestStepPath = "Guest/Step/";
            //Couple
            manSkillBtn = transform.FindChild(couplePath + "Skill/manBtn").GetComponent<UIButton>();
            UIEventListener.Get(manSkillBtn.gameObject).onClick += OnSkillClick;
            womanSkillBtn = transform.FindChild(couplePath + "Skill/womanBtn").GetComponent<UIButton>();
            UIEventListener.Get(womanSkillBtn.gameObject).onClick += OnSkillClick;

            coupleFireworkBtn = transform.FindChild(stepPath + "1/FireworkBtn").GetComponent<UIButton>();
            UIEventListener.Get(coupleFireworkBtn.gameObject).onClick += OnCoupleFireworkClick;
            coupleFireworkBtnLabel = transform.FindChild(stepPath + "1/FireworkBtn/Label").GetComponent<UILabel>();

            btn = transform.FindChild(stepPath + "2/BaiTangBtn").GetComponent<UIButton>();
            UIEventListener.Get(btn.gameObject).onClick += OnCoupleBaiTangClick;

            coupleCandyBtn = transform.FindChild(stepPath + "3/CandyBtn").GetComponent<UIButton>();
            UIEventListener.Get(coupleCandyBtn.gameObject).onClick += OnCoupleCandyClick;
            coupleCandyBtnLabel = transform.FindChild(stepPath + "3/CandyBtn/Label").GetComponent<UILabel>();

            btn = transform.FindChild(stepPath + "3/MoneyBtn").GetComponent<UIButton>();
            UIEventListener.Get(btn.gameObject).onClick += OnCoupleMoneyClick;

            coupleVoteBtn = transform.FindChild(stepPath + "4/VoteBtn").GetComponent<UIButton>();
            UIEventListener.Get(coupleVoteBtn.gameObject).onClick += OnCoupleVoteClick;
            coupleVoteBtnLabel = transform.FindChild(stepPath + "4/VoteBtn/Label").GetComponent<UILabel>();

            coupleVoteGiftBtn = transform.FindChild(stepPath + "4/GiftBtn").GetComponent<UIButton>();
            UIEventListener.Get(coupleVoteGiftBtn.gameObject).onClick += OnVoteGiftClick;
            coupleVoteGiftBtnLabel = transform.FindChild(stepPath + "4/GiftBtn/Label").GetComponent<UILabel>();

            //Guest
            guestGiveMoneyBtn = transform.FindChild(guestStepPath + "1/ZhuFuBtn").GetComponent<UIButton>();
            UIEventListener.Get(guestGiveMoneyBtn.gameObject).onClick += OnGuestZhuFuClick;
            guestGiveMoneyBtnLabel = transform.FindChild(guestStepPath + "1/ZhuFuBtn/Label").GetComponent<UILabel>();

            guestFireworkBtn = transform.FindChild(guestStepPath + "1/FireworkBtn").GetComponent<UIButton>();
            UIEventListener.Get(guestFireworkBtn.gameObject).onClick += OnGuestFireworkClick;
            guestFireworkBtnLabel = transform.FindChild(guestStepPath + "1/FireworkBtn/Label").GetComponent<UILabel>();

            guestAskCandyBtn = transform.FindChild(guestStepPath + "3/CandyBtn").GetComponent<UIButton>();
            UIEventListener.Get(guestAskCandyBtn.gameObject).onClick += OnGuestAskCandyClick;
            guestAskCandyBtnLabel = transform.FindChild(guestStepPath + "3/CandyBtn/Label").GetComponent<UILabel>();

            guestAskMoneyBtn = transform.FindChild(guestStepPath + "3/MoneyBtn").GetComponent<UIButton>();
            UIEventListener.Get(guestAskMoneyBtn.gameObject).onClick += OnGuestAskMoneyClick;
            guestAskMoneyBtnLabel = transform.FindChild(guestStepPath + "3/MoneyBtn/Label").GetComponent<UILabel>();

            // Resolves the localized step titles once, for steps 1 to 4, so RefreshStateCountDown
            // can prepend them without further lookups.
            for (int i = 1; i < 5; i++)
            {
                stepNames[i] = Config.GetDictionary(stepNameDics[i])._CN;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void Start()
    {
        try
        {
            constTbl = Config.GetConstant("wedding_order");
            // All three sections stay hidden until Update sees wedding data and
            // SetMode_HostOrGuest chooses which ones to show.
            NGUITools.SetActive(commonRoot.gameObject, false);
            NGUITools.SetActive(coupleRoot.gameObject, false);
            NGUITools.SetActive(guestRoot.gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void Update()
    {
        try
        {
            //初始化窗口显示
            if (!isModeRefreshed && SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData != null)
            {
                isModeRefreshed = true;
                SetMode_HostOrGuest();
            }

            if (isModeRefreshed)
            {
                secondsPassed += Time.deltaTime;
                // With steady frames the batch fires on the first frame past one second. For
                // example, 1.02 s accumulated subtracts 1020 ms from the manager's remaining time
                // and passes 1.02 to the step hooks.
                if (secondsPassed > 1)
                {
                    SHJXCORE.Singleton<WeddingManager>.Instance.CurrentStepMillSecondsLeft -= (int)(secondsPassed * 1000);
                    // Clamped at zero so the displayed countdown never goes negative while waiting
                    // for the server to announce the next step.
                    if (SHJXCORE.Singleton<WeddingManager>.Instance.CurrentStepMillSecondsLeft <= 0)
                    {
                        SHJXCORE.Singleton<WeddingManager>.Instance.CurrentStepMillSecondsLeft = 0;
                    }
                    RefreshStateCountDown();
                    UpdateState(secondsPassed);
                    // The reset comes after the step hooks, so they receive the whole elapsed
                    // batch as their delta.
                    secondsPassed = 0;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    #region 婚礼状态处理

    /// <summary>
    /// Before entering each step after ZhuFu, the exit hook of the step before it runs. ZhuFu has
    /// no predecessor and only runs its enter hook. Values outside the four steps do nothing.
    /// </summary>
    private void MoveToState(WeddingStep newStep)
    {
        switch (newStep)
        {
            case WeddingStep.ZhuFu:
                OnEnter_ZhuFu();
                break;
            case WeddingStep.BaiTang:
                OnExit_ZhuFu();
                OnEnter_BaiTang();
                break;
            case WeddingStep.DaXie:
                OnExit_BaiTang();
                OnEnter_DaXie();
                break;
            case WeddingStep.DongFang:
                OnExit_DaXie();
                OnEnter_DongFang();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs the per-second hook of whatever step the manager reports now. It reads the step fresh
    /// each time rather than tracking the last step entered.
    /// </summary>
    private void UpdateState(float deltaTime)
    {
        WeddingStep curStep = (WeddingStep)SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.CurentStep;
        switch (curStep)
        {
            case WeddingStep.ZhuFu:
                OnUpdate_ZhuFu(deltaTime);
                break;
            case WeddingStep.BaiTang:
                OnUpdate_BaiTang(deltaTime);
                break;
            case WeddingStep.DaXie:
                OnUpdate_DaXie(deltaTime);
                break;
            case WeddingStep.DongFang:
                OnUpdate_DongFang(deltaTime);
                break;
            default:
                break;
        }
    }

    private void OnEnter_ZhuFu()
    {
        // Param3 arrives in milliseconds and is converted to float seconds. For example, 4500
        // becomes 4.5.
        fireTimeLeft = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param3 / 1000f;
        RefreshUI_ZhuFu();
    }

    private void OnUpdate_ZhuFu(float deltaTime)
    {
        fireTimeLeft -= deltaTime;
        RefreshUI_ZhuFu();
    }

    private void OnExit_ZhuFu()
    {
    }

    /// <summary>
    /// Builds the firework and guest button labels for the ZhuFu step. The round counter comes from
    /// Param1 when sexId is 0 and from Param2 otherwise, plus one, so a stored 0 shows as round 1.
    /// </summary>
    private void RefreshUI_ZhuFu()
    {
        int curRound = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param1 + 1;
        if (PersonControl.Instance.sexId != 0)
        {
            curRound = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param2 + 1;
        }

        // The cast truncates toward zero, so any remaining time under one second, such as 0.7,
        // already counts as 0 and enables the button.
        coupleFireworkBtn.isEnabled = (int)fireTimeLeft <= 0;
        if ((int)fireTimeLeft <= 0)
        {
            Constant constTbl = Config.GetConstant("wedding_couple_firework");
            int fireCostMoney = 0;
            // The cost table is indexed by round minus one. Round 1 uses constant7[0], and every
            // round past 9 uses constant7[8], the round-9 price.
            if (curRound > 9)
            {
                fireCostMoney = constTbl.constant7[8];
            }
            else
            {
                fireCostMoney = constTbl.constant7[curRound - 1];
            }

            string firework = string.Format(Config.GetDictionary(500405)._CN, curRound, fireCostMoney);
            coupleFireworkBtnLabel.text = firework;
        }
        else
        {
            // Adding 0.5 before truncating rounds to the nearest second. For example, 3.6 shows 4
            // and 3.4 shows 3.
            string firework = string.Format(Config.GetDictionary(500417)._CN, (int)(fireTimeLeft + 0.5f));
            coupleFireworkBtnLabel.text = firework;
        }

        Constant tb2 = Config.GetConstant("wedding_cost_guest");
        // Guest costs come from one constant row: entries 0 and 1 are used here and entries 2 and
        // 3 in RefreshUI_DaXie.
        string giveMoneyText = string.Format(Config.GetDictionary(500403)._CN, tb2.constant7[0]);
        guestGiveMoneyBtnLabel.text = giveMoneyText;

        string fireworkText = string.Format(Config.GetDictionary(500404)._CN, tb2.constant7[1]);
        guestFireworkBtnLabel.text = fireworkText;

    }

    private void OnEnter_BaiTang()
    {
    }

    private void OnUpdate_BaiTang(float deltaTime)
    {
    }

    private void OnExit_BaiTang()
    {

    }

    private void OnEnter_DaXie()
    {
        RefreshUI_DaXie();
    }

    private void OnUpdate_DaXie(float deltaTime)
    {
        RefreshUI_DaXie();
    }

    private void OnExit_DaXie()
    {
    }

    private void RefreshUI_DaXie()
    {
        int curRound = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param1 + 1;
        if (PersonControl.Instance.sexId != 0)
        {
            curRound = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param2 + 1;
        }

        Constant contTbl = Config.GetConstant("wedding_couple_candy");
        // The candy count grows linearly by round. For example, if constant7[0] is 10 and
        // constant7[1] is 5, round 3 shows 10 + 5 × 2 = 20.
        int candyNum = contTbl.constant7[0] + contTbl.constant7[1] * (curRound - 1);

        string candyText = string.Format(Config.GetDictionary(500406)._CN, candyNum);
        coupleCandyBtnLabel.text = candyText;

        Constant tb2 = Config.GetConstant("wedding_cost_guest");
        string candyText2 = string.Format(Config.GetDictionary(500407)._CN, tb2.constant7[2]);
        guestAskCandyBtnLabel.text = candyText2;

        string moneyText = string.Format(Config.GetDictionary(500408)._CN, tb2.constant7[3]);
        guestAskMoneyBtnLabel.text = moneyText;
    }

    private void OnEnter_DongFang()
    {
        // Param2 is an int, so the division truncates to whole seconds before it is stored. For
        // example, 2500 ms becomes 2.
        voteCD = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param2 / 1000;
        coupleVoteBtnLabel.text = Config.GetDictionary(500411)._CN;
        RefreshUI_DaongFang();
    }

    private void OnUpdate_DongFang(float deltaTime)
    {
        // This runs first each second because it re-reads canVote from the server state, and the
        // countdown below depends on that value.
        RefreshUI_DaongFang(); //投票要定时刷新

        // The countdown only runs while voting is closed. Once it reaches zero, the label reverts
        // to the ready text and stops updating until OnEnter_DongFang sets a new cooldown.
        if (!canVote && voteCD > 0)
        {
            voteCD -= deltaTime;
            if (voteCD <= 0)
            {
                coupleVoteBtnLabel.text = Config.GetDictionary(500411)._CN;
            }
            else
            {
                // The cast truncates, so 1.9 seconds left displays as 1.
                coupleVoteBtnLabel.text = string.Format(Config.GetDictionary(500410)._CN, (int)voteCD);
            }
        }
    }

    private void OnExit_DongFang()
    {
    }

    private void RefreshUI_DaongFang()
    {
        // Only the man's guid counts as host here. For the other spouse, isHost is false, so both
        // vote buttons below are hidden.
        bool isHost = PersonControl.Instance.guid == SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData.ManGuid;
        canVote = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param1 == 1;
        bool hasVotedCurRound = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.Param3 == 1;

        // Param1 == 1 means voting is open and Param3 == 1 means a vote was already cast this
        // round. The gift button is enabled only when voting is closed and no vote has been cast
        // this round.
        coupleVoteBtn.isEnabled = canVote && isHost;
        coupleVoteGiftBtn.isEnabled = !hasVotedCurRound && !canVote;

        Constant tb2 = Config.GetConstant("wedding_vote");
        string voteText = string.Format(Config.GetDictionary(500409)._CN, tb2.constant7[1]);
        coupleVoteGiftBtnLabel.text = voteText;

        NGUITools.SetActive(coupleVoteBtn.gameObject, isHost);
        NGUITools.SetActive(coupleVoteGiftBtn.gameObject, isHost);
    }
    #endregion

    /// <summary>
    /// Runs once, from Update. It shows the couple section if the local player is either spouse and
    /// the guest section otherwise, then enters the current step as if it had just changed, so its
    /// enter hook initialises timers and labels.
    /// </summary>
    private void SetMode_HostOrGuest()
    {
        long guid1 = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData.ManGuid;
        long guid2 = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingData.WomanGuid;
        long ownerGuid = PersonControl.Instance.guid;
        isMyWedding = (ownerGuid == guid1 || ownerGuid == guid2);

        NGUITools.SetActive(commonRoot.gameObject, true);
        NGUITools.SetActive(coupleRoot.gameObject, isMyWedding);
        NGUITools.SetActive(guestRoot.gameObject, !isMyWedding);

        if (isMyWedding)
        {
            int sexId = PersonControl.Instance.sexId;
            // sexId 0 shows the man's skill button, and any other value shows the woman's.
            NGUITools.SetActive(manSkillBtn.gameObject, sexId == 0);
            NGUITools.SetActive(womanSkillBtn.gameObject, sexId != 0);
        }
        SetCurState(true);
    }

    /// <summary>
    /// Entry point for outside callers when the wedding state changes. Pass true only when the step
    /// itself advanced, so enter and exit hooks run once per step rather than on every refresh.
    /// </summary>
    public void RefreshCurrentInfo(bool stepChanged)
    {
        try
        {
            SetCurState(stepChanged);
            RefreshStateCountDown();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// CurentStep is used directly as an index into the 5-entry sprite arrays and the step
    /// sub-panel arrays, so it must be between 1 and 4; a value of 0 would pick the empty sprite
    /// name.
    /// </summary>
    private void SetCurState(bool stepChanged)
    {
        int curStep = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.CurentStep;
        currentStepIcon.spriteName = stepLightSpriteNames[curStep];

        for (int i = 1; i <= 4; i++)
        {
            if (isMyWedding)
            {
                // Exactly one of the four step sub-panels is active at a time, chosen from the
                // couple set or the guest set depending on isMyWedding.
                coupleSteps[i].gameObject.SetActive(curStep == i);
            }
            else
            {
                guestSteps[i].gameObject.SetActive(curStep == i);
            }
        }

        // Step 4 is the last step, so the arrow and the next-step icon are hidden. For steps 1 to
        // 3, the next icon shows step + 1.
        if (curStep == 4)
        {
            NGUITools.SetActive(arrowSprite.gameObject, false);
            NGUITools.SetActive(nextStepIcon.gameObject, false);
        }
        else
        {
            int nextStep = curStep + 1;
            nextStepIcon.spriteName = stepNormalSpriteNames[nextStep];
        }

        if (stepChanged)
        {
            MoveToState((WeddingStep)curStep);
        }
    }

    private void RefreshStateCountDown()
    {
        int curStep = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentWeddingState.CurentStep;
        // Integer division drops partial seconds. For example, 59999 ms shows as 59 seconds.
        int secondsLeft = SHJXCORE.Singleton<WeddingManager>.Instance.CurrentStepMillSecondsLeft / 1000;
        stepTimeTipLabel.text = stepNames[curStep] + Config.GetDictionary(500421)._CN + "  " + TimeStamp.GetFormatStrTime(secondsLeft);
    }

    /// <summary>
    /// Each couple action click builds a CGWeddingCoupleAction with only ActionType set and sends
    /// it. The UI waits for the server's state update rather than changing anything locally.
    /// </summary>
    private void OnSkillClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.UseSkill;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnCoupleFireworkClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.PlayFirework;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnCoupleBaiTangClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.AskBaiTang;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnCoupleCandyClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.GiveCandy;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Sending money does not go straight to the server. It opens the red-envelope panel, where the
    /// amount tier is chosen before the message is sent.
    /// </summary>
    private void OnCoupleMoneyClick(GameObject button)
    {
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingFaHongBaoPanel();
    }

    private void OnCoupleVoteClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.VoteDongFang;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnVoteGiftClick(GameObject button)
    {
        selnero.message.CGWeddingCoupleAction msg = new selnero.message.CGWeddingCoupleAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.VoteGift;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Guest clicks mirror the couple handlers but use CGWeddingGuestAction, so the same action
    /// types can mean different things depending on the sender's role.
    /// </summary>
    private void OnGuestZhuFuClick(GameObject button)
    {
        selnero.message.CGWeddingGuestAction msg = new selnero.message.CGWeddingGuestAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.UseSkill;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnGuestFireworkClick(GameObject button)
    {
        selnero.message.CGWeddingGuestAction msg = new selnero.message.CGWeddingGuestAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.PlayFirework;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnGuestAskCandyClick(GameObject button)
    {
        selnero.message.CGWeddingGuestAction msg = new selnero.message.CGWeddingGuestAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.AskCandy;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    private void OnGuestAskMoneyClick(GameObject button)
    {
        selnero.message.CGWeddingGuestAction msg = new selnero.message.CGWeddingGuestAction();
        msg.ActionType = (short)selnero.message.Enum_WeddingAction.AskMoney;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
}
