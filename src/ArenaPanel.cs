/*
 * Drives the arena screen, which has a challenge tab and a ranking tab. The challenge tab shows up
 * to three opponents as 3D models, with a two-page selector turned by buttons or swipes. The
 * ranking tab is a paged list of ten rows per page, and a battle-record overlay is read from a
 * local file. Init must run first: InitTrans binds child widgets and handlers, then InitCoroutine
 * collects the model and opponent slots and sets isInit so that Update starts working. Show
 * registers this instance in PKDataModel, and the public DealWithAsk methods redraw from the data
 * held there. Hide and UnLoad unregister the panel and reset the static openType.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

/// <summary>
/// Selects which tab Show opens; the value is stored in the static openType and mirrored by the two
/// toggles.
/// </summary>
public enum ArenaOpenType
{
    players = 0,
    rank = 1,
}

public class ArenaPanel : CopyInfoBase
{
    /// <summary>
    /// 路径
    /// </summary>
    private const string mPlayer = "Info/Player";
    /// <summary>
    /// Child of the player view that is hidden while the record overlay is shown and restored when
    /// it closes.
    /// </summary>
    private const string mPlayers = "Info/Player/Bg";
    private const string mRank = "Info/Rank";
    private const string mRecord = "Info/Record";

    private const string mPlayerListToggle = "Other/Toggles/Players";
    private const string mRankToggle = "Other/Toggles/Rank";

    private const string mPlayerList = "Info/Player/SrollView_Players/Players";
    private const string mPlayerRankType = "Other/Toggles/Players/Label";
    private const string mPlayerRankType1 = "Other/Toggles/Players/Label2";

    private const string mBtnCollectReward = "Info/Player/Btns/Collect";
    private const string mBtnRecord = "Info/Player/Btns/Record";

    private const string mBtnRefreshPlayer = "Info/Player/SrollView_Players/Refresh";
    private const string mBtnChoseLeft = "Info/Player/SrollView_Players/Chose/Left";
    private const string mBtnChoseRight = "Info/Player/SrollView_Players/Chose/Right";

    private const string mPlayerScroll = "Info/Player/SrollView_Players";
    private const string mRemainTime = "Info/Player/Infor/RemainTimes";
    private const string mMainInfo = "Info/Player/Infor/MainInfo";
    private const string mMainInfo1 = "Info/Player/Infor/MainInfo1";
    private const string mMainInfo2 = "Info/Player/Infor/MainInfo2";
    private const string mRange = "Info/Player/Range";

    private const string mRankList = "Info/Rank/ScrollView_Rank/Grid";
    private const string mBtnLeft = "Info/Rank/Btns/Left";
    private const string mBtnRight = "Info/Rank/Btns/Right";
    private const string mMyRank = "Info/Rank/Info/MyRank";
    private const string mReward = "Info/Rank/Info/Reward";
    private const string mPage = "Info/Rank/Info/Page";
    private const string mTips = "Info/Rank/Info/Tips";

    private const string mRecordList = "Info/Record/ScrollView/Grid";
    private const string mBtnRecordClose = "Info/Record/Other/Close";

    private const string mPlayerInArenaPrefab = "UI/Main/CopyScene/PlayerInArena";

    private const string mTabIndex1 = "Info/Player/TabIndex1/Fore";
    private const string mTabIndex2 = "Info/Player/TabIndex2/Fore";

    private const string mConstant = "arena_attInterval";
    private const string mModelCamera = "Info/Player/Bg/Anchor/Camera";

    private const string challengeBtn = "Info/Player/SrollView_Players/Players/0_PlayerInArena/Challenge";

    private const string mZhenQi = "Info/Player/Infor/MainInfo/Sprite";
    private const string mZhanHun = "Info/Player/Infor/MainInfo2/Sprite";

    private const string mPowerLabel = "BaseInfo/PowerLabel";

    /// <summary>
    /// Both the most lines RefreshRecord reads from the record file and the number of record rows
    /// it walks, so the record grid needs at least this many children.
    /// </summary>
    private const int recordNumberLimit = 20;

    /// <summary>
    /// Static, so the chosen tab outlives a single panel instance; Hide and UnLoad put it back to
    /// players, and setting it before Show picks the tab that opens.
    /// </summary>
    public static ArenaOpenType openType = ArenaOpenType.players;

    private Transform Player;
    private Transform players;
    private Transform Rank;
    private Transform Record;

    private Transform redPoint;

    private Transform range;

    private UIImageButton guidChallengeBtn;

    private UILabel remainLabel;
    private UILabel mainInfoLabel;
    private UILabel mainInfoLabel1;
    private UILabel mainInfoLabel2;

    private UILabel myRank;
    private UILabel reward;
    private UILabel page;
    private UILabel tips;

    private Transform bg;

    private UIScrollView myscrollView;

    private UIToggle togglePlayer;
    private UIToggle toggleRank;

    private Transform PlayerList;

    private UIGrid RankList;
    private UIGrid RecordList;

    private Transform tagIndexFg1;
    private Transform tagIndexFg2;

    private Transform modelCamera;

    /// <summary>
    /// Write-only; setting it true restarts the refresh cooldown counted down in Update, and false
    /// lets the refresh button work without waiting.
    /// </summary>
    public bool IsCD
    {
        set { isCD = value; }
    }

    /// <summary>
    /// Write-only way to set or clear the flag that blocks challenges while a refreshed opponent
    /// list is pending; RefreshPlayerList also clears it.
    /// </summary>
    public bool IsRefreshPlayer
    {
        set { isRefreshPlayer = value; }
    }

    /// <summary>
    /// Item stubs holding only a template id, passed to the bag tooltip when the two currency icons
    /// are clicked.
    /// </summary>
    ItemData zhenQi = new ItemData();
    ItemData ZhanHun = new ItemData();

    //模型
    private List<ArenaModel> modelList = new List<ArenaModel>();
    /// <summary>
    /// Model slots and opponent slots are matched by index; RefreshPlayerList writes slots 0 to 2
    /// of both, so each list needs at least three entries.
    /// </summary>
    private List<PlayerInArena> playerInArenaList = new List<PlayerInArena>();
    /// <summary>
    /// Ten rank rows are expected, because RefrenshRank indexes slots 0 to 9 on every call.
    /// </summary>
    private List<PlayerInRankArena> playerInRanlList = new List<PlayerInRankArena>();

    private ArenaShopPanel arenaShop;

    private bool isInit = false;

    /// <summary>
    /// curPage is zero-based; sumPages is at least 1 once DealWithAskRankList has run.
    /// </summary>
    private int curPage = 0;
    private int sumPages = 0;
    /// <summary>
    /// The refresh cooldown starts locked, so the refresh button only works after Update has
    /// counted cdTime down from 10 seconds.
    /// </summary>
    private bool isCD = true;
    private float cdTime = 10f;

    //刷新玩家列表
    private bool isRefreshPlayer = false;

    /// <summary>
    /// Only the first activation of the players tab loads the opponent list; later tab switches
    /// reuse what is already on screen.
    /// </summary>
    private bool isFirst = true;

    //玩家列表做多显示的页数
    private int myPage = 1;

    #region 切磋滑动相关
    /// <summary>
    /// Swipe zone bounds taken from the two children of the Range object: [0] and [2] are the first
    /// child's x and y, [1] and [3] the second's. The checks in JudueMove only pass when the first
    /// child is left of and above the second.
    /// </summary>
    private float[] rangePos = new float[4];
    private GameObject PlayerInfo;
    private Vector3 startPos;
    private Vector3 nowFigerPos;
    /// <summary>
    /// Result of JudueMove: 1 turns to the right page, -1 to the left page, 0 means no swipe.
    /// </summary>
    private int direction;
    /// <summary>
    /// True once the release point of the current press has been recorded; it stops later frames
    /// overwriting nowFigerPos until the next press.
    /// </summary>
    bool mouseUp = false;
    #endregion

    #region Init
    /// <summary>
    /// InitTrans has to run before InitCoroutine, which reads the modelCamera and PlayerList
    /// transforms that InitTrans binds.
    /// </summary>
    public override void Init()
    {
        InitTrans();
        InitCoroutine();
    }

    private void InitTrans()
    {
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6717)._CN, Color.green);
        
        zhenQi.templateId = 100006;
        ZhanHun.templateId = 100005;
        PlayerInfo = Resources.Load(mPlayerInArenaPrefab) as GameObject;
        base.Init();

        Player = AddSubObject<Transform>(mPlayer);
        players = AddSubObject<Transform>(mPlayers);
        Rank = AddSubObject<Transform>(mRank);
        Record = AddSubObject<Transform>(mRecord);

        range = AddSubObject<Transform>(mRange);
        // Swipe bounds are read as world positions once, so moving the Range markers later does
        // not change them.
        rangePos[0] = range.GetChild(0).position.x;
        rangePos[1] = range.GetChild(1).position.x;
        rangePos[2] = range.GetChild(0).position.y;
        rangePos[3] = range.GetChild(1).position.y;

        //Info
        remainLabel = AddSubObject<UILabel>(mRemainTime);
        mainInfoLabel = AddSubObject<UILabel>(mMainInfo);
        mainInfoLabel1 = AddSubObject<UILabel>(mMainInfo1);
        mainInfoLabel2 = AddSubObject<UILabel>(mMainInfo2);

        myRank = AddSubObject<UILabel>(mMyRank);
        reward = AddSubObject<UILabel>(mReward);
        page = AddSubObject<UILabel>(mPage);
        tips = AddSubObject<UILabel>(mTips);

        AddSubObject<UILabel>(mPlayerRankType);
        AddSubObject<UILabel>(mPlayerRankType1);

        //Toggle
        togglePlayer = AddSubObject<UIToggle>(mPlayerListToggle);
        // Each toggle handler only reacts when its toggle is switched on, so switching tabs
        // triggers a single UpdateSurface.
        EventDelegate.Add(togglePlayer.onChange, OnTogglePlayerChange);
        toggleRank = AddSubObject<UIToggle>(mRankToggle);
        EventDelegate.Add(toggleRank.onChange, OnToggleRankChange);

        tagIndexFg1 = AddSubObject<Transform>(mTabIndex1);
        tagIndexFg2 = AddSubObject<Transform>(mTabIndex2);

        //Scrollview
        RankList = AddSubObject<UIGrid>(mRankList);
        // Rows without a PlayerInRankArena are skipped, so the list holds only usable rows in
        // child order.
        for (int i = 0; i < RankList.transform.childCount; i++)
        {
            var item = RankList.transform.GetChild(i).GetComponent<PlayerInRankArena>();
            if (item != null)
            {
                item.Init();
                playerInRanlList.Add(item);
            }
        }

        RecordList = AddSubObject<UIGrid>(mRecordList);

        myscrollView = AddSubObject<UIScrollView>(mPlayerScroll);

        // Red-dot marker on the collect button, hidden until HaveReward sees a pending award.
        redPoint = transform.FindChild(mBtnCollectReward).FindChild("Tag");
        redPoint.gameObject.SetActive(false);

        EventDelegate.Add(AddSubObject<UIButton>(mBtnChoseLeft).onClick, OnBtnPlayerLeftClick);
        EventDelegate.Add(AddSubObject<UIButton>(mBtnChoseRight).onClick, OnBtnPlayerRightClick);

        EventDelegate.Add(AddSubObject<UIButton>(mZhenQi).onClick, OnZhenqiClick);
        EventDelegate.Add(AddSubObject<UIButton>(mZhanHun).onClick, OnZhanHunClick);

        UIEventListener.Get(transform.FindChild(mBtnCollectReward).gameObject).onClick += OnBtnCollectRewardClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnRecord).gameObject).onClick += OnBtnRecordClick;
        UIEventListener.Get(AddSubObject<UIButton>(mBtnRefreshPlayer).gameObject).onClick += OnBtnRefreshPlayerClick;
        UIEventListener.Get(AddSubObject<UIButton>(mBtnRecordClose).gameObject).onClick += OnBtnRecordCloseClick;

        EventDelegate.Add(AddSubObject<UIButton>(mBtnLeft).onClick, OnBtnLeftClick);
        EventDelegate.Add(AddSubObject<UIButton>(mBtnRight).onClick, OnBtnRightClick);

        // bg is the refresh button's ready highlight: hidden while the cooldown runs, shown by
        // Update when it ends, and hidden again on each refresh.
        bg = FindSubObject<UIButton>(mBtnRefreshPlayer).transform.FindChild("Bg");
        bg.gameObject.SetActive(false);

        guidChallengeBtn = AddSubObject<UIImageButton>(challengeBtn);

        modelCamera = AddSubObject<Transform>(mModelCamera);
        PlayerList = AddSubObject<Transform>(mPlayerList);

        UILabel pwLabel = AddSubObject<UILabel>(mPowerLabel);

        // Without a player instance the power label keeps its prefab text.
        if (null != PersonControl.Instance)
        {
            pwLabel.text = Config.GetDictionary(8613)._CN + PersonControl.Instance.combatPower.ToString();
        }
    }

    private void InitCoroutine()
    {
        //初始化模型
        for (int i = 0; i < modelCamera.childCount; i++)
        {
            // Model slots follow the camera's child order, which must match the order of the
            // opponent slots.
            modelList.Add(modelCamera.GetChild(i).GetComponent<ArenaModel>());
        }

        //初始化玩家
        for (int i = 0; i < PlayerList.transform.childCount; i++)
        {
            // Every child of the list is expected to carry PlayerInArena, and each slot is given
            // this panel as its parent.
            var playerInArena = PlayerList.GetChild(i).GetComponent<PlayerInArena>();
            playerInArena.setParent(this);
            playerInArenaList.Add(playerInArena);
        }

        // Registers the panel in PKDataModel; Show does the same, and Hide and UnLoad clear it.
        PKDataModel.Instance.ArenaPanel = this;
        HaveReward();
        // From here Update starts running.
        isInit = true;
    }

    #endregion

    #region Show

    /// <summary>
    /// Turning a toggle on fires its onChange handler when its state changes, which stores openType
    /// and calls UpdateSurface.
    /// </summary>
    private void OpenSubPanel()
    {
        if (openType == ArenaOpenType.players)
        {
            togglePlayer.value = true;
        }
        else if (openType == ArenaOpenType.rank)
        {
            toggleRank.value = true;
        }
    }

    #endregion

    #region Update

    void Update()
    {
        // Nothing below is ready before InitCoroutine finishes.
        if (!isInit) return;
        if (isCD)
        {
            // On a fresh panel, 10 seconds pass before the highlight shows; cdTime is then set
            // back to 10 for the next lock.
            cdTime -= Time.deltaTime;
            if (cdTime <= 0)
            {
                cdTime = 10;
                bg.gameObject.SetActive(true);
                isCD = false;
            }
        }

        if (ArenaPanel.openType == ArenaOpenType.players)
        {
            // Swipes are ignored while the reward panel or the record overlay is open, and while
            // the resource load queue is not empty, which is the same check the page buttons make.
            if (PKDataModel.Instance.isInArenaReward
               || PKDataModel.Instance.isInArenaRecord)
            {
                return;
            }
            if (SHJXCORE.SingletonObject<ResourceManager>.Instance.MLoadSyncQueue.Count > 0)
            {
                return;
            }

            //判断左右滑动，有跟前的判定区域得判断
            JudueMove();

            // After a page turn the swipe state is cleared so that the same release is not used
            // twice.
            if (direction == 1)
            {
                OnBtnPlayerRightClick();
                direction = 0;
                startPos = Vector3.zero;
                nowFigerPos = Vector3.zero;
                mouseUp = false;
                return;
            }
            else if (direction == -1)
            {
                OnBtnPlayerLeftClick();
                direction = 0;
                startPos = Vector3.zero;
                nowFigerPos = Vector3.zero;
                mouseUp = false;
                return;
            }
        }

    }

    //判断手势
    void JudueMove()
    {
        //滑动时按下啊

        if (Input.GetMouseButtonDown(0))
        {
            // z = 1 places the point one unit in front of the UI camera; only x and y are compared
            // later.
            Vector3 currMousePos = Input.mousePosition;
            currMousePos.z = 1f;
            // 将鼠标点击的屏幕坐标转换为世界坐标 
            startPos = UICamera.currentCamera.ScreenToWorldPoint(currMousePos);
            mouseUp = false;
        }

        // Only the first release after a press is recorded.
        if (Input.GetMouseButtonUp(0) && !mouseUp)
        {
            Vector3 currMousePos = Input.mousePosition;
            currMousePos.z = 1f;
            // 将鼠标点击的屏幕坐标转换为世界坐标 
            nowFigerPos = UICamera.currentCamera.ScreenToWorldPoint(currMousePos);
            mouseUp = true;
        }

        if (mouseUp)
        {
            // Release y must lie strictly between the two markers; for example, markers at y 0.5
            // and -0.5 accept 0.2 but not 0.6.
            if (nowFigerPos.y >= rangePos[2] || nowFigerPos.y <= rangePos[3])
            {
                return;
            }
            // Both the press x and the release x must lie within the markers' x range.
            if (startPos.x < rangePos[0] || startPos.x > rangePos[1] || nowFigerPos.x < rangePos[0] || nowFigerPos.x > rangePos[1])
            {
                return;
            }
            // A move of more than 0.1 world units decides the page. Dragging right (for example,
            // start x 0 and end x 0.3) gives -1, as the left button does, and dragging left gives
            // 1.
            if (nowFigerPos.x - startPos.x > 0.1)
            {
                direction = -1;
                return;
            }
            if (nowFigerPos.x - startPos.x < -0.1)
            {
                direction = 1;
                return;
            }
        }
        // Reached when no release is recorded or the move is 0.1 or less. The early returns above
        // leave direction unchanged, which is 0 because Update resets it after each page turn.
        direction = 0;
    }
    #endregion

    #region 公共方法

    /// <summary>
    /// Refreshes the red dot each time the panel becomes active.
    /// </summary>
    void OnEnable()
    {
        HaveReward();
    }

    /// <summary>
    /// Stops the once-per-second tip refresh started in Show and resets the default tab.
    /// </summary>
    public override void Hide(bool disable)
    {
        base.Hide(disable);
        PKDataModel.Instance.ArenaPanel = null;
        openType = ArenaOpenType.players;
        CancelInvoke("showRankReward");

    }

    /// <summary>
    /// The rank-type labels are derived from the current player level each time the panel is shown.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        PKDataModel.Instance.ArenaPanel = this;
        FindSubObject<UILabel>(mPlayerRankType).text = PKDataModel.Instance.getRankTypeName(PersonControl.Instance.level);
        FindSubObject<UILabel>(mPlayerRankType1).text = PKDataModel.Instance.getRankTypeName(PersonControl.Instance.level);
        OpenSubPanel();
        // Starts immediately and repeats every second, keeping the award-count tip current while
        // the panel is visible.
        InvokeRepeating("showRankReward", 0, 1.0f);
    }

    public override void UnLoad(string panelName)
    {
        PKDataModel.Instance.ArenaPanel = null;
        openType = ArenaOpenType.players;
        CancelInvoke("showRankReward");
        base.UnLoad(panelName);
    }
    #endregion

    #region 界面刷新

    /// <summary>
    /// Rebuilds the three opponent slots for the current page. It deletes every child under each
    /// model slot and picks up to three entries from OfflineRankDataList, counting down from Count
    /// / myPage - 1. It fills the slot labels, dresses a model for each entry, and then updates the
    /// rank, remaining-count and currency labels.
    /// </summary>
    void RefreshPlayerList()
    {
        // Cleared first, so challenges are unlocked even when no panel data exists yet.
        isRefreshPlayer = false;
        //删除所有模型
        if (null == PKDataModel.Instance.OfflinePkPanelData)
        {
            return;
        }

        for (int i = 0; i < modelList.Count; i++)
        {
            for (int j = modelList[i].transform.childCount - 1; j >= 0; j--)
            {
                SpriteManager.DeleteGameObjectImmediate(modelList[i].transform.GetChild(j).gameObject);
            }
        }

        // With 6 entries, page 1 gives curLevelId 5 and shows entries 5, 4, 3; page 2 gives 2 and
        // shows 2, 1, 0. With fewer entries the loop stops at index 0, so later slots keep their
        // old labels but lose their models.
        int curLevelId = PKDataModel.Instance.OfflineRankDataList.Count / myPage - 1;
        int startId = 0;
        for (int i = curLevelId; i >= curLevelId - 2; i--)
        {
            if (i < 0) break;
            int clothId = 0;
            int weaponId = 0;

            PlayerInArena playerInArenaItem = playerInArenaList[startId];
            playerInArenaItem.SetIndex(i, PKDataModel.Instance.OfflineRankDataList[i]);

            ArenaModel arenaModel = modelList[startId++];
            Msg_RankItemInfo rankInfo = PKDataModel.Instance.OfflineRankDataList[i];
            ArenaModelInfo arenaModelInfo = new ArenaModelInfo();

            // Takes the first equipment with postion 0 as the weapon and the first with postion 3
            // as clothing; ids missing from config are skipped, and the scan stops once both are
            // set.
            for (int j = 0; j < rankInfo.equipList.Count; j++)
            {
                Equip equip = Config.GetEquip(rankInfo.equipList[j]);
                if (null != equip)
                {
                    if (weaponId != 0 && clothId != 0)
                    {
                        break;
                    }

                    if (weaponId == 0 && equip.postion == 0)
                    {
                        weaponId = equip.id;
                    }
                    else if (clothId == 0 && equip.postion == 3)
                    {
                        clothId = equip.id;
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            arenaModelInfo.clothId = clothId;
            arenaModelInfo.weaponId = weaponId;
            arenaModelInfo.fabaoId = rankInfo.FaBaoId;
            arenaModelInfo.wingId = rankInfo.WingId;
            arenaModelInfo.weappanStarLv = rankInfo.WeaponStarLevel;

            arenaModel.InitOtherPlayerModel((GameDefines.ProfessionType)rankInfo.CareerId, rankInfo.SexId, arenaModelInfo);

            //设定渲染坐标
            float deviceRatio = (float)Screen.width / (float)Screen.height;
            float xPos = arenaModel.gameObject.transform.localPosition.x;
            float yPos = arenaModel.gameObject.transform.localPosition.y;
            // Keeps x and y and sets depth from the aspect ratio: 1920x1080 gives 25 / 1.78 ≈
            // 14.1, and a 4:3 screen gives 25 / 1.33 ≈ 18.75.
            arenaModel.gameObject.transform.localPosition = new Vector3(xPos, yPos, 25 / deviceRatio);
            arenaModel.gameObject.transform.localScale = Vector3.one * 0.0038f;
        }

        //真气战魂
        Exp exp = Config.GetExp(PersonControl.Instance.level);

        // A rank of zero or below shows a placeholder text instead of the number.
        mainInfoLabel1.text = PKDataModel.Instance.OfflinePkPanelData.Rank <= 0 ? Config.GetDictionary(6700)._CN : PKDataModel.Instance.OfflinePkPanelData.Rank.ToString();

        SetRemainCount();

        // Both currency labels come from the exp row for the player's level, using indices 1 and 3
        // of areafail.
        mainInfoLabel.text = exp.areafail[1] + "";
        mainInfoLabel2.text = exp.areafail[3] + "";

    }

    /// <summary>
    /// Can be called from outside to update only the remaining-challenge label; it needs
    /// OfflinePkPanelData to be set.
    /// </summary>
    public void SetRemainCount()
    {
        remainLabel.text = Config.GetDictionary(6701)._CN + ": " + PKDataModel.Instance.OfflinePkPanelData.CurPKCount;
    }

    /// <summary>
    /// Fills the ten rank rows for curPage, then updates the own-rank, reward, page and tip labels.
    /// </summary>
    void RefrenshRank()
    {
        int itemIndex = curPage * 10;
        int n = 0;
        // n is the last row slot that has data. With 25 players on page index 2, itemIndex is 20
        // and n is 4, so slots 0 to 4 show players 20 to 24 and slots 5 to 9 are reset. When the
        // page lies past the list, n is negative and every slot is reset.
        if (itemIndex + 9 < PKDataModel.Instance.rankListData.playersList.Count)
        {
            n = 9;
        }
        else
        {
            n = PKDataModel.Instance.rankListData.playersList.Count - itemIndex - 1;
        }

        for (int i = 0; i < 10; i++)
        {
            if (itemIndex + i <= itemIndex + n)
            {
                playerInRanlList[i].Refresh(PKDataModel.Instance.rankListData.playersList[itemIndex + i]);
            }
            else
            {
                playerInRanlList[i].ReSet();
            }
        }

        myRank.text = Config.GetDictionary(6702)._CN + " " + (PKDataModel.Instance.OfflinePkPanelData.Rank <= 0 ? Config.GetDictionary(6700)._CN : PKDataModel.Instance.OfflinePkPanelData.Rank.ToString());

        // [0] is looked up as an item id and [1] is shown as the amount; an id unknown to config
        // shows a fallback text instead.
        int[] rewardArray = PKDataModel.Instance.GetReward(PKDataModel.Instance.OfflinePkPanelData.Rank);

        Item item = Config.GetItem(rewardArray[0]);
        if (null == item)
        {
            reward.text = " " + Config.GetDictionary(6703)._CN + Config.GetDictionary(3083)._CN;
        }
        else
        {
            reward.text = " " + Config.GetDictionary(6703)._CN + "#Green#" + rewardArray[1];
        }

        // Shows a one-based page number; for example, curPage 0 of 3 pages reads 1/3.
        page.text = (curPage + 1) + "/" + sumPages;
        showRankReward();
    }

    /// <summary>
    /// Called from RefrenshRank and every second while the panel is shown; it changes nothing until
    /// both the panel data and the rank data exist.
    /// </summary>
    void showRankReward()
    {
        if (null == PKDataModel.Instance.OfflinePkPanelData)
            return;
        Constant constant = Config.GetConstant(mConstant);
        // Shows the remaining award claims as (limit - used)/limit; for example, a constant7[2] of
        // 5 with AwardTimeNum 2 reads 3/5.
        if (null != PKDataModel.Instance.rankListData)
        {
            //刷新领取奖励时间
            tips.text = Config.GetDictionary(6704)._CN + (constant.constant7[2] - PKDataModel.Instance.rankListData.AwardTimeNum) + "/" + constant.constant7[2];
        }
    }

    /// <summary>
    /// Reads the local battle record for the current player and fills up to 20 rows, each with an
    /// elapsed-time prefix and the record text. If the reader returns null, the rows keep their
    /// previous content.
    /// </summary>
    void RefreshRecord()
    {
        DateTime now = DateTime.Now;
        // There is one file per player guid under persistentDataPath.
        string filename = Application.persistentDataPath + "//" + PersonControl.Instance.guid + ".txt";
        string showstr = string.Empty;
        //读取日志信息
        List<string> logList = PKDataModel.Instance.ReadPLRecordInfoFromFile(filename, recordNumberLimit);
        if (null == logList)
        {
            return;
        }
        // Walks all 20 rows: each row's Sprite child is hidden first, rows with a log are shown,
        // and the rest are hidden.
        for (int i = 0; i < recordNumberLimit; i++)
        {
            showstr = string.Empty;
            RecordList.transform.GetChild(i).FindChild("Sprite").gameObject.SetActive(false);
            if (i < logList.Count)
            {

                NGUITools.SetActive(RecordList.transform.GetChild(i).gameObject, true);
                string log = logList[i];
                // Each line is split on '&': logs[0] is parsed as a timestamp and logs[1] is
                // appended after the age text.
                string[] logs = log.Split(new char[] { '&' });
                string dateTime = logs[0];

                // The age is server time minus the record time; the server timestamp is divided by
                // 1000 before the same conversion.
                TimeSpan timeSpan = TimeStamp.GetNormalTime((TimeStamp.ServerNowTimeStamp / 1000).ToString()) - TimeStamp.GetNormalTime(dateTime);

                // The coarsest unit wins, using 365-day years and 30-day months: 45 days gives 1
                // month, 20 hours gives 20 hours, and one minute or less gets a fixed text.
                if (timeSpan.TotalDays > 365)
                {
                    showstr += ((int)(timeSpan.TotalDays / 365)) + Config.GetDictionary(6709)._CN;
                }
                else if (timeSpan.TotalDays > 30)
                {
                    showstr += ((int)(timeSpan.TotalDays / 30)) + Config.GetDictionary(6708)._CN;
                }
                else if (timeSpan.TotalDays > 1)
                {
                    showstr += ((int)timeSpan.TotalDays) + Config.GetDictionary(6707)._CN;
                }
                else if (timeSpan.TotalHours > 1)
                {
                    showstr += ((int)timeSpan.TotalHours) + Config.GetDictionary(6706)._CN;
                }
                else if (timeSpan.TotalMinutes > 1)
                {
                    showstr += ((int)timeSpan.TotalMinutes) + Config.GetDictionary(6705)._CN;
                }
                else
                {
                    showstr += Config.GetDictionary(6710)._CN;
                }
                showstr += logs[1];

                RecordList.transform.GetChild(i).FindChild("Label").GetComponent<UILabel>().text = showstr;
            }
            else
            {
                NGUITools.SetActive(RecordList.transform.GetChild(i).gameObject, false);
            }
        }
        // Repositions the grid at once so that hidden rows leave no gaps.
        RecordList.repositionNow = true;
        RecordList.Reposition();
    }

    void UpdateSurface()
    {
        switch (openType)
        {
            case ArenaOpenType.players:
                NGUITools.SetActive(Player.gameObject, true);
                NGUITools.SetActive(Rank.gameObject, false);
                // With auto-update on, a new list is requested from the server; otherwise the
                // cached list is drawn directly.
                if (isFirst)
                {
                    if (PKDataModel.Instance.isAutoUpdatePlayerList)
                    {
                        PKManager.Instance.AskPVEPlayerList();
                    }
                    else
                    {
                        RefreshPlayerList();
                    }
                    isFirst = false;
                }
                break;
            case ArenaOpenType.rank:
                NGUITools.SetActive(Player.gameObject, false);
                NGUITools.SetActive(Rank.gameObject, true);

                // Unlike the players tab, the rank tab sends a new request every time it is
                // selected.
                AskRankList();
                break;
        }
    }
    #endregion


    #region Ask

    private void AskPlayerList()
    {
        PKManager.Instance.AskPVEPlayerList();
    }

    void AskRankList()
    {
        // An empty opponent list only adds a warning tip; the rank request is still sent.
        if (null == PKDataModel.Instance.OfflineRankDataList || PKDataModel.Instance.OfflineRankDataList.Count <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6711)._CN, Color.red);
        }
        PKManager.Instance.AskRankList(1);
    }

    private void AskRecord()
    {

    }
    #endregion

    #region Deal


    /// <summary>
    /// Entry point once a new opponent list is available: redraws the slots and the red dot.
    /// </summary>
    public void DealWithAskPlayerList()
    {
        RefreshPlayerList();
        HaveReward();
    }

    /// <summary>
    /// redPoint is null until InitTrans runs, so calls made before then, such as from OnEnable, do
    /// nothing.
    /// </summary>
    public void HaveReward()
    {
        if (null != redPoint)
        {
            redPoint.gameObject.SetActive(PKDataModel.Instance.HasOutLineAward);
        }
    }

    /// <summary>
    /// The page count rounds up at ten per page, with a minimum of one: 25 players give 3 pages and
    /// 0 give 1. curPage is left as it is.
    /// </summary>
    public void DealWithAskRankList()
    {
        if (null == PKDataModel.Instance.rankListData) return;
        sumPages = Mathf.CeilToInt(PKDataModel.Instance.rankListData.playersCount / 10.0f);
        if (sumPages == 0) sumPages = 1;
        RefrenshRank();
    }
    #endregion

    #region 按钮事件

    void OnTogglePlayerChange()
    {
        if (togglePlayer.value)
        {
            openType = ArenaOpenType.players;
            UpdateSurface();
        }
    }

    void OnToggleRankChange()
    {
        if (toggleRank.value)
        {
            openType = ArenaOpenType.rank;
            UpdateSurface();
        }
    }

    #region Button

    private void OnBtnCollectRewardClick(GameObject button)
    {
        // Creates the reward panel on first use, then shows it.
        ArenaRewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ArenaRewardPanel) as ArenaRewardPanel;
        if (panel == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.ArenaRewardPanel);
            panel = UIControl.Instance.PanelManager.GetPanel(Panels.ArenaRewardPanel) as ArenaRewardPanel;
        }
        panel.Show(true);
    }

    private void OnBtnRecordClick(GameObject button)
    {
        // Swaps the opponent background for the record overlay; the isInArenaRecord flag stops
        // Update from reading swipes meanwhile.
        NGUITools.SetActive(players.gameObject, false);
        NGUITools.SetActive(Record.gameObject, true);
        PKDataModel.Instance.isInArenaRecord = true;
        RefreshRecord();
    }

    private void OnBtnRecordCloseClick(GameObject button)
    {
        NGUITools.SetActive(players.gameObject, true);
        NGUITools.SetActive(Record.gameObject, false);
        PKDataModel.Instance.isInArenaRecord = false;
    }

    private void OnBtnRefreshPlayerClick(GameObject button)
    {
        // During the cooldown, shows a tip with the remaining seconds rounded up; for example, 3.2
        // seconds left reads 4.
        if (isCD)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(6712)._CN, Mathf.CeilToInt(cdTime)), Color.green);
            return;
        }
        // Blocks challenges until RefreshPlayerList runs, and hides the ready highlight.
        isRefreshPlayer = true;
        bg.gameObject.SetActive(false);
        AskPlayerList();
    }

    /// <summary>
    /// The checks run in order, and any failing one stops without a request: copy not open, no
    /// player, refresh pending, already in a PK scene, invalid id, own id.
    /// </summary>
    public void OnBtnChallengeClick(int index, Msg_RankItemInfo player)
    {
        if (!IsCopyOpened())
            return;

        if (null == player)
        {
            return;
        }

        if (isRefreshPlayer)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6713)._CN, Color.green);
            return;
        }

        if (SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6714)._CN, Color.red);
            return;
        }

        if (player.Playerid <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6715)._CN, Color.green);
            return;
        }

        if (player.Playerid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6716)._CN, Color.red);
            return;
        }

        Arena al = Config.GetArena(300);

        // The chosen opponent is stored before the arena config check; the current rank is kept in
        // lastRank before the PK scene is requested.
        PKDataModel.Instance.CurOffLinePKPlayer = PKDataModel.Instance.OfflineRankDataList[index];
        if (null != al)
        {
            PKDataModel.Instance.lastRank = PKDataModel.Instance.OfflinePkPanelData.Rank;
            CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId = (int)GameDefines.CopyActivityType.CAT_PVP;
            PKManager.Instance.CreatePKCopyScene(al.id, player.Playerid, 1);
        }
    }



    public void OnBtnLeftClick()
    {
        if (curPage > 0)
        {
            curPage--;
            RefrenshRank();
        }
    }

    public void OnBtnRightClick()
    {
        // Stops at the last page; with 3 pages, curPage goes no higher than 2.
        if (curPage + 1 < sumPages)
        {
            curPage++;
            RefrenshRank();
        }
    }

    void OnBtnCloseClick()
    {
        Hide(true);
    }

    void OnZhenqiClick()
    {
        SHJXCORE.Singleton<BagTipsManager>.Instance.OnItemTipsShow(zhenQi, 1);
    }

    void OnZhanHunClick()
    {
        SHJXCORE.Singleton<BagTipsManager>.Instance.OnItemTipsShow(ZhanHun, 1);
    }

    /// <summary>
    /// Opponent paging has only pages 1 and 2, and the tab markers show which one is current.
    /// Clicks are ignored while resources are still queued for loading.
    /// </summary>
    void OnBtnPlayerLeftClick()
    {
        if (SHJXCORE.SingletonObject<ResourceManager>.Instance.MLoadSyncQueue.Count > 0 )
        {
            return;
        }
        if (myPage > 1)
        {
            myPage--;
            NGUITools.SetActive(tagIndexFg1.gameObject, true);
            NGUITools.SetActive(tagIndexFg2.gameObject, false);
            RefreshPlayerList();
        }
    }

    void OnBtnPlayerRightClick()
    {
        if (SHJXCORE.SingletonObject<ResourceManager>.Instance.MLoadSyncQueue.Count > 0)
        {
            return;
        }
        if (myPage < 2)
        {
            myPage++;
            NGUITools.SetActive(tagIndexFg1.gameObject, false);
            NGUITools.SetActive(tagIndexFg2.gameObject, true);
            RefreshPlayerList();
        }
    }
    #endregion

    #endregion
}
