/*
 * Shows the result of a wild boss fight as either a fail view or a success view. Init binds both
 * subtrees, collects the title labels and the grid's row components (calling each row's Init), and
 * wires the close, page and reward clicks. setInfo stores the server result, fills my rank, damage
 * and the killer name, and computes the page count at four rows per page. It then shows the fail
 * view for Result 0, or for Result 1 the success view with its reward and first page. The page
 * buttons keep curPage within 1..playerInfoPage before PageRefresh redraws the four visible rows
 * from myInfo.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WildBossResultPanel : PanelBase
{
    /// <summary>
    /// mFail and mSuccess are the roots of the two alternate subtrees; every other path below is
    /// built under one of them.
    /// </summary>
    private const string mFail = "Fail";
    private const string mBtnClose = mFail + "/Other/CloseBtn";
    private const string mFailDamage = mFail + "/Info/Damage";
    private const string mSorry = mFail + "/Sorry";

    private const string mSuccess = "Success";
    private const string mTitle = mSuccess + "/RankPart/4_ShowListPart/TitleLabels";
    private const string mItems = mSuccess + "/RankPart/4_ShowListPart/1_ScrollView/1_Grid";
    private const string mPageLeft = mSuccess + "/RankPart/5_PageButtons/Left";
    private const string mPageRight = mSuccess + "/RankPart/5_PageButtons/Right";
    private const string mPageLabel = mSuccess + "/RankPart/5_PageButtons/PageLabel";
    private const string mBtnClose1 = mSuccess + "/0_CloseBtn";
    private const string mMyRank = mSuccess + "/RankPart/3_MyInfo/1_Rank";
    private const string mMyDamage = mSuccess + "/RankPart/3_MyInfo/2_Score";
    private const string mKillerIcon = mSuccess + "/RankPart/2_MVPPart/1_Icon";
    private const string mKillerLv = mSuccess + "/RankPart/2_MVPPart/4_Level";
    private const string mKillerName = mSuccess + "/RankPart/2_MVPPart/2_Name";

    private const string mRewardIcon = mSuccess + "/RankPart/Reward/BagCell/Icon";
    private const string mRewardQulity = mSuccess + "/RankPart/Reward/BagCell/Quality";
    private const string mRewardCount = mSuccess + "/RankPart/Reward/BagCell/CountLabel";
    private const string mReward = mSuccess + "/RankPart/Reward/BagCell";

    /// <summary>
    /// One label per child of the title row, in child order.
    /// </summary>
    private List<UILabel> titles = new List<UILabel>();

    /// <summary>
    /// Row components taken from the grid's children; PageRefresh indexes slots 0..3, so the grid
    /// needs at least four children.
    /// </summary>
    private List<WildBossGangResult> items = new List<WildBossGangResult>();

    private ItemData item;

    private Transform failTrans;

    private UILabel myFailDamage;
    private UILabel sorry;

    private Transform successtrans;


    private Vector3[] gangPos = new Vector3[] 
        { new Vector3(-294.7f,12,0), new Vector3(-161f,12,0), new Vector3(31.2f,12,0), new Vector3(219.5f,12,0) };

    private Vector3[] personPos = new Vector3[] 
        { new Vector3(-294.7f,12,0), new Vector3(-180.4f,12,0), new Vector3(-26f,12,0), new Vector3(110.3f,12,0), new Vector3(237.4f,12,0) };

    /// <summary>
    /// Total pages, set by setInfo to ceil(playerListCount / 4): 9 players give 3 pages, 0 players
    /// give 0.
    /// </summary>
    private int playerInfoPage = 1;
    /// <summary>
    /// One-based page on screen; its first list index is (curPage - 1) * 4.
    /// </summary>
    private int curPage = 1;

    private UILabel pageLabel;
    private UILabel myDamage;
    private UILabel myRange;
    private GCWildBossResultRet myInfo;

    /// <summary>
    /// Reward item cached by RefreshReward and read by OnRewardClick for the item tip.
    /// </summary>
    private Item myReward;
    private Item gangReward;

    public override void Init()
    {
        base.Init();


        //-----------------------失败界面-------------------------------------------
        failTrans = AddSubObject<Transform>(mFail);
        myFailDamage = AddSubObject<UILabel>(mFailDamage);


        UIButton btnClose = AddSubObject<UIButton>(mBtnClose);

        sorry = AddSubObject<UILabel>(mSorry);
        sorry.text = Config.GetDictionary(7209)._CN;

        UIEventListener.Get(btnClose.gameObject).onClick += OnBtnCloseClick;
        //-----------------------失败界面end---------------------------------------

        //-----------------------Root界面-------------------------------------------
        successtrans = AddSubObject<Transform>(mSuccess);

        Transform TitleObj = AddSubObject<Transform>(mTitle);
        for (int i = 0; i < TitleObj.childCount; i++)
        {
            titles.Add(TitleObj.GetChild(i).GetComponent<UILabel>());
        }

        Transform itemsObj = AddSubObject<Transform>(mItems);
        for (int i = 0; i < itemsObj.childCount; i++)
        {
            // Each grid child must carry a WildBossGangResult, and its Init has to run here
            // because the row binds its labels only then.
            WildBossGangResult bagCell = itemsObj.GetChild(i).GetComponent<WildBossGangResult>();
            bagCell.Init();

            items.Add(bagCell);
        }

        myDamage = AddSubObject<UILabel>(mMyDamage);
        myRange = AddSubObject<UILabel>(mMyRank);
        pageLabel = AddSubObject<UILabel>(mPageLabel);

        Transform btnLeft = AddSubObject<Transform>(mPageLeft);
        Transform btnRight = AddSubObject<Transform>(mPageRight);

        UIEventListener.Get(btnLeft.gameObject).onClick += OnBtnLeftClick;
        UIEventListener.Get(btnRight.gameObject).onClick += OnBtnRightClick;

        UIButton btnClose1 = AddSubObject<UIButton>(mBtnClose1);
        UIEventListener.Get(btnClose1.gameObject).onClick += OnBtnCloseClick;

        // The killer and reward widgets are not kept in fields; later code reaches them with
        // FindSubObject on the same paths.
        AddSubObject<UISprite>(mKillerIcon);
        AddSubObject<UILabel>(mKillerLv);
        AddSubObject<UILabel>(mKillerName);


        AddSubObject<UITexture>(mRewardIcon);
        AddSubObject<UISprite>(mRewardQulity);
        AddSubObject<UILabel>(mRewardCount);

        Transform reward = AddSubObject<Transform>(mReward);
        UIEventListener.Get(reward.gameObject).onClick += OnRewardClick;





        //-----------------------Root界面end------------------------------------
    }
    void Awake()
    {
        string name1 = Config.GetDictionary(3094)._CN;
        string name2 = Config.GetDictionary(3095)._CN;
        string name3 = Config.GetDictionary(3098)._CN;
    }

    public override void Show(bool active)
    {
        // Other UI is switched off before showing; UnLoad switches it back on, so showing and
        // unloading must pair up.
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

    void OnBtnLeftClick(GameObject btn)
    {
        // On page 1 the click does nothing.
        if (curPage > 1)
        {
            curPage--;

            pageLabel.text = curPage + "/" + playerInfoPage;

            PageRefresh();
        }
    }

    void OnBtnRightClick(GameObject btn)
    {
        // Also clamps curPage when the result has no players (0 pages).
        if (curPage >= playerInfoPage)
        {
            curPage = playerInfoPage;

            // Past the last page a red floating tip appears and the rows are not redrawn.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7817)._CN, Color.red, 0f);

            return;
        }

        curPage++;

        pageLabel.text = curPage + "/" + playerInfoPage;

        PageRefresh();
    }

    void InitToggles()
    {
        Queue<Vector3> posQueue = new Queue<Vector3>();
    }

    public void setInfo(GCWildBossResultRet info)
    {
        if (info == null)
        {
            return;
        }

        // myInfo must be stored first, because SetMyAndKillerInfo, RefreshReward and PageRefresh
        // all read it.
        myInfo = info;

        SetMyAndKillerInfo();

        // Dividing by 4f keeps the fraction so CeilToInt rounds up: 5 players give 1.25, so 2
        // pages.
        playerInfoPage = Mathf.CeilToInt(myInfo.playerListCount / 4f);
        curPage = 1;
        pageLabel.text = curPage + "/" + playerInfoPage;

        // Only 0 and 1 switch views; for any other Result both subtrees stay as they were, though
        // labels and page count are already updated.
        if (info.Result == 0)
        {
            NGUITools.SetActive(failTrans.gameObject, true);
            NGUITools.SetActive(successtrans.gameObject, false);

            myFailDamage.text = info.Damage + String.Empty;
        }
        else if (info.Result == 1)
        {
            NGUITools.SetActive(failTrans.gameObject, false);
            NGUITools.SetActive(successtrans.gameObject, true);

            InitToggles();

            // The reward and the first page are drawn only in the success view.
            RefreshReward();
            PageRefresh();
        }

    }

    void SetMyAndKillerInfo()
    {
        myRange.text = myInfo.Rank + String.Empty;
        myDamage.text = myInfo.Damage + String.Empty;

        FindSubObject<UILabel>(mKillerName).text = myInfo.KillerName;
    }

    void RefreshReward()
    {
        // Once myReward is set, later calls reuse it without a new table lookup.
        if (myReward != null)
        {
            FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(myReward);
            FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(myReward.quality);

            FindSubObject<UILabel>(mRewardCount).text = 1 + String.Empty;
        }
        else
        {
            DropWorldBoss boss = Config.GetDropWorldBoss(myInfo.BossId);
            if (boss != null)
            {
                int itemId = 0;
                // Rank 10 or better takes the first resultUIPerson entry and any other rank the
                // second; rank 10 gives index 0, rank 11 index 1.
                if (myInfo.Rank <= 10)
                {
                    itemId = boss.resultUIPerson[0];
                }
                else
                {
                    itemId = boss.resultUIPerson[1];
                }

                // With no config entry for the id, the widgets keep their old content and myReward
                // stays null, so the next call looks it up again.
                Item item = Config.GetItem(itemId);
                if (item != null)
                {
                    FindSubObject<UITexture>(mRewardIcon).mainTexture = ItemHelper.GetIconTexture(item);
                    FindSubObject<UISprite>(mRewardQulity).color = UIUtility.GetQualityColor(item.quality);

                    FindSubObject<UILabel>(mRewardCount).text = 1 + String.Empty;

                    myReward = item;
                }
            }
        }
    }

    void OnRewardClick(GameObject btn)
    {
        if (myReward != null)
        {
            // The tip uses a new ItemData with a stack of one, matching the count label.
            ItemData i = new ItemData();
            i.templateId = myReward.id;
            i.stackCount = 1;

            BagTipsManager.Instance.OnItemTipsShow(i, 1);
        }
    }

    void OnBtnCloseClick(GameObject btn)
    {
        // Closing goes through UnLoad so that SwitchUI(true) runs.
        UnLoad(Panels.WildBossResultPanel);
    }

    void Refresh()
    {
        PageRefresh();
    }

    void PageRefresh()
    {
        int offset = 0;
        // Page 2 covers list indices 4..7; slots past playerListCount are blanked with null.
        int begin = (curPage - 1) * 4;
        // i walks the player list while offset is the on-screen slot 0..3.
        for (int i = begin; i < begin + 4; i++)
        {
            if (i >= myInfo.playerListCount)
            {
                items[offset].SetpersonInfo(null);
                offset++;
            }
            else
            {
                items[offset].SetpersonInfo(myInfo.playerListList[i]);
                offset++;
            }
        }
    }
}
