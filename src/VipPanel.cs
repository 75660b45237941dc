/*
 * Drives a VIP panel with two modes that a single toggle switches between. Charge mode shows goods
 * buttons and an ingot count; privilege mode shows one button per VIP level, that level's
 * privilege text and up to six reward cells. Init binds every child widget by path, asks the
 * charge and VIP managers for their data and builds the level buttons. A clicked level stores
 * curSelectVipLevel, which is 1-based and indexes VipManager.Instance.RewardStutasList at level
 * minus one. While the panel is enabled, player-data change events redraw the experience bar,
 * reward markers, button states and tips.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shared;
using selnero.message;


public class VipPanel : PanelBase
{
    /// <summary>
    /// Divisor in the remaining-charge calculation of RefreshCurrentVipInfos, so it must never be
    /// zero.
    /// </summary>
    public const int VIP_EXP_PER_RMB = 1; //			1人民币对应的VIP经验

    const string titleNamePath = "0_Bg/Title";
    const string closeBtnPath = "0_CloseBtn";
    //头部：
    const string currentVipLevelSpritePath = "1_TopPart/1_VipLevelSprite";
    const string expProcessBarPath = "1_TopPart/2_ProgressBar";
    const string expProcessBarLabelPath = "1_TopPart/2_ProgressBar/NumberLabel";
    const string chargeBtnPath = "1_TopPart/3_ChargeBtn";
    const string chargeBtnLabelPath = "1_TopPart/3_ChargeBtn/Label";
    const string chargeTipLabelPath = "1_TopPart/4_ChargeTipLabel";

    private UIButton closeBtn;
    private UISprite title;
    private UISprite currentVipLevelSprite;
    private UISlider expProcessBar;
    private UILabel expProcessBarLabel;
    private UILabel chargeTipLabel;
    private UIGrid vipItemsGrid;
    private UIGrid chargeBtnGrid;
    private UILabel privilegeTitle;
    private UILabel privilegeContentTextList;
    private UIButton receiveRewardBtn;
    private UIToggle btnToggle; 
    private UILabel toggleLabel;

    //左边
    const string leftTransPath = "2_LeftItemsPart";
    const string chargePartPath = "4_ChargePart";
    const string privilegeInfoPartPath = "3_PrivilegeInfoPart";

    const string chargeBtnGridPath = "4_ChargePart/ScrollView/ChargeInfo";
    const string scrollViewPanelPath = "2_LeftItemsPart/ScrollView";
    const string vipItemsGridPath = "2_LeftItemsPart/ScrollView/ScrollGrid";

    const string privilegeTitlePath = "3_PrivilegeInfoPart/1_VipLevelLabel";
    const string privilegeContentViewPath = "3_PrivilegeInfoPart/2_PrivilegeScrollView";
    const string privilegeContentTextListPath = "3_PrivilegeInfoPart/2_PrivilegeScrollView/1_PrivilegeLabel";

    const string vipItemRewardPath = "3_PrivilegeInfoPart/3_RewardPart/2_Items/";
    const string receiveRewardBtnPath = "3_PrivilegeInfoPart/3_RewardPart/3_ReceiveBtn";


    private UIScrollView scrollViewPanel;
    private UIScrollView privilegeContentView;  //   勇者特权

    private Transform leftTrans;
    private Transform privilegeInfoPart;
    private Transform chargePart;

    /// <summary>
    /// cellItemsList and hadReceivedObjList run in parallel: entry i of each belongs to reward slot
    /// i+1.
    /// </summary>
    private List<BagCell> cellItemsList = new List<BagCell>();
    private List<GameObject> hadReceivedObjList = new List<GameObject>();
    /// <summary>
    /// Index 0 is the privilege-mode title sprite and index 1 the charge-mode one, picked in
    /// OnBtnToggleValueChange.
    /// </summary>
    private string[] titleName = new string[]{"vipUI03_zi_02","chongzhiUI04_zi_02"};

    const string receiveIngotBtnPath = "4_ChargePart/Btn/BtnShouZhang";
    const string chargeIngotCountPath = "4_ChargePart/MyInfo/Count";
    const string mChargeBtnPrefabPath = "UI/Main/Charge/ChargeBtn";
    const string mChargeBtnTipsPath = "3_PrivilegeInfoPart/3_RewardPart/3_ReceiveBtn/Tips";

    private UILabel ingotCountLabel;
    private Transform btnTips;
	
    GameObject ChargeBtnPrefab;

    private List<VipButtonItem> items = new List<VipButtonItem>();
    private UIToggle firstToggleItem;

	public override void Init()
	{
        // Only UnityException is caught and logged; other exceptions thrown while binding
        // propagate out of Init.
        try
        {
            //默认当前选中的VIP等级为1级
            curSelectVipLevel = 1;

            base.Init();
            title = AddSubObject<UISprite>(titleNamePath);

            ChargeBtnPrefab = Resources.Load(mChargeBtnPrefabPath) as GameObject;

            //关闭按钮
            closeBtn = AddSubObject<UIButton>(closeBtnPath);
            EventDelegate.Add(closeBtn.onClick, OnCloseBtnClick);


            leftTrans = AddSubObject<Transform>(leftTransPath);
            privilegeInfoPart = AddSubObject<Transform>(privilegeInfoPartPath);
            chargePart = AddSubObject<Transform>(chargePartPath);

            //充值VIP
            currentVipLevelSprite = AddSubObject<UISprite>(currentVipLevelSpritePath);
            expProcessBar = AddSubObject<UISlider>(expProcessBarPath);
            expProcessBarLabel = AddSubObject<UILabel>(expProcessBarLabelPath);

            btnToggle = AddSubObject<UIToggle>(chargeBtnPath);
            EventDelegate.Add(btnToggle.onChange, OnBtnToggleValueChange);

            // Reads the inspector-assigned poss array, so that array must hold at least three
            // entries before Init runs.
            InitPoss();

            toggleLabel = AddSubObject<UILabel>(chargeBtnLabelPath);
            chargeTipLabel = AddSubObject<UILabel>(chargeTipLabelPath);
            ingotCountLabel = AddSubObject<UILabel>(chargeIngotCountPath);
            vipItemsGrid = AddSubObject<UIGrid>(vipItemsGridPath);
            chargeBtnGrid = AddSubObject<UIGrid>(chargeBtnGridPath);

            privilegeTitle = AddSubObject<UILabel>(privilegeTitlePath); 
            privilegeContentTextList = AddSubObject<UILabel>(privilegeContentTextListPath);
            privilegeContentView = AddSubObject<UIScrollView>(privilegeContentViewPath); 
            scrollViewPanel =  AddSubObject<UIScrollView>(scrollViewPanelPath);

            btnTips = AddSubObject<Transform>(mChargeBtnTipsPath);

            BagCell tmpCell = null;
            // Binds reward slots 1 to 6 by path suffix, each with a HadReceived child marker, so
            // the panel never shows more than six rewards.
            for (int i = 1; i <= 6; i++)
            {
                tmpCell = AddSubObject<BagCell>(vipItemRewardPath + i);
                tmpCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                // Starts each cell empty; OnOneVipButtonClick fills the cells later.
                tmpCell.InitCell(0);
                cellItemsList.Add(tmpCell);
                hadReceivedObjList.Add(AddSubObject<Transform>(vipItemRewardPath + i + "/HadReceived").gameObject);
            }
            receiveRewardBtn = AddSubObject<UIButton>(receiveRewardBtnPath);
            EventDelegate.Add(receiveRewardBtn.onClick, OnReceiveRewardItemClick);

            //获取按钮章
            UIButton receiveIngotBtn = AddSubObject<UIButton>(receiveIngotBtnPath);
            EventDelegate.Add(receiveIngotBtn.onClick, OnReceiveMyIngotClick);

            //充值列表
            ChargeDataModel.Instance.AskChargeItemList();
            VipManager.Instance.GetVipRewardInfo();

            //脚本控件赋值结束
            InitVipButtons();

            // Runs last, after every field that OnBtnToggleValueChange and the level buttons use
            // has been assigned.
            NGUITools.SetActive(btnToggle.gameObject, false);
            NGUITools.SetActive(btnToggle.gameObject, true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.LogCS);
        }
	}
    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="enable">If set to <c>true</c> enable.</param>
    public override void Show(bool enable)
    {
        base.Show(enable);
        ShowTweenScale(false);
        UIUtility.SwitchUI(false);
    }
    /// <summary>
    /// The subscription is paired with OnDisable, so redraws happen only while the panel is active
    /// and no handler stays attached afterwards.
    /// </summary>
    private void OnEnable()
    {
        AttrUtility.OnMainPlayerDataChanged += this.RefreshCurrentVipInfos;
    }
    private void Start()
    {
    }
    private void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= this.RefreshCurrentVipInfos;
    }
	void InitVipButtons()
	{
        // Creates one button per level from 1 to VipManager.MAX_VIP_LEVEL under the scroll grid,
        // each told its level and this panel.
        GameObject tmpVipButtonItemObj = Resources.Load("UI/Main/Vip/VipButtonItem") as GameObject;
        GameObject spawnedItem = null;
        firstToggleItem = null;
        for (int i = 1; i <= VipManager.MAX_VIP_LEVEL; i++)
        {
            spawnedItem = NGUITools.AddChild(vipItemsGrid.gameObject, tmpVipButtonItemObj);
            VipButtonItem vipItem = spawnedItem.GetComponent<VipButtonItem>();
            vipItem.Init();
            vipItem.SetVipLevel(this, i);	//vip登记从1级开始
            // Preselects the player's current level, or level 1 when the player has no VIP level
            // yet (level 0).
            if (i == PersonControl.Instance.VipLevel || PersonControl.Instance.VipLevel == 0 && i == 1)
            {
                firstToggleItem = spawnedItem.GetComponent<UIToggle>();
            }
            items.Add(vipItem);
        }
        // After the grid lays out, OnVipRepositionFinished scrolls the preselected button into
        // view.
        vipItemsGrid.repositionNow = true;
        vipItemsGrid.onReposition = OnVipRepositionFinished;

		//先选中当前vip
        firstToggleItem.value = true;

        ingotCountLabel.text = Utility.GetShortenNum(ItemHelper.GetItemCount(100002, true));
    }

    public void RefreshItemsStatus()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].RefreshStatus();
        }
    }

    /// <summary>
    /// Shows the receive button's tip marker only when the selected level's reward status is 1,
    /// meaning claimable. Empty or missing status data leaves the marker as it is.
    /// </summary>
    public void RefreshBtnTips()
    {
        if (VipManager.Instance.RewardStutasList == null || VipManager.Instance.RewardStutasList.Count == 0)
        {
            return;
        }
        NGUITools.SetActive(btnTips.gameObject, VipManager.Instance.RewardStutasList[curSelectVipLevel - 1] == 1);
    }

    void OnVipRepositionFinished()
    {
        // The button's bounds are measured relative to the grid. Moving the scroll view by minus
        // the vertical center brings that button to the grid origin, and RestrictWithinBounds then
        // clamps any overscroll.
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(vipItemsGrid.transform, firstToggleItem.transform);
        scrollViewPanel.MoveRelative(new Vector3(0, -b.center.y, 0));
        scrollViewPanel.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Appends one button per goods entry and skips null entries and those whose Goodssort is zero
    /// or less. Children already in the grid are not removed here.
    /// </summary>
    public void InitChargeItems()
    {
        for (int i = 0; i < ChargeDataModel.Instance.goodsList.Count; i++)
        {
            Msg_GoodsInfo msg = ChargeDataModel.Instance.goodsList[i];
            if (msg == null || msg.Goodssort <= 0)
            {
                continue;
            }
            GameObject spawnedItem = NGUITools.AddChild(chargeBtnGrid.gameObject, ChargeBtnPrefab);
            if (spawnedItem != null)
            {
                GoodsItem goodsItem = spawnedItem.GetComponent<GoodsItem>();
                if (goodsItem != null)
                {
                    goodsItem.Init();
                    // 存储goodsSort
                    goodsItem.name = msg.Goodssort + "";
                    goodsItem.SetGoodsInfo(ChargeDataModel.Instance.goodsList[i]);
                }
            }
        }
        chargeBtnGrid.repositionNow = true;
        chargeBtnGrid.Reposition();
    }

    /// <summary>
    /// Level 0 uses the "sVIP" sprite prefix and every other level uses "lVIP", so level 3 becomes
    /// "lVIP3".
    /// </summary>
    public void RefreshCurrentVipInfos()
	{
		//当前VIP等级图片
		if(PersonControl.Instance.VipLevel == 0)
		{
			currentVipLevelSprite.spriteName = "sVIP"+PersonControl.Instance.VipLevel;
		}
		else
		{
			currentVipLevelSprite.spriteName ="lVIP"+PersonControl.Instance.VipLevel;
		}

        // Config rows are looked up at level plus one, so the current level's row is VipLevel+1
        // and the next level's row is VipLevel+2.
        VipConfig curVipConfig = Config.GetVipConfig(PersonControl.Instance.VipLevel + 1);
        VipConfig nextVipConfig = Config.GetVipConfig(PersonControl.Instance.VipLevel + 2);

        if (nextVipConfig != null)
        {
        //升到下一个VIP需要的经验
            expProcessBar.value = (float)PersonControl.Instance.VipExp / nextVipConfig.totalExp;
            expProcessBarLabel.text = PersonControl.Instance.VipExp + "/" + nextVipConfig.totalExp;
            // A ceiling division: with 185 experience missing and a rate of 10, 185/10 = 18 and
            // the remainder 5 makes it 19. At the current rate of 1 the remainder is always 0.
            int time = (nextVipConfig.totalExp - PersonControl.Instance.VipExp) / VIP_EXP_PER_RMB;
            time = (nextVipConfig.totalExp - PersonControl.Instance.VipExp) % VIP_EXP_PER_RMB > 0 ? time + 1 : time;
            // Levels above 10 are shown as a separate tier numbered from 1, so level 12 is
            // displayed as tier 2 through the hard-coded format string.
            if (nextVipConfig.vipLevel > 10)
            {
                chargeTipLabel.text = string.Format("再充值{0}元，即可升级为至尊VIP{1}", time, nextVipConfig.vipLevel - 10);
            }
            else
            {
                chargeTipLabel.text = string.Format(Config.GetDictionary(5004)._CN, time, nextVipConfig.vipLevel);
            }
        }
        else
        {
            // No next row means the top level has been reached, so the bar is full and shows the
            // current row's total on both sides.
            expProcessBar.value = 1;
            expProcessBarLabel.text = curVipConfig.totalExp + "/" + curVipConfig.totalExp;
            chargeTipLabel.text = string.Empty;
        }

        RefreshRewardItemStatus();
        RefreshItemsStatus();
        RefreshBtnTips();

        ingotCountLabel.text = Utility.GetShortenNum(ItemHelper.GetItemCount(100002, true));
	}

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    /// <summary>
    /// The selected VIP level, 1-based, shared by the reward, tip and receive handlers as an index
    /// at level minus one.
    /// </summary>
    int curSelectVipLevel
    {
        set;
        get;
    }
	/// <summary>
	/// Splits the level's describe text on ';' and prefixes each piece with the marker token.
	/// Pieces are joined by newlines with no trailing one, so "a;b" becomes
	/// "[bugmark]a\n[bugmark]b".
	/// </summary>
	public void OnOneVipButtonClick(int vipLevel)
	{
        curSelectVipLevel = vipLevel;

		VipConfig c = Config.GetVipConfig(vipLevel+1); 
        string[] infos = c.describe.Split(new char[]{';'});
        string allInfos = string.Empty;
        for (int i = 0; i < infos.Length; i++)
        {
            if (infos.Length - 1 == i)
            {
                allInfos += "[bugmark]" + infos[i];
            }
            else
            {
                allInfos += "[bugmark]" + infos[i] + "\n";
            }
        }
        privilegeContentTextList.text = allInfos;
        privilegeContentTextList.ResizeCollider();
        // Delayed rather than called directly, so the scroll reset runs after the label's new text
        // and collider size are in place.
        Invoke("ResetViewPanel", 0.01f);

        int[] rewardItems = VipManager.Instance.GetVipRewardItemIDArray(c, PersonControl.Instance.careerId);
        int[] rewardNums = VipManager.Instance.GetVipRewardNumArray(c, PersonControl.Instance.careerId);

        // Only leading positive entries count, and the shorter of the two lists wins. Items
        // [5,7,0,9] with counts [1,2,3,0] give 2 and 3, so two cells are shown.
        int rewardCount = Mathf.Min(GetArrayValidCount(rewardItems), GetArrayValidCount(rewardNums));

        for (int i = 0; i < cellItemsList.Count; i++ )
        {
            cellItemsList[i].SetDefaultValue();
            cellItemsList[i].SetDefaultState();
            // Every cell is cleared first, and cells past rewardCount are hidden so no reward from
            // a previously selected level stays visible.
            NGUITools.SetActive(cellItemsList[i].gameObject, i < rewardCount);
            if (i < rewardCount)
            {
                ItemData item = new ItemData();
                item.templateId = rewardItems[i];
                item.stackCount = rewardNums[i];
                cellItemsList[i].RefeshCell(item);
            }
        }

		RefreshRewardItemStatus();
    }

    void ResetViewPanel()
    {
        privilegeContentView.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// 刷新奖励物品的状态
    /// </summary>
    void RefreshRewardItemStatus()
    {
        // Does nothing until reward data exists. After that, all six HadReceived markers show
        // together when the selected level's status is 2, meaning already received.
        if(VipManager.Instance.RewardStutasList == null || VipManager.Instance.RewardStutasList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < hadReceivedObjList.Count; i++)
        {
            NGUITools.SetActive(hadReceivedObjList[i], VipManager.Instance.RewardStutasList[curSelectVipLevel - 1] == 2);
        }
        RefreshBtnTips();
    }

    /// <summary>
    /// Counts entries from the start until the first value of zero or less. An empty array gives 0
    /// and [3,4,0,5] gives 2.
    /// </summary>
    int GetArrayValidCount(int[] array)
    {
        int count = 0;
        for (int i = 0; i < array.Length;i++ )
        {
            if(array[i] > 0)
            {
                count++;
            }
            else
            {
                break;
            }
        }
        return count;
    }

    void OnCloseBtnClick()
    {
                UnLoad(Panels.VipPanel);
    }


    /// <summary>
    /// Assigned in the inspector. InitPoss sets a before and after position on each of the first
    /// three entries.
    /// </summary>
    public PosControl[] poss;

    void InitPoss()//            设置各按钮的移动范围
    {
        poss[0].GetComponent<PosControl>().before = new Vector3(539.1f, 254.6f, 0);
        poss[0].GetComponent<PosControl>().after = new Vector3(485.2f, 218f, 0);

        poss[1].GetComponent<PosControl>().before = new Vector3(-122.4f, 71.82f, 0);
        poss[1].GetComponent<PosControl>().after = new Vector3(-23.43f, -10.3f, 0);
        
        poss[2].GetComponent<PosControl>().before = new Vector3(447.1f, 239.79f, -4f);
        poss[2].GetComponent<PosControl>().after = new Vector3(999, 228.3f, -4f);
    }

    /// <summary>
    /// Sends all three PosControl objects to their stored after positions through setPosAfter.
    /// </summary>
    void setPossBefore()
    {
        poss[0].GetComponent<PosControl>().setPosAfter();
        poss[1].GetComponent<PosControl>().setPosAfter();
        poss[2].GetComponent<PosControl>().setPosAfter();
    }

    /// <summary>
    /// Sends all three PosControl objects to their stored before positions through setPosBefore.
    /// </summary>
    void setPossAfter()
    {
        poss[0].GetComponent<PosControl>().setPosBefore();
        poss[1].GetComponent<PosControl>().setPosBefore();
        poss[2].GetComponent<PosControl>().setPosBefore();
    }

    /// <summary>
    /// Toggle on switches to charge mode. Toggle off switches to privilege mode, then re-clicks the
    /// preselected level button so the privilege text and rewards are filled for it.
    /// </summary>
    void OnBtnToggleValueChange()
    {
        if (btnToggle.value)
        {
            title.spriteName = titleName[1];
            toggleLabel.text = Config.GetDictionary(5005)._CN;

            setPossAfter();

            ChangeUI(vipType.charge);
        }
        else
        {
            title.spriteName = titleName[0];
            toggleLabel.text = Config.GetDictionary(5006)._CN;
            setPossBefore();

            ChangeUI(vipType.privilege);
            StartCoroutine(waitClick());
        }
    }
    /// <summary>
    /// Waits until the end of the frame so the privilege part, just activated by ChangeUI, is live
    /// before the click runs.
    /// </summary>
    IEnumerator waitClick()
    {
        yield return new WaitForEndOfFrame();
        firstToggleItem.OnClick();
    }
    /// <summary>
    /// Status 0 and status 2 each show a red floating tip. Any other status sends a claim request
    /// for the selected level.
    /// </summary>
    void OnReceiveRewardItemClick()
    {
        if (VipManager.Instance.RewardStutasList[curSelectVipLevel - 1] == 0)
        {
            //目前不能领取
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302101)._CN, Color.red, 0f);
        }
        else if (VipManager.Instance.RewardStutasList[curSelectVipLevel - 1] == 2)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302102)._CN, Color.red, 0f);
        }
        else
        {
            VipManager.Instance.GetVipRewardByLevel(curSelectVipLevel);
        }
    }


    /// <summary>
    /// Asks ChargeDataModel to fetch the player's ingots.
    /// </summary>
    void OnReceiveMyIngotClick()
    {
        ChargeDataModel.Instance.AskMyIngot();
    }
    /// <summary>
    /// vip一开始的选项,0为投入界面 1为特权界面
    /// </summary>
    /// <param name="openType"></param>
    public void setOpenType(vipType openType)
    {
        switch (openType)
        {
            case vipType.charge:
                btnToggle.value = true;
                break;

            case vipType.privilege:
                btnToggle.value = false;
                break;
        }
    }
    /// <summary>
    /// 0为投入
    /// 1为特权
    /// </summary>
    /// <param name="openType"></param>
    void ChangeUI(vipType openType) 
    {
        // The two modes are mutually exclusive: charge shows only the charge part, and privilege
        // shows the left level list and the privilege info part.
        switch (openType)
        {
            case vipType.charge:
                NGUITools.SetActive(leftTrans.gameObject, false);
                NGUITools.SetActive(privilegeInfoPart.gameObject, false);
                NGUITools.SetActive(chargePart.gameObject, true);
                break;
            case vipType.privilege:
                NGUITools.SetActive(leftTrans.gameObject, true);
                NGUITools.SetActive(privilegeInfoPart.gameObject, true);
                NGUITools.SetActive(chargePart.gameObject, false);
                break;
        }

    }
}
