/*
 * Runs the end-of-copy reward screen. DealWithCopyResult stores the server result, and RefreshUI
 * fills in the name, the time and the reward tables, then starts the ShowFirst intro. After the
 * intro, or a skip through OnClick, the player flips up to FlopCount of five cards: each flip
 * sends CGCopyFlop, and DealWithFlipResult reveals the returned item on a card slot when the reply
 * arrives. If the 15-second countdown in SelfUpdate runs out, the remaining flips are picked at
 * random and sent together. The flags, FlipCount, curIndex and the slot lists are shared by the
 * click handlers, the update loop and the reply handler.
 */
using SHJXCORE;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using selnero;
using selnero.message;
using selnero.scene;
using xmlconfig;

public class CopyRewardFlipPanel : PanelBase
{
    private const string mLDX = "Other/LDX";
    private const string mStar = "Info/Star";
    private const string mCard = "Info/Cards";
    private const string mThings = "Info/Things";
    private const string mWords = "Info/Words";
    private const string mLaoDaiXin = "Info/LaoDaiXinReward";
    private const string mCopyName = "CopyName";
    private const string mLabel = "Time";
    private const string mBtn = "Btns";
    private const string mBtnAgain = "Btns/Again";
    private const string mBtnFriend = "Btns/Friend";
    private const string mBtnOver = "Btns/Over";
    private const string mRewardLabel = "Other/reward";
    private const string mTime = "Info/Words/Label";

    private Transform star;
    private Transform cards;
    private Transform ldx;
    private Transform things;
    private Transform words;

    private UILabel copyName;
    private UILabel timeLabel;
    private UILabel rewardLabel;
    private UILabel laoDaiXinLabel;

    private Transform btns;
    private UILabel timeRemain;

    private UIImageButton friend;

    /// <summary>
    /// Slot 0..4 of the last manual click; the reply handler reveals the item on this slot, so it
    /// must not change between sending and the reply.
    /// </summary>
    private int curIndex = 0;

    /// <summary>
    /// Position in Index of the slot for the next auto-mode reply. It counts down from Index.Count
    /// - 1, so replies fill the slots from the last pick back to the first.
    /// </summary>
    private int indexCount = 0;

    /// <summary>
    /// Flips left: set from FlopCount, lowered by one for each reply, and the end state starts when
    /// it reaches 0.
    /// </summary>
    private int FlipCount = 0;

    private GCFinishCopyScene myResult;

    private CommonActivityReference arTbl;

    private CopyScenereward rewardTbl;

    /// <summary>
    /// Seconds left for manual flipping. It also sets the AutoExit delay of 3 + time: ending with
    /// 6.2 s left closes the panel after 9.2 s.
    /// </summary>
    private float time = 15;

    /// <summary>
    /// Slots not yet flipped. It starts as 0..4, manual replies remove their slot, and auto mode
    /// draws its picks from what remains.
    /// </summary>
    private List<int> cardIndex = new List<int>();

    private List<BagCell> RewardCells = new List<BagCell>();

    /// <summary>
    /// Slots picked at random on timeout, in the order their requests were sent.
    /// </summary>
    private List<int> Index = new List<int>();

    /// <summary>
    /// True from a card click until its reply arrives, so further clicks in that window are
    /// ignored.
    /// </summary>
    private bool isClick = false;

    /// <summary>
    /// True once the intro has finished or been skipped; card clicks and the countdown only act
    /// while it is set.
    /// </summary>
    private bool isUIOK = false;

    /// <summary>
    /// Set on timeout. Afterwards FlipCard refuses manual flips, and replies are matched to slots
    /// through Index instead of curIndex.
    /// </summary>
    private bool isAuto = false;

    #region cards and star  set values

    /// <summary>
    /// Final local positions of the five cards, used by ShowCard(1) to snap them into place when
    /// the intro is skipped.
    /// </summary>
    private Vector3[] cardPos = {
                                    new Vector3(-348.5f,-36f,0f),
                                    new Vector3(-171.5f,-36f,0f),
                                    new Vector3(0f,-36f,0f),
                                    new Vector3(178.5f,-36f,0f),
                                    new Vector3(354f,-36f,0f)
                                };

    /// <summary>
    /// Final star positions, used by ShowStar(1) when the intro is skipped.
    /// </summary>
    private Vector3[] starPos = {
                                    new Vector3(-46.47f,-13.3f,0),
                                    new Vector3(-19.3f,-13.3f,0),
                                    new Vector3(0.6f,-13.3f,0),
                                    new Vector3(33.4f,-13.3f,0),
                                    new Vector3(47.6f,-13.3f,0)
                                };

    #endregion

    /// <summary>
    /// World position captured in Init and restored when a shake ends.
    /// </summary>
    private Vector3 myPosition;

    public override void Init()
    {
        base.Init();

        myPosition = new Vector3(transform.position.x,transform.position.y,transform.position.z);

        star = AddSubObject<Transform>(mStar);
        cards = AddSubObject<Transform>(mCard);
        things = AddSubObject<Transform>(mThings);
        btns = AddSubObject<Transform>(mBtn);
        timeRemain = AddSubObject<UILabel>(mTime);
        ldx = AddSubObject<Transform>(mLDX);

        UIImageButton again = AddSubObject<UIImageButton>(mBtnAgain);
        UIEventListener.Get(again.gameObject).onClick += OnBtnAgainClick;

        friend = AddSubObject<UIImageButton>(mBtnFriend);
        UIEventListener.Get(friend.gameObject).onClick += OnBtnFriendClick;

        UIButton over = AddSubObject<UIButton>(mBtnOver);
        UIEventListener.Get(over.gameObject).onClick += OnBtnOverClick;

        btns.gameObject.SetActive(false);

        // The five card slots all start out unflipped.
        cardIndex.Add(0);
        cardIndex.Add(1);
        cardIndex.Add(2);
        cardIndex.Add(3);
        cardIndex.Add(4);

        // RewardCells follows the child order of Things, and ShowRewards pairs cell i with child
        // i, so the two counts must match.
        for (int i = 0; i < things.childCount; i++)
        {
            var temp = things.GetChild(i).GetComponent<BagCell>();
            RewardCells.Add(temp);
            temp.Init(ItemDef.EquipCellClickShowType.EquipShow);
        }

        words = AddSubObject<Transform>(mWords);
        words.gameObject.SetActive(false);

        laoDaiXinLabel = AddSubObject<UILabel>(mLaoDaiXin);
        copyName = AddSubObject<UILabel>(mCopyName);
        timeLabel = AddSubObject<UILabel>(mLabel);
        rewardLabel = AddSubObject<UILabel>(mRewardLabel);

        UIEventListener.Get(cards.GetChild(0).GetComponent<UIButton>().gameObject).onClick += OnCard0Click;
        UIEventListener.Get(cards.GetChild(1).GetComponent<UIButton>().gameObject).onClick += OnCard1Click;
        UIEventListener.Get(cards.GetChild(2).GetComponent<UIButton>().gameObject).onClick += OnCard2Click;
        UIEventListener.Get(cards.GetChild(3).GetComponent<UIButton>().gameObject).onClick += OnCard3Click;
        UIEventListener.Get(cards.GetChild(4).GetComponent<UIButton>().gameObject).onClick += OnCard4Click;
    }

    private void OnBtnMyColliderClick(GameObject button)
    {
    }

    /// <summary>
    /// Pairs with UnLoad, which calls SwitchUI with true when the panel closes.
    /// </summary>
    public override void Show(bool enable)
    {
        base.Show(enable);
        UIUtility.SwitchUI(false, false);
    }


    protected override void SelfUpdate()
    {
        base.SelfUpdate();

        // The countdown only runs while flips remain and the intro is done; setting isUIOK to
        // false on expiry makes this branch run just once.
        if (FlipCount > 0 && isUIOK)
        {
            if (time > 0)
            {
                time -= Time.deltaTime;
                // Whole seconds below 10 get a leading zero: 7.6 shows "07", and 12.3 shows "12".
                timeRemain.text = string.Format(Config.GetDictionary(1163)._CN, (time < 10) ? "0" + ((int)time) : ((int)time) + string.Empty);
            }
            else
            {
                isAuto = true;
                isUIOK = false;
                if (FlipCount <= 0) return;
                // Card colliders are turned off so no manual click can race the automatic
                // requests.
                for (int i = 0; i < 5; i++)
                {
                    cards.GetChild(i).collider.enabled = false;
                }
                // Draws FlipCount distinct slots. With FlipCount 2 and cardIndex [0, 2, 4], picks
                // of 4 then 0 give Index [4, 0]; the first reply then reveals on slot 0 and the
                // second on slot 4.
                for (int i = FlipCount; i > 0; i--)
                {
                    int aa = UnityEngine.Random.Range(0, cardIndex.Count);
                    Index.Add(cardIndex[aa]);
                    cardIndex.RemoveAt(aa);
                }
                indexCount = Index.Count - 1;
                for (int i = 0; i < Index.Count; i++)
                {
                    CGCopyFlop msg1 = new CGCopyFlop();
                    msg1.Pos = Index[i];
                    NetManager.Instance.SendToGameServer(msg1);
                }
            }
        }
        if (isShaking)
        {
            shakeTime -= Time.deltaTime;

            // Sets an absolute x and y between -0.02 + 0.025 = 0.005 and -0.02 + 0.05 = 0.03 each
            // frame, not an offset from myPosition; z is kept.
            transform.position = new Vector3(-shakeDelta + 0.5f * UnityEngine.Random.Range(0.05f, 0.10f), -shakeDelta + 0.5f * UnityEngine.Random.Range(0.05f, 0.10f), transform.position.z);

            // After 0.10 s the shake stops, the timer is reset for the next Shake call and the
            // saved position is restored.
            if (shakeTime <= 0)
            {
                isShaking = false;
                shakeTime = 0.10f;

                transform.position = new Vector3(myPosition.x, myPosition.y, myPosition.z);
            }
        }
    }

    /// <summary>
    /// Checks run in order: the intro must be done, flips must remain (otherwise a tip is shown),
    /// and no reply may be pending. OnCard1Click to OnCard4Click do the same for slots 1 to 4.
    /// </summary>
    private void OnCard0Click(GameObject button)
    {
        if (false == isUIOK)
            return;
        if (!haveChance())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            return;
        }
        if (!isClick)
        {
            isClick = true;
            curIndex = 0;
            FlipCard();
        }
    }

    private bool haveChance()
    {
        return FlipCount > 0;
    }

    private void OnCard1Click(GameObject button)
    {
        if (false == isUIOK)
            return;
        if (!haveChance())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            return;
        }
        if (!isClick)
        {
            isClick = true;
            curIndex = 1;
            FlipCard();
        }
    }

    private void OnCard2Click(GameObject button)
    {
        if (false == isUIOK)
            return;
        if (!haveChance())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            return;
        }
        if (!isClick)
        {
            isClick = true;
            curIndex = 2;
            FlipCard();
        }
    }

    private void OnCard3Click(GameObject button)
    {
        if (false == isUIOK)
            return;
        if (!haveChance())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            return;
        }
        if (!isClick)
        {
            isClick = true;
            curIndex = 3;
            FlipCard();
        }
    }

    private void OnCard4Click(GameObject button)
    {
        if (false == isUIOK)
            return;
        if (!haveChance())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            return;
        }
        if (!isClick)
        {
            isClick = true;
            curIndex = 4;
            FlipCard();
        }
    }

    /// <summary>
    /// The first callback leaves the copy scene at once. The second starts a 5-second quit timer
    /// and closes this panel, the same as AutoExit.
    /// </summary>
    private void OnBtnOverClick(GameObject button)
    {
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(1165)._CN,
                   ConfirmTipsType.Cancel_Ok_Button, () =>
                   {
                       CopySceneManager.Instance.ExitCopyScene();

                   }, () =>
                   {
                       CopySceneManager.Instance.BeginCopySceneQuitTime(5);
                       UnLoad(Panels.CopyRewardFlopPanel);
                   });
    }

    /// <summary>
    /// Shows the same dialog with the same two callbacks as OnBtnOverClick.
    /// </summary>
    private void OnBtnAgainClick(GameObject button)
    {
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(1165)._CN,
            ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                CopySceneManager.Instance.ExitCopyScene();

            }, () =>
            {
                CopySceneManager.Instance.BeginCopySceneQuitTime(5);
                UnLoad(Panels.CopyRewardFlopPanel);
            });
    }

    private void OnBtnFriendClick(GameObject button)
    {
        // Sends a friend request to each team member except the local player, then turns off the
        // collider of the third child of Btns.
        for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; ++i)
        {
            if (TeamModel.Instance.TeamInfo.teamMemberListList[i].PlayerId != PersonControl.Instance.playerId)
                FriendManager.Instance.AddFriend(TeamModel.Instance.TeamInfo.teamMemberListList[i].PlayerGuid, TeamModel.Instance.TeamInfo.teamMemberListList[i].PlayerName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal);
        }
        btns.GetChild(2).collider.enabled = false;
    }

    /// <summary>
    /// Type 0 starts each card's position tween. Type 1 stops the tweens, enables the colliders and
    /// snaps the cards to cardPos, so at most five cards are expected. Any other type does nothing.
    /// </summary>
    public void ShowCard(int type)
    {
        try
        {
            if (type == 0)
            {
                for (int i = 0; i < cards.childCount; i++)
                {
                    cards.GetChild(i).GetComponent<TweenPosition>().enabled = true;
                }
            }
            else if (type == 1)
            {
                for (int i = 0; i < cards.childCount; i++)
                {
                    cards.GetChild(i).GetComponent<TweenPosition>().enabled = false;
                    cards.GetChild(i).GetComponent<BoxCollider>().enabled = true;
                    cards.GetChild(i).localPosition = cardPos[i];
                }
            }
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.Message);
        }
    }

    /// <summary>
    /// Joins the names of the extra rewards (type 2) with ", ". The result is empty when there is
    /// no reward table, the list is empty or the first id is 0 or below, and ids with no config
    /// item are left out.
    /// </summary>
    public string GetLaoDaiXinRewards()
    {
        string str = string.Empty;
        int[] rewards = GetRewards(arTbl.singleTimes, rewardTbl, 2);
        if (null == rewards || 0 == rewards.Length || 0 >= rewards[0])
        {
            return str;
        }
        for (int i = 0; i < rewards.Length; i++)
        {
            Item item = Config.GetItem(rewards[i]);
            if (null != item)
            {
                str += item.name;
                if (i != rewards.Length - 1)
                {
                    str += ", ";
                }
            }
        }
        return str;
    }

    /// <summary>
    /// Fills one cell per child of parents from rewards[i], so the reward array must be at least as
    /// long as the child count. Ids from 100001 to 100007 also get their child's collider turned
    /// off. A missing item makes item.id throw; the catch logs it, and the remaining cells and the
    /// tweens are skipped.
    /// </summary>
    public void ShowRewards(Transform parents, int type, List<BagCell> cells)
    {
        try
        {
            int[] rewards = GetRewards(arTbl.singleTimes, rewardTbl, type);
            if (null == rewards || 0 == rewards.Length || 0 >= rewards[0])
            {
                return;
            }
            for (int i = 0; i < parents.childCount; i++)
            {
                ItemData data = new ItemData();
                Item item = Config.GetItem(rewards[i]);

                if (null != item)
                {
                    data.templateId = item.id;
                    cells[i].m_data = data;
                    cells[i].RefrenshDataWhenShow(item);
                }
                if (item.id >= 100001 && item.id <= 100007)
                {
                    parents.GetChild(i).collider.enabled = false;
                }
            }
            for (int i = 0; i < parents.childCount; i++)
            {
                parents.GetChild(i).GetComponent<TweenPosition>().enabled = true;
            }
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }


    /// <summary>
    /// Returns null for a null table or a type other than 1 or 2. Type 1 returns singleAwards when
    /// singleTimes is positive and mulAwards otherwise; type 2 returns extraAwards.
    /// </summary>
    private int[] GetRewards(int sigleTimes, CopyScenereward tbl, int type)
    {
        if (null == tbl)
        {
            return null;
        }

        switch (type)
        {

            case 1://award
                {
                    if (sigleTimes > 0)
                    {
                        return tbl.singleAwards;
                    }
                    else
                    {
                        return tbl.mulAwards;
                    }
                }
            case 2://extra
                {
                    return tbl.extraAwards;
                }
        }
        return null;
    }

    /// <summary>
    /// Lights the first Grade stars, so Grade must not exceed the five starPos entries. Type 1 also
    /// stops the scale, position and alpha tweens and fixes the stars at full alpha, unit scale and
    /// starPos.
    /// </summary>
    public void ShowStar(int type)
    {
        try
        {
            if (type == 0)
            {
                for (int i = 0; i < myResult.Grade; i++)
                {
                    star.GetChild(i).FindChild("Fg").gameObject.SetActive(true);
                }
            }
            else if (type == 1)
            {
                for (int i = 0; i < myResult.Grade; i++)
                {
                    star.GetChild(i).FindChild("Fg").gameObject.SetActive(true);
                    star.GetChild(i).FindChild("Fg").GetComponent<TweenScale>().enabled = false;
                    star.GetChild(i).FindChild("Fg").GetComponent<UISprite>().alpha = 1;
                    star.GetChild(i).FindChild("Fg").localScale = new Vector3(1f, 1f, 1f);
                    star.GetChild(i).FindChild("Fg").GetComponent<TweenPosition>().enabled = false;
                    star.GetChild(i).FindChild("Fg").localPosition = starPos[i];

                    star.GetChild(i).FindChild("Fg").GetComponent<TweenAlpha>().enabled = false;
                }
            }
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    System.Collections.IEnumerator ShowFirst()
    {
        ShowCard(0);
        ShowStar(0);
        // Wait = (Grade - 1) × 0.2 + 0.5, floored at 1.3: Grade 3 gives 0.9, raised to 1.3, and
        // Grade 5 gives exactly 1.3.
        float time = (myResult.Grade - 1) * 0.2f + 0.5f;
        if (time < 1.3f)
            time = 1.3f;
        ShowRewards(things, 1, RewardCells);
        yield return new WaitForSeconds(time);
        for (int i = 0; i < cards.childCount; i++)
        {
            cards.GetChild(i).GetComponent<BoxCollider>().enabled = true;
        }
        // These steps match the end of OnClick's skip path, so either way leaves the panel in the
        // same ready state.
        isUIOK = true;
        laoDaiXinLabel.text = GetLaoDaiXinRewards();
        words.gameObject.SetActive(true);
    }

    public void FlipCard()
    {
        try
        {
            if (isAuto)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
                return;
            }
            // The collider is disabled right after sending so that slot can't be sent twice;
            // isClick stays true until the reply clears it.
            if (FlipCount > 0)
            {
                CGCopyFlop msg = new CGCopyFlop();
                msg.Pos = curIndex;
                NetManager.Instance.SendToGameServer(msg);
                RefreshCardsCollider();
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(1164)._CN, Color.red);
            }
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Entry point for the finish-scene result; everything else on the panel depends on myResult
    /// being set here.
    /// </summary>
    public void DealWithCopyResult(GCFinishCopyScene msg)
    {
        myResult = msg;
        RefreshUI();
    }

    private void RefreshUI()
    {
        try
        {
            if (null == myResult)
            {
                return;
            }
            FlipCount = myResult.FlopCount;
            arTbl = Config.GetCommonActivityReference(myResult.CopyActivityType);
            int copySceneId = 0;

            // A copyID of -1 or 0 falls back to the copy scene id cached by CopySceneManager.
            if (arTbl.copyID == -1 || arTbl.copyID == 0)
            {
                copySceneId = CopySceneManager.Instance.mCopySceneCache.copySceneId;
            }
            else
            {
                copySceneId = arTbl.copyID;
            }

            rewardTbl = Config.GetCopyScenereward(copySceneId);
            copyName.text = Config.GetCommonActivityReference(myResult.CopyActivityType).name;
            // TimeSpend 3725 gives hour 1, min 2 and sec 5, shown as
            // "1"+hourStr+"02"+minStr+"5"+secStr. The hour part is omitted at 0, minutes are
            // padded to two digits, and seconds are only padded when they are 0, which shows "00".
            int hour = myResult.TimeSpend / 3600;
            int min = (myResult.TimeSpend % 3600) / 60;
            int sec = (myResult.TimeSpend) % 60;
            string time = string.Empty;
            string hourStr = Config.GetDictionary(3028)._CN;
            string minStr = Config.GetDictionary(3035)._CN;
            string secStr = Config.GetDictionary(3036)._CN;
            time += (0 >= hour) ? string.Empty : hour + hourStr;
            if (0 >= min)
            {
                time = time + "00" + minStr;
            }
            else
            {
                time = time + ((min < 10) ? "0" + min : min + string.Empty) + minStr;
            }
            time = time + ((0 >= sec) ? "00" : sec + string.Empty) + secStr;
            timeLabel.text = time;

            if (myResult.extraAwardList.Count == 0)
                ldx.gameObject.SetActive(false);
            else
                ldx.gameObject.SetActive(true);

            // Started by name so that OnClick can stop it with StopCoroutine("ShowFirst"); Unity's
            // string overload only stops coroutines started by name.
            StartCoroutine("ShowFirst");
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString());
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString());
        }
    }

    public void DealWithFlipResult(GCCopyFlop msg)
    {
        try
        {
            if (null == msg)
            {
                return;
            }
            // In manual mode the reply belongs to curIndex, and that slot leaves cardIndex. In
            // auto mode the slot comes from Index. Either way, a reply without an award is
            // revealed with TemplateId -1.
            if (false == isAuto)
            {
                RemoveIndex(curIndex);
                if (msg.flopAwardCount > 0 && msg.flopAwardList[0] != null)
                {
                    ShowTruth(msg.flopAwardList[0], curIndex);
                }
                else
                {
                    Msg_DropItem drop = new Msg_DropItem();
                    drop.TemplateId = -1;
                    ShowTruth(drop, curIndex);
                }
            }
            else
            {
                if (msg.flopAwardCount > 0 && msg.flopAwardList[0] != null)
                {
                    ShowTruth(msg.flopAwardList[0], Index[indexCount--]);
                }
                else
                {
                    Msg_DropItem drop = new Msg_DropItem();
                    drop.TemplateId = -1;
                    ShowTruth(drop, Index[indexCount--]);
                }
            }
            FlipCount--;
            // When no flips remain, the reward row and the countdown text are hidden, the buttons
            // appear (with friend disabled outside a team), card colliders come back on and
            // AutoExit is scheduled.
            if (FlipCount <= 0)//right button can be used
            {
                rewardLabel.text = string.Empty;
                things.gameObject.SetActive(false);
                btns.gameObject.SetActive(true);

                if (!TeamModel.Instance.IsInTeam)
                    friend.isEnabled = false;


                words.gameObject.SetActive(false);
                for (int i = 0; i < 5; i++)
                {
                    cards.GetChild(i).collider.enabled = true;
                }

                Invoke("AutoExit", 3 + time);
            }
            isClick = false;
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Runs the same steps as the second callback of OnBtnOverClick.
    /// </summary>
    private void AutoExit()
    {
        CopySceneManager.Instance.BeginCopySceneQuitTime(5);
        UnLoad(Panels.CopyRewardFlopPanel);
    }

    /// <summary>
    /// Turns on the "Truth" cell and its collider at the slot and fills it with the template id and
    /// stack count. The label shows "name×count" in the item's quality colour, or is cleared with a
    /// tip when no config item exists. Finally it starts the alpha tween on "Fore".
    /// </summary>
    private void ShowTruth(Msg_DropItem msg, int curIndex)
    {
        Transform back = cards.GetChild(curIndex);
        BagCell truth = back.FindChild("Truth").GetComponent<BagCell>();
        back.FindChild("Truth").GetComponent<BoxCollider>().enabled = true;
        truth.Init(ItemDef.EquipCellClickShowType.EquipShow);
        ItemData data = new ItemData();
        data.templateId = msg.TemplateId;
        data.stackCount = msg.StackCount;

        truth.RefeshCell(data);
        UILabel describe = back.FindChild("Label").GetComponent<UILabel>();
        Item item = Config.GetItem(msg.TemplateId);
        if (null != item)
        {
            describe.color = UIUtility.GetQualityColor(item.quality);
            describe.text = item.name + "×" + msg.StackCount;
        }
        else
        {
            describe.text = string.Empty;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4034)._CN, Color.red);
        }
        cards.GetChild(curIndex).FindChild("Fore").GetComponent<TweenAlpha>().enabled = true;
    }

    private void RefreshCardsCollider()
    {
        cards.GetChild(curIndex).collider.enabled = false;
    }

    /// <summary>
    /// Negative indexes are ignored. List.Remove drops the first match and does nothing if the slot
    /// is already gone.
    /// </summary>
    private void RemoveIndex(int index)
    {
        try
        {
            if (index < 0)
            {
                return;
            }
            cardIndex.Remove(index);

        }
        catch (System.Exception e)
        {
            LogManager.Log(e.ToString());
        }

    }


    public override void UnLoad(string panelName)
    {
        // AutoExit is cancelled first so a pending Invoke can't call UnLoad again after the panel
        // is gone.
        CancelInvoke("AutoExit");
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true,false);
    }

    /// <summary>
    /// A team copy requires the leader and sends CGApplyEnterSence with the reward table id as the
    /// scene id, after saving the scene info. A single copy asks for confirmation before
    /// EnterCopyScene. Both paths are blocked inside the prison scene.
    /// </summary>
    private void EnterCopySceneAgain()
    {
        if (CopySceneManager.Instance.IsTeamCopyScene())
        {
            if (GameUtility.IsInPrisonScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                return;
            }
            if (TeamModel.Instance.isLeader == false)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderCanDo, Color.red);
                return;
            }

            CopySceneManager.Instance.SaveCopySceneInfo(rewardTbl.id,
                CopySceneType.Team_Type,
                arTbl.id,
                CopySceneManager.Instance.mCopySceneCache.difficultType);


            CGApplyEnterSence msg = new CGApplyEnterSence();
            msg.DifficultType = CopySceneManager.Instance.mCopySceneCache.difficultType;
            msg.CopySceneId = rewardTbl.id;
            NetManager.Instance.SendToGameServer(msg);
        }
        else
        {
            if (GameUtility.IsInPrisonScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                return;
            }

            string info = string.Format(Config.GetDictionary(1166)._CN, arTbl.name);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", info,
                ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    CopySceneManager.Instance.EnterCopyScene(rewardTbl.id,
                        CopySceneType.Single_Type,
                        arTbl.id,
                        CopySceneManager.Instance.mCopySceneCache.difficultType);
                }, () =>
                {
                    return;
                });
        }
    }

    private void OnClick()
    {
        try
        {
            // Only acts while the intro is still running: it stops ShowFirst and applies the final
            // card and star state.
            if (!isUIOK)
            {
                StopCoroutine("ShowFirst");
                ShowCard(1);
                ShowStar(1);
                laoDaiXinLabel.text = GetLaoDaiXinRewards();
                words.gameObject.SetActive(true);
                isUIOK = true;
            }
        }
        catch (System.Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Shake offset base: the horizontal and vertical shift is this subtracted from a random
    /// 0.025–0.05.
    /// </summary>
    private float shakeDelta = 0.02f;
    /// <summary>
    /// Remaining shake seconds; SelfUpdate counts it down and resets it to 0.10 when the shake
    /// ends.
    /// </summary>
    private float shakeTime = 0.10f;
    private bool isShaking = false;

    /// <summary>
    /// Starts a 0.10-second jitter, which SelfUpdate animates and then ends by restoring
    /// myPosition.
    /// </summary>
    public void Shake()
    {
        isShaking = true;
        shakeTime = 0.10f;
    }
}
