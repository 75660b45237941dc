/*
 * Shows the outcome of a world boss fight from the server result message passed to setInfo. A fail
 * view shows the player's damage; a success view shows killer info, the player's rank and damage,
 * a reward cell and a ranking list. The list has a personal view and a gang view, switched by
 * toggles. Selecting a view rebuilds the column titles, resets to page 1, loads the matching
 * reward and fills four row widgets per page. Showing the panel calls UIUtility.SwitchUI(false),
 * unloading it calls SwitchUI(true), and both close buttons unload the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SHJXCORE;

/// <summary>
/// setInfo must receive a result before toggles, paging or reward clicks do anything useful, since
/// they all read myInfo.
/// </summary>
public class WorldBossResultPanel : PanelBase
{
    private const string mFail = "Fail";
    private const string mBtnClose = "Fail/Other/CloseBtn";
    private const string mFailDamage = "Fail/Info/Damage";
    private const string mSorry = "Fail/Sorry";

    private const string mSuccess = "Success";
    private const string mTitle = "Success/RankPart/4_ShowListPart/TitleLabels";
    private const string mToggleGang = "Success/RankPart/1_GangRank";
    private const string mTogglePerson = "Success/RankPart/2_DamageRank";
    private const string mItems = "Success/RankPart/4_ShowListPart/1_ScrollView/1_Grid";
    private const string mPageLeft = "Success/RankPart/5_PageButtons/Left";
    private const string mPageRight = "Success/RankPart/5_PageButtons/Right";
    private const string mPageLabel = "Success/RankPart/5_PageButtons/PageLabel";
    private const string mBtnClose1 = "Success/0_CloseBtn";
    private const string mMyRank = "Success/RankPart/3_MyInfo/1_Rank";
    private const string mMyDamage = "Success/RankPart/3_MyInfo/2_Score";
    private const string mKillerIcon = "Success/RankPart/2_MVPPart/1_Icon";
    private const string mKillerLv = "Success/RankPart/2_MVPPart/4_Level";
    private const string mKillerName = "Success/RankPart/2_MVPPart/2_Name";
    private const string mRewardIcon = "Success/RankPart/Reward/BagCell/Icon";
    private const string mRewardQulity = "Success/RankPart/Reward/BagCell/Quality";
    private const string mRewardCount = "Success/RankPart/Reward/BagCell/CountLabel";
    private const string mReward = "Success/RankPart/Reward/BagCell";

    ItemData item;
    Transform failTrans;
    UILabel myFailDamage;
    UILabel sorry;

    Transform successtrans;
    UIToggle toggleGang;
    UIToggle togglePerson;

    UILabel pageLabel;
    UILabel myDamage;
    UILabel myRange;

    string[] gangTitles;
    string[] personTitles;
    /// <summary>
    /// Column title labels in child order. Refresh writes up to five of them for the personal view
    /// and four for the gang view.
    /// </summary>
    List<UILabel> titles = new List<UILabel>();

    selnero.message.GCWorldBossResultRet myInfo;
    int showType = 1;//1,个人/2,帮会
    
    /// <summary>
    /// Reward items are cached per view, so switching back to a view reuses the item instead of
    /// looking it up again.
    /// </summary>
    Item myReward;
    Item gangReward;

    /// <summary>
    /// Local positions for the title labels, one per column: four for the gang view and five for
    /// the personal view, matching gangTitles and personTitles.
    /// </summary>
    Vector3[] gangPos = new Vector3[] { new Vector3(-294.7f, 12, 0), new Vector3(-161f, 12, 0), new Vector3(31.2f, 12, 0), new Vector3(219.5f, 12, 0) };
    Vector3[] personPos = new Vector3[] { new Vector3(-294.7f, 12, 0), new Vector3(-180.4f, 12, 0), new Vector3(-26f, 12, 0), new Vector3(110.3f, 12, 0),new Vector3(237.4f, 12, 0)};

    /// <summary>
    /// Row widgets taken from the grid's children. PageRefresh writes items[0] to items[3], so the
    /// grid needs at least four.
    /// </summary>
    List<WorldBossGangResult> items = new List<WorldBossGangResult>();

    /// <summary>
    /// Page counts and the current page, all counted from 1; setInfo recomputes the two totals.
    /// </summary>
    int gangInfoPage = 1;
    int playerInfoPage = 1;
    int curPage = 1;

    public override void Init()
    {
        base.Init();
        failTrans = this.AddSubObject<Transform>(mFail);
        myFailDamage = this.AddSubObject<UILabel>(mFailDamage);
        UIButton closeFailBtn = this.AddSubObject<UIButton>(mBtnClose);
        sorry = this.AddSubObject<UILabel>(mSorry);
        sorry.text = Config.GetDictionary(7209)._CN;
        UIEventListener.Get(closeFailBtn.gameObject).onClick += OnBtnCloseClick;

        successtrans = this.AddSubObject<Transform>(mSuccess);
        Transform ts = this.AddSubObject<Transform>(mTitle);
        for (int i = 0; i < ts.childCount; i++)
        {
            // Each child of the title container is expected to carry a UILabel that Refresh writes
            // to.
            titles.Add(ts.GetChild(i).GetComponent<UILabel>());
        }

        Transform its = this.AddSubObject<Transform>(mItems);
        for (int i = 0; i < its.childCount; i++)
        {
            WorldBossGangResult item = its.GetChild(i).GetComponent<WorldBossGangResult>();
            // Each row is initialised once here and refilled by PageRefresh on every page change.
            item.Init();
            items.Add(item);
        }
        myDamage = this.AddSubObject<UILabel>(mMyDamage);
        myRange = this.AddSubObject<UILabel>(mMyRank);
        pageLabel = this.AddSubObject<UILabel>(mPageLabel);
        toggleGang = this.AddSubObject<UIToggle>(mToggleGang);
        EventDelegate.Add(toggleGang.onChange, OnGangToggleChange);
        togglePerson = this.AddSubObject<UIToggle>(mTogglePerson);
        EventDelegate.Add(togglePerson.onChange, OnPersonToggleChange);
        UIEventListener.Get(this.AddSubObject<Transform>(mPageLeft).gameObject).onClick += OnBtnLeftClick;
        UIEventListener.Get(this.AddSubObject<Transform>(mPageRight).gameObject).onClick += OnBtnRightClick;
        UIButton closeBtn = this.AddSubObject<UIButton>(mBtnClose1);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnBtnCloseClick;

        #region 意义不明

        // These paths are the same ones SetMyAndKillerInfo and RefreshReward later pass to
        // FindSubObject.
        this.AddSubObject<UISprite>(mKillerIcon);
        this.AddSubObject<UILabel>(mKillerLv);
        this.AddSubObject<UILabel>(mKillerName);
        this.AddSubObject<UITexture>(mRewardIcon);
        this.AddSubObject<UISprite>(mRewardQulity);
        this.AddSubObject<UILabel>(mRewardCount);

        #endregion

        Transform rewardTran =this.AddSubObject<Transform>(mReward);
        UIEventListener.Get(rewardTran.gameObject).onClick += OnRewardClick;
    }

    void Awake()
    {
        string personRank = Config.GetDictionary(3094)._CN;
        string personLv = Config.GetDictionary(3095)._CN;
        string personName = Config.GetDictionary(3096)._CN;
        string personGang = Config.GetDictionary(3097)._CN;
        string personDamage = Config.GetDictionary(3098)._CN;

        // Title texts come from the config dictionary. Gang titles have four columns, with name
        // and gang joined into one string in the third; personal titles keep five columns.
        gangTitles = new string[] { personRank, personLv, personName + personGang, personDamage };
        personTitles = new string[] { personRank, personLv, personName, personGang, personDamage };
    }

    public override void Show(bool active)
    {
        // Hides other UI while the result is shown; UnLoad turns it back on.
        UIUtility.SwitchUI(false);
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
    }

    void OnPersonToggleChange()
    {
        // Both toggle handlers act only for the toggle that became selected, so the other toggle's
        // deselection changes nothing. Each resets to page 1, rebuilds titles and rows, and
        // reloads the reward before writing "page/total".
        if (togglePerson.value)
        {
            showType = 1;
            curPage = 1;
            Refresh();
            RefreshReward();
            pageLabel.text = curPage + @"/" + playerInfoPage;
        }
    }
    void OnGangToggleChange()
    {
        if (toggleGang.value)
        {
            showType = 2;
            curPage = 1;
            Refresh();
            RefreshReward();
            pageLabel.text = curPage + @"/" + gangInfoPage;
        }
    }

    /// <summary>
    /// 翻页左键方法
    /// </summary>
    /// <param name="btn"></param>
    void OnBtnLeftClick(GameObject btn)
    {
        // Stops at page 1 without a message. The label uses the total of the active view.
        if (curPage > 1)
        {
            curPage--;
            pageLabel.text = curPage + @"/" + (showType == 1 ? playerInfoPage : gangInfoPage);
            PageRefresh();
        }
    }
    /// <summary>
    /// 翻页右键方法
    /// </summary>
    /// <param name="btn"></param>
    void OnBtnRightClick(GameObject btn)
    {
        if (showType == 1)
        {
            // At or past the last page, the page is clamped to the total and a tip is shown
            // instead of refreshing.
            if (curPage >= playerInfoPage)
            {
                curPage = playerInfoPage;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7817)._CN, Color.red);
            }
            else
            {
                curPage++;
                pageLabel.text = curPage + @"/" + playerInfoPage;
                PageRefresh();
            }
        }
        else if (showType == 2)
        {
            if (curPage >= gangInfoPage)
            {
                curPage = gangInfoPage;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7817)._CN, Color.red);
            }
            else
            {
                curPage++;
                pageLabel.text = curPage + @"/" + gangInfoPage;
                PageRefresh();
            }
        }
    }

    /// <summary>
    /// 根据返回显示toggle页面
    /// </summary>
    void InitToggles()
    {
        // Holds the two original slot positions, gang slot first, so whichever toggle is visible
        // takes the first slot. Type 1 hides the gang toggle and moves the personal toggle into
        // the gang slot. Type 2 keeps the gang toggle in its slot and the personal toggle in the
        // second. Any other type selects neither toggle and moves the personal toggle to the first
        // slot.
        Queue<Vector3> queue = new Queue<Vector3>();
        queue.Enqueue(toggleGang.transform.localPosition);
        queue.Enqueue(togglePerson.transform.localPosition);
        // Selecting a toggle here fires its handler, which fills titles, rows, reward and the page
        // label.
        if (myInfo.Type == 1)
        {
            toggleGang.gameObject.SetActive(false);
            togglePerson.value = true;
        }
        else if (myInfo.Type == 2)
        {
            toggleGang.gameObject.SetActive(true);
            toggleGang.transform.localPosition = queue.Dequeue();
            toggleGang.value = true;
        }
        // Running this twice gives the same layout. After type 1, both toggles sit at the gang
        // slot, so a second pass moves the personal toggle there again.
        togglePerson.transform.localPosition = queue.Dequeue();
    }

    public void setInfo(selnero.message.GCWorldBossResultRet info)
    {
        if (info == null)
        {
            return;
        }
        // myInfo and the page counts have to be set before InitToggles, because the toggle handlers
        // read them and write the page label.
        myInfo = info;
        // Four rows per page, rounded up: 9 gangs give 9 / 4 = 2.25, so 3 pages.
        gangInfoPage = Mathf.CeilToInt(myInfo.gangListCount / 4f);
        playerInfoPage = Mathf.CeilToInt(myInfo.playerListCount / 4f);

        InitToggles();
        SetMyAndKillerInfo();

        // Result 0 shows only the fail view and 1 only the success view; other values leave both
        // views as they were.
        if (info.Result == 0)
        {
            NGUITools.SetActive(failTrans.gameObject, true);
            NGUITools.SetActive(successtrans.gameObject, false);
            myFailDamage.text = info.Damage + @""; 
        }
        else if(info.Result == 1)
        {
            NGUITools.SetActive(failTrans.gameObject, false);
            NGUITools.SetActive(successtrans.gameObject, true);
            // The toggles are set again now that the success view is shown.
            InitToggles();
        }
    }

    /// <summary>
    /// 设置自己和mvp信息
    /// </summary>
    void SetMyAndKillerInfo()
    { 
        // Also runs for a failed fight, so the success view's labels are filled even while that
        // view is hidden.
        myRange.text = myInfo.Rank + @"";
        myDamage.text = myInfo.Damage + @"";
        // The head icon table is indexed by the killer's career and then sex, so both values must
        // lie within its bounds.
        this.FindSubObject<UISprite>(mKillerIcon).spriteName = GameDefines.ProfessionHeadIcon[myInfo.KillerCareer, myInfo.KillerSex];
        this.FindSubObject<UILabel>(mKillerLv).text = myInfo.KillerLv + @"";
        this.FindSubObject<UILabel>(mKillerName).text = myInfo.KillerName;
    }

    void RefreshReward()
    {
        if (showType == 1)
        {
            // The item is looked up once and cached; later calls reuse it and return early.
            if (myReward != null)
            {
                this.FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(myReward);
                this.FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(myReward.quality);
                this.FindSubObject<UILabel>(mRewardCount).text = 1 + @"";
                return;
            }

            DropWorldBoss reward = Config.GetDropWorldBoss(myInfo.BossId);
            if (reward != null)
            {
                int itemId = 0;
                // Ranks 1 to 10 use resultUIPerson[0] and anything higher uses [1], so rank 7
                // gives entry 0 and rank 11 gives entry 1.
                if (myInfo.Rank <= 10)
                {
                    itemId = reward.resultUIPerson[0];
                }
                else
                {
                    itemId = reward.resultUIPerson[1];
                }
                Item temp = Config.GetItem(itemId);
                if (temp != null)
                {
                    this.FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(temp);
                    this.FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(temp.quality);
                    // The reward cell always shows a count of 1.
                    this.FindSubObject<UILabel>(mRewardCount).text = 1 + @"";
                    myReward = temp;
                }
            }
        }
        else if (showType == 2)
        {
            if (gangReward != null)
            {
                this.FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(gangReward);
                this.FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(gangReward.quality);
                this.FindSubObject<UILabel>(mRewardCount).text = 1 + @"";
                return;
            }

            // The gang rank stays at 100 when the player's gang name is not in the list, which
            // falls into the rank > 3 case.
            int rank = 100;
            for (int i = 0; i < myInfo.gangListCount; i++)
            {
                if (myInfo.gangListList[i].Name == PersonControl.Instance.gangName)
                {
                    rank = myInfo.gangListList[i].Rank;
                    break;
                }
            }

            DropWorldBoss reward = Config.GetDropWorldBoss(myInfo.BossId);
            if (reward != null)
            {
                Item temp = null;
                // Ranks 1 to 3 map to gang drop entries 0 to 2 and everything else to entry 3, so
                // rank 2 reads entry 1 and rank 100 reads entry 3.
                if (rank > 3)
                { 
                    temp = Config.GetItem(reward.GetGangDropId()[3]);
                    if (temp != null)
                    {
                        this.FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(temp);
                        this.FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(temp.quality);
                        this.FindSubObject<UILabel>(mRewardCount).text =1 + @"";
                        gangReward = temp;
                    }
                }
                else 
                {
                    temp = Config.GetItem(reward.GetGangDropId()[rank-1]);
                    if (temp != null)
                    {
                        this.FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(temp);
                        this.FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(temp.quality);
                        this.FindSubObject<UILabel>(mRewardCount).text =1 + @"";
                        gangReward = temp;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 奖励item点击事件
    /// </summary>
    /// <param name="btn"></param>
    void OnRewardClick(GameObject btn)
    {
        // Builds a one-item stack from the active view's cached reward for the tips popup. It does
        // nothing until that view's reward has been loaded.
        if (showType == 1 && myReward != null)
        {
            ItemData itemData = new ItemData();
            itemData.templateId = myReward.id;
            itemData.stackCount = 1;
            Singleton<BagTipsManager>.Instance.OnItemTipsShow(itemData, 1);
        }
        else if (showType == 2 && gangReward != null)
        {
            ItemData itemData = new ItemData();
            itemData.templateId = gangReward.id;
            itemData.stackCount = 1;
            Singleton<BagTipsManager>.Instance.OnItemTipsShow(itemData, 1);
        }
    }

    void OnBtnCloseClick(GameObject btn)
    {
        // Unloading also turns the other UI back on through the UnLoad override.
        UnLoad(Panels.WorldBossResultPanel);
    }

    void Refresh()
    {
        // In the personal view, titles[4] is reactivated because the gang view hides it, and every
        // label takes five-column text and positions. In the gang view, four columns are written,
        // then the fifth label is hidden and the loop stops.
        if (showType == 1)
        {
            for (int i = 0; i < titles.Count; i++)
            {
                if (i == 4)
                {
                    NGUITools.SetActive(titles[i].gameObject, true);
                }
                titles[i].text = personTitles[i];
                titles[i].transform.localPosition = personPos[i];
            }

        }
        else if (showType == 2)
        {
            for (int i = 0; i < titles.Count; i++)
            {
                if (i == 4)
                {
                    NGUITools.SetActive(titles[i].gameObject, false);
                    break;
                }
                titles[i].text = gangTitles[i];
                titles[i].transform.localPosition = gangPos[i];
            }
        }
        PageRefresh();
    }

    void PageRefresh()
    {
        // index walks the four row widgets while i walks the list entries for the current page.
        int index = 0;
        if (showType == 1)
        {
            // Page 3 covers list indices 8 to 11. With 9 players, row 0 shows player 8 and rows 1
            // to 3 receive null.
            int start = (curPage - 1) * 4;
            for (int i = start; i < start + 4; i++)
            {
                if (i >= myInfo.playerListCount)
                {
                    items[index].SetpersonInfo(null);
                    index++;
                }
                else
                {
                    items[index].SetpersonInfo(myInfo.playerListList[i]);
                    index++;
                }
            }
        }
        else if (showType == 2)
        {
            int start = (curPage - 1) * 4;
            for (int i = start; i < start + 4; i++)
            {
                if (i >= myInfo.gangListCount)
                {
                    items[index].SetGangInfo(null);
                    index++;
                }
                else
                {
                    items[index].SetGangInfo(myInfo.gangListList[i]);
                    index++;
                }
            }
        }
    }
}
