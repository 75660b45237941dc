/*
 * Drives the examination screen. On Start it fills the player's power summary and creates one
 * category row per UIType 1 record within the player's level. It then checks the row whose type
 * matches openType, and that row's toggle callback runs OnClickCategory. OnClickCategory parses
 * the category's comma-separated solution ids and filters them. It reuses a pooled list of
 * solution items, creating more only when needed and hiding leftovers. Closing either shows an
 * existing MiJiPanel again, or restores the main UI and, if FromRolePanel was set, reopens the
 * role bag once.
 */
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class ExaminationPanel : PanelBase
{
    #region 成员变量

    //快捷键路径
    private const string mCloseBtn = "2_BtnClose";
    private const string mLeftGrid = "3_Left/ScrollView/Grid";
    private const string mLeftScrollView = "3_Left/ScrollView";
    private const string mRightGrid = "4_Right/ScrollView/Grid";

    private const string mPowerLabel = "5_Mine/PowerLabel";
    private const string mPowerRecommendTitle = "5_Mine/PowerRecommendTitle";
    private const string mPowerRecommendLabel = "5_Mine/PowerRecommendLabel";
    private const string mLevelSprite = "5_Mine/lv";
	private const int levelCount = 5;
	private UISprite[] levelIcons = new UISprite[5];
    private float[] percentValues = new float[] { 0.05f, 0.27f, 0.48f, 0.72f, 0.95f };
    /// <summary>
    /// Indexed by the rank returned from EvaluatePower, so that rank must fall in 0..4.
    /// </summary>
    private string[] powerLvRange = { "tijian_01_putong_04_06", "tijian_01_youxiu_04_06", "tijian_01_zhuoyue_04_06", "tijian_01_wanmei_04_06", "tijian_01_chaoshen_04_06" };
    
    //item预设
    private const string mCategoryBtnPrefab = "UI/Main/Examination/ExaminationCategoryItem";  //左侧按钮
    GameObject categoryPrefab;
    private const string mSolutionBtnPrefab = "UI/Main/Examination/ExaminationSolutionItem";  //右侧解决方案
    GameObject solutionPrefab;
    
    /// <summary>
    /// Only the first category shown resets the left scroll view; later selections keep the user's
    /// scroll position.
    /// </summary>
    private bool firstInit = true;

    List<ExaminationCategoryItem> typesList = new List<ExaminationCategoryItem>();
    /// <summary>
    /// Pool of solution items reused across category selections. It grows to the largest filtered
    /// count seen, and the shown code never removes entries.
    /// </summary>
    List<ExaminationSolutionItem> slnList = new List<ExaminationSolutionItem>();
    ExaminationCategoryItem currentCategoryItem;

    UIScrollView scrollView;
    /// <summary>
    /// Cleared when the close button reopens the role panel, so the return happens only once per
    /// set.
    /// </summary>
    public static bool FromRolePanel;
	/// <summary>
	/// Category type whose row is selected when the panel starts; rows are matched on
	/// categoryTbl.type.
	/// </summary>
	public static ExaminationTool.CateCoryType openType = ExaminationTool.CateCoryType.beStrong;
	#endregion

	#region 基础方法

	public override void Init()
	{
        base.Init();

        this.AddSubObject<UIButton>(mCloseBtn);
        this.AddSubObject<UITable>(mLeftGrid);
        this.AddSubObject<UIGrid>(mRightGrid);
        this.AddSubObject<UIScrollView>(mLeftScrollView);

        this.AddSubObject<UILabel>(mPowerLabel);
        this.AddSubObject<UILabel>(mPowerRecommendTitle);
        this.AddSubObject<UILabel>(mPowerRecommendLabel);
        this.AddSubObject<UISprite>(mLevelSprite);

        categoryPrefab = Resources.Load(mCategoryBtnPrefab) as GameObject;
        solutionPrefab = Resources.Load(mSolutionBtnPrefab) as GameObject;
    }
	public override void Show(bool active)
	{
		base.Show(active);
		// Hides other UI while shown. CloseButtonClick reverses this with SwitchUI(true, false)
		// when no MiJiPanel exists.
		UIUtility.SwitchUI (false,false);


	}

	public override void Hide(bool disable)
	{
		base.Hide(disable);
	}

	public override void UnLoad(string panelName)
	{
		base.UnLoad(panelName);
	}
	
	#endregion

	void Start()
    {
        UIButton closeButton = this.FindSubObject<UIButton>(mCloseBtn);
        UIEventListener.Get(closeButton.gameObject).onClick += CloseButtonClick;

        InitMineInfo();
        InitTypesList();

		// Runs after the rows exist. Setting the toggle raises onChange, so the first matching
		// row's solutions load at once. If no row matches, the right list stays empty.
		for (int i = 0; i < typesList.Count;i++)
        {
            if(typesList[i].categoryTbl.type == (int)openType)
            {
                typesList[i].SetToggleState(true);
                break;
            }
        }
    }

    void InitMineInfo()
    {
        this.FindSubObject<UILabel>(mPowerLabel).text = PersonControl.Instance.combatPower + "";
        this.FindSubObject<UILabel>(mPowerRecommendTitle).text = PersonControl.Instance.level + Config.GetDictionary(7628)._CN;
        this.FindSubObject<UILabel>(mPowerRecommendLabel).text = SHJXCORE.Singleton<ExaminationTool>.Instance.getRecommendPower() + "";

		// The enum value is cast straight to an index into powerLvRange.
		int powerRankIndex = (int)SHJXCORE.Singleton<ExaminationTool>.Instance.EvaluatePower ();
        this.FindSubObject<UISprite>(mLevelSprite).spriteName = powerLvRange[powerRankIndex];
    }

    void InitTypesList()
    {
        UITable listTable = this.FindSubObject<UITable>(mLeftGrid);

        // Rows are added in dictionary enumeration order.
        foreach (KeyValuePair<int, ExaminationCategory> kvp in ExaminationCategory.m_dicValues)
        {
            ExaminationCategory info = kvp.Value;

            if (info != null && info.UIType == 1)
            {
                // Categories above the player's level are skipped, e.g. a level 30 record is
                // hidden from a level 25 player.
                if (info.level > PersonControl.Instance.level)
                {
                    continue;
                }
                GameObject listItemObj = NGUITools.AddChild(listTable.gameObject, categoryPrefab);
                ExaminationCategoryItem listItem = listItemObj.GetComponent<ExaminationCategoryItem>();
                listItem.Init();
                listItem.SetInfo(info);
                // Called after SetInfo so that the sub-items SetInfo creates also report to
                // OnClickCategory.
                listItem.SetClickHandle(OnClickCategory);
                typesList.Add(listItem);
            }
        }
        listTable.repositionNow = true;
        listTable.Reposition();
    }

    public void OnClickCategory(ExaminationCategoryItem categpryitem)
    {
        currentCategoryItem = categpryitem;
        UIGrid grid = this.FindSubObject<UIGrid>(mRightGrid);
        UIScrollView scroll = this.FindSubObject<UIScrollView>(mLeftScrollView);
        // Doubled commas or an empty string yield empty entries, which are skipped below; e.g.
        // "3,,7" becomes {"3", "", "7"}.
        string[] mydata = categpryitem.categoryTbl.solutions.Split(',');
        int show_index = 0;
        for (int i = 0; i < mydata.Length; i++)
        {
            if (mydata[i] == string.Empty)
            {
                continue;
            }

            // A non-numeric entry makes Convert.ToInt32 throw, which ends this refresh partway
            // through.
            int id = System.Convert.ToInt32(mydata[i]);
            ExaminationSolution info = Config.GetExaminationSolution(id);
            if (info == null)
            {
                continue;
            }

            if (info.level > PersonControl.Instance.level)
            {
                continue;
            }

            // Panel-type solutions (buttionType 1) with function 38 are never listed.
            if (info.buttionType == 1 && info.function == 38)
            {
                continue;
            }

            // show_index counts the entries kept so far: the pooled item at that slot is reused if
            // it exists, otherwise a new one is created. With 3 pooled items and 5 kept ids, slots
            // 0-2 are reused and 2 items are created.
            if (show_index >= slnList.Count)
            {
                GameObject listItemObj = NGUITools.AddChild(grid.gameObject, solutionPrefab);
                ExaminationSolutionItem solutionItem = listItemObj.GetComponent<ExaminationSolutionItem>();
                solutionItem.Init();
                solutionItem.SetInfo(info);
                slnList.Add(solutionItem);
            }
            else
            {
				NGUITools.SetActive(slnList[show_index].gameObject,true);
				slnList[show_index].SetInfo(info);
            }
            show_index++;
        }

        // Pooled items beyond this category's count are hidden, not destroyed; with 5 pooled and 2
        // shown, 3 are hidden.
        if(show_index < slnList.Count)
        {
            for(int i = show_index; i < slnList.Count; i++)
            {
				NGUITools.SetActive(slnList[i].gameObject, false);
			}
        }
        grid.repositionNow = true;
        grid.Reposition();

        if(firstInit)
        {
            scroll.ResetPosition();
            firstInit = false;
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="btn"></param>
    public void CloseButtonClick(GameObject btn)
    {
        // Unloads this panel first, then looks up MiJiPanel. When it exists, it is shown again and
        // SwitchUI and FromRolePanel are left untouched.
        UnLoad(Panels.ExaminationPanel);
		MiJiPanel miji = UIControl.Instance.PanelManager.GetPanel(Panels.MiJiPanel) as MiJiPanel;
		if (miji != null) {
			miji.Show(true);
		} else {
			UIUtility.SwitchUI (true,false);

            if (FromRolePanel)
            {
                FromRolePanel = false;
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
            }
        }
	}

    /// <summary>
    /// 面板上的系统去往调用的关闭面板的方法
    /// </summary>
	public void CloseBySolutionItem()
	{
        // Used when a solution opens another panel. Unlike CloseButtonClick, this also unloads
        // MiJiPanel, restores no UI and ignores FromRolePanel.
        MiJiPanel miji = UIControl.Instance.PanelManager.GetPanel(Panels.MiJiPanel) as MiJiPanel;
        if (miji != null)
        {
            miji.UnLoad(Panels.MiJiPanel);
        }
		this.UnLoad(Panels.ExaminationPanel);
	}
}
