/*
 * Runs the gang window, which holds several sub-panels loaded from prefabs on first use and
 * switched by the static CurGangPanelType. Each On...BtnClick loads its sub-panel if its field is
 * still null, sets the type, and calls RefreshPanelShowStatus to activate the one matching loaded
 * sub-panel and hide the rest. Start opens the full gang list when the player's gangId is 0,
 * otherwise the player's own gang details. Closing goes through the UnLoad override. It returns to
 * the main UI unless OnlyUnLoadGangPanel set bUnloadOnly, and it clears GangManager's
 * OpenGangActivityPanel flag.
 */
using UnityEngine;
//----------------------------------------------
// Info:帮派界面
//----------------------------------------------
public class GangPanel : PanelBase
{
    /// <summary>
    /// Only some values have a sub-panel field here. Choosing Default or GangDailyMissionListPanel
    /// matches none of them, so every loaded sub-panel gets hidden.
    /// </summary>
    public enum GangPanelType:int
    {
        Default = 0,                        //默认
        MyGangPanel = 1,                    //帮派详情
        AllGanelPanel = 2,					//所有帮派
        GangDailyMissionListPanel = 3,      //每日任务
        GangWelfarePanel = 4,               //福利
		GangBuildingBookPanel = 5,			// 帮派建筑简介
		GangShopPanel = 6					// 帮派商店面板
    }
    /// <summary>
    /// Being static, the choice is shared across GangPanel instances and survives unloading until a
    /// button handler overwrites it.
    /// </summary>
    public static GangPanelType CurGangPanelType { get; set; }         //0默认,1我的信息,2全部帮派
	//----------------------------
	private const string MY_GANG_DETAIL_PREFAB_PATH = "UI/Main/Gang/MyGangDetailPanel";
    private const string ALL_GANG_LIST_PREFAB_PATH = "UI/Main/Gang/GangListPanel";
    private const string GANG_MISSION_PREFAB_PATH = "UI/Main/Gang/GangDailyMissionListPanel"; 
    private const string GANG_WELFARE_PREFAB_PATH = "UI/Main/Gang/GangWelfarePanel";
    private const string GANG_BUILDING_PREFAB_PATH = "UI/Main/Gang/GangBuildingPanel";
    private const string GANG_SHOP_PREFAB_PATH = "UI/Main/Gang/GangShopPanel";

    private const string backgroundTransPath = "0_TotalPart";
    private const string mBtnClose = "0_TotalPart/1_BackBtn";
    private const string gridCenterTransPath = "0_TotalPart/3_CenterRoot";

    private Transform backgroundTrans;
    private Transform gridCenterTrans;

    /// <summary>
    /// Only OnlyUnLoadGangPanel writes this, and nothing in this class sets it back to false.
    /// </summary>
    private bool bUnloadOnly = false;
    private MyGangDetailPanel myGangPanel;
    private GangListPanel allGangPanel;
    private GangWelfarePanel gangWelfarePanel;
    private GangBuildingPanel gangBuildingBookPanel;
	private GangShopPanel gangShopPanel;

	public override void Init()
	{
		try{
			//添加到缓冲池中
			base.Init();
			// add child object to UICachePool 
			backgroundTrans = this.AddSubObject<Transform>(backgroundTransPath);
			gridCenterTrans = this.AddSubObject<Transform>(gridCenterTransPath);
            
			var mBtnCloseObj = this.AddSubObject<UIButton>(mBtnClose);
			UIEventListener.Get(mBtnCloseObj.gameObject).onClick += this.OnCloseBtnClick;
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }
    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="enable"></param>
    public override void Show(bool enable)
    {
		try{
			base.Show(enable);
			//打开动画	
			base.ShowTweenScale(false);
			// The close paths pass other flag pairs: UnLoad uses (false, true) unless bUnloadOnly
			// is set, and UnLoadGangPanelToMainPanel uses (true, false).
			UIUtility.SwitchUI(false, false);
            
        }catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }
    /// <summary>
    /// 释放,关闭
    /// </summary>
    public override void UnLoad(string panelName)
    {
		try{
			// 设置缓冲池
			base.UnLoad(panelName);
			// 回到mainui
			if(!bUnloadOnly)
			{
				// Skipped when OnlyUnLoadGangPanel started the close.
				UIUtility.SwitchUI(false, true);
			}

            // Cleared on every UnLoad, including the only-unload path.
            GangManager.Instance.OpenGangActivityPanel = false;
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
    }

    public void UnLoadGangPanelToMainPanel(string panelName)
    {
        try
        {
            // Calls base.UnLoad directly, so the override's main-UI switch and the
            // OpenGangActivityPanel reset are both skipped.
            base.UnLoad(panelName);
            UIUtility.SwitchUI(true, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
	void Start()
	{
        try
        {
            //默认第一次进入帮派界面，若是无帮派，则显示全部帮派；否则显示我的帮派
            ShowMyGangOrAllGangPanel(PersonControl.Instance.gangId == 0);
            // Relies on a UIPlaySound component on this same GameObject.
            this.GetComponent<UIPlaySound>().Play();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    //仅仅是关闭帮派界面，但并不跳转到mainUI
    public void OnlyUnLoadGangPanel()
    {
        try
        {
            // Has to be set before OnCloseBtnClick so the UnLoad override sees it and skips the
            // switch to the main UI.
            bUnloadOnly = true;
            OnCloseBtnClick(null);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

     #region Public FIeld
     public Transform GetGridCenterRootTrans()
     {
         // Returns the 3_CenterRoot transform cached by Init.
         return gridCenterTrans;
     }
     #endregion
	#region Event_Listener
	//--------------------------------------------------------
	void OnCloseBtnClick(GameObject button)
	{
		try{
			// 关闭界面
			this.UnLoad(Panels.GangPanel);
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}
	#endregion
    //--------------------------------------------------------
    public GangListPanel getGangListPanel()
    {
        // These getters return null until the matching button handler has loaded the sub-panel.
        return allGangPanel;
    }
    public MyGangDetailPanel getMyGangDetailPanel()
    {
        return myGangPanel;
    }
	public GangShopPanel getGangShopPanel()
	{
		return gangShopPanel;
	}
    public GangWelfarePanel getGangWelfarePanel()
    {
        return gangWelfarePanel;
    }
    public GangBuildingPanel getGangBuildingBookPanel()
    {
        return gangBuildingBookPanel;
    }

    //--------------------------------------------------------
    public void RefreshPanelShowStatus()
    {
        try
        {
            // Sub-panels never loaded stay null and are skipped. After My Gang and then Shop, the
            // detail panel is hidden and the shop shown.
            if (myGangPanel != null)
                NGUITools.SetActive(myGangPanel.gameObject, CurGangPanelType == GangPanelType.MyGangPanel);
            if (allGangPanel != null)
                NGUITools.SetActive(allGangPanel.gameObject, CurGangPanelType == GangPanelType.AllGanelPanel);
            if (gangWelfarePanel != null)
                NGUITools.SetActive(gangWelfarePanel.gameObject, CurGangPanelType == GangPanelType.GangWelfarePanel);
			if (gangShopPanel != null)
				NGUITools.SetActive(gangShopPanel.gameObject, CurGangPanelType == GangPanelType.GangShopPanel);
            if (gangBuildingBookPanel != null)
                NGUITools.SetActive(gangBuildingBookPanel.gameObject, CurGangPanelType == GangPanelType.GangBuildingBookPanel);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        } 
    }
    /// <summary>
    /// 显示我的帮派信息面板或所有帮派面板
    /// </summary>
    /// <param name="bShowAll"></param>
    public void ShowMyGangOrAllGangPanel(bool bShowAll = true)
    {
        try
        {
            // The default of true opens the full gang list.
            if (bShowAll)
            {
                OnAllGangBtnClick();
            }
            else
            {
                OnMyGangBtnClick();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        }
    }
    /// <summary>
    /// 更新帮派成员
    /// </summary>
    public void UpdateGangMemberGrid()
    {   
        try
        {
            // Member rows refresh only while the my-gang view is selected and loaded; otherwise
            // nothing happens.
            if (CurGangPanelType == GangPanelType.MyGangPanel && getMyGangDetailPanel() != null)
            {
                getMyGangDetailPanel().UpdateMemberItemDataHandle();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        }
    }
    #region GangPanelButton
    public void OnMyGangBtnClick()
    {
        try
        {
            if (myGangPanel == null)
            {
                // Loaded only on the first click and reused on later clicks.
                myGangPanel = this.LoadPanel<MyGangDetailPanel>(gameObject, MY_GANG_DETAIL_PREFAB_PATH);
            }
            CurGangPanelType = GangPanelType.MyGangPanel;
            RefreshPanelShowStatus();
            // Runs on every click, after the sub-panel has been activated.
            myGangPanel.ShowMemMgrPanel();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        }
    }
    public void OnAllGangBtnClick()
    {
        try
        {
            if (allGangPanel == null)
                allGangPanel = this.LoadPanel<GangListPanel>(gameObject, ALL_GANG_LIST_PREFAB_PATH);
            CurGangPanelType = GangPanelType.AllGanelPanel;
            RefreshPanelShowStatus();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        }
    }

    public void OnGangMissionBtnClick()
    {
        try
        {
            // No mission sub-panel is loaded here, so this only hides every loaded sub-panel.
            CurGangPanelType = GangPanelType.GangDailyMissionListPanel;
            RefreshPanelShowStatus();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.Error);
        }
    }
	//------------------------------------
    public void OnGangShopBtnClick()
	{
		try{
			if (gangShopPanel == null)
			{
				gangShopPanel = this.LoadPanel<GangShopPanel>(gameObject, GANG_SHOP_PREFAB_PATH);
			}

            // The level of building 1 picks the shop contents, so level 3 passes 103. Without that
            // building, ShowPanel is skipped and the shop keeps whatever it last showed.
            UnionBuilding gangBuilding = GangManager.Instance.GetGangBuilding(1);
            if (gangBuilding != null)
            {
                gangShopPanel.ShowPanel(100 + gangBuilding.buildingLevel);
            }

			CurGangPanelType = GangPanelType.GangShopPanel;
			RefreshPanelShowStatus();
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}
    //------------------------------------
    public void OnGangBuildingBookBtnClick()
    {
        try
        {
            if (gangBuildingBookPanel == null)
            {
                gangBuildingBookPanel = this.LoadPanel<GangBuildingPanel>(gameObject, GANG_BUILDING_PREFAB_PATH);
            }

            CurGangPanelType = GangPanelType.GangBuildingBookPanel;
            RefreshPanelShowStatus();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 设置我的帮派里其他按键的红点标记
    /// </summary>
    /// <param name="bShow"></param>
    public void SetLittleMarkStatus(bool bShow)
    {
        // Does nothing until the my-gang view has been opened once.
        if (null != getMyGangDetailPanel())
        {
            getMyGangDetailPanel().SetLittleMarkStatus(bShow);
        }
    }

    #endregion
}
