/*
 * Shows the world-boss damage ranking as an overlay inside the main panel. Static helpers find the
 * instance through MainPanel, show it, and fill up to ten rank cells plus the player's own total
 * from a GCWBDamageList message. Showing the panel hides the main panel's mission view, and hiding
 * it brings that view back. When the main panel is missing or not shown, the panel hides itself
 * instead of showing. Init binds the cells once, taking them from the grid's children in child
 * order.
 */
using UnityEngine;
using selnero.message;

public class WorldBossDamageList : PanelBase {
	private const string mScrollView = "2_ScrollView";
	private const string mGrid = "2_ScrollView/Grid";
	private const string mSelfRankLabel = "3_SelfRank/2_NumLabel";
	private	UIScrollView scrollView;
	private UIGrid grid;
	private UILabel selfRankLabel;
	public WorldBossDamageRankCell[] rankCell = new WorldBossDamageRankCell[10];

	void Awake()
	{
		Init();
	}

	public override void Init()
	{
		scrollView = this.AddSubObject<UIScrollView>(mScrollView);
		grid = this.AddSubObject<UIGrid>(mGrid);
		selfRankLabel = this.AddSubObject<UILabel>(mSelfRankLabel);

		// Cells are bound by child index, so the grid's child order sets the rank order. If the
		// grid has fewer than ten children, the later slots stay null.
		int tCount = Mathf.Min(rankCell.Length, grid.transform.childCount);
		for(int tCellIndex = 0; tCellIndex < tCount; tCellIndex++){
			rankCell[tCellIndex] = grid.transform.GetChild(tCellIndex).GetComponent<WorldBossDamageRankCell>();
		}
	}
	
	public override void Show(bool active){
		MainPanel tMainPane = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != tMainPane && tMainPane.IsShown){
			base.Show(active);
			tMainPane.GetMissionInMain().Hide();
		}else{
			// Without a shown main panel the panel hides itself, and Hide then skips restoring the
			// mission view because the same check fails.
			Hide(true);
		}
	}
	
	public override void Hide(bool disable){
		base.Hide(disable);
		
		MainPanel tMainPane = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != tMainPane && tMainPane.IsShown){
			tMainPane.GetMissionInMain().Show();
		}
	}

	/// <summary>
	/// 显示伤害列表面板
	/// </summary>
	/// <param name="winfo">信息.</param>
	public static void ShowPanel(GCWBDamageList winfo){
		MainPanel tMainPane = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != tMainPane){
			WorldBossDamageList rankRoot = tMainPane.GetWBDamageListRankRoot();
			if(null != rankRoot){
				rankRoot.Show(true);
				// The refresh runs even when Show declined, so the data is current the next time
				// the panel appears.
				rankRoot.RefreshRankInfo(winfo);
			}
		}
	}

	/// <summary>
	/// 伤害列表面板是否已经显示
	/// </summary>
	/// <returns><c>true</c> if this instance is show; otherwise, <c>false</c>.</returns>
	public static bool IsShow(){
		MainPanel tMainPane = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != tMainPane){
			WorldBossDamageList rankRoot = tMainPane.GetWBDamageListRankRoot();
			if(null != rankRoot){
				return rankRoot.isShown;
			}
		}
		return false;
	}

	/// <summary>
	/// 刷新伤害列表内容
	/// </summary>
	/// <param name="winfo">信息.</param>
	public void RefreshRankInfo(GCWBDamageList winfo)
	{
		int tCount = Mathf.Min(winfo.damgelistList.Count, rankCell.Length);
		// The entry count is clamped to the cell count, and slots left unbound in Init are skipped.
		for(int tCellIndex = 0; tCellIndex < tCount; tCellIndex++){
			if(null == rankCell[tCellIndex]) continue;
			NGUITools.SetActive(rankCell[tCellIndex].gameObject, true);
			rankCell[tCellIndex].InitPanel(winfo.damgelistList[tCellIndex].Name, winfo.damgelistList[tCellIndex].Damage);
		}
		// Cells beyond the entry count are hidden; for example, 4 entries leave cells 4 to 9
		// inactive before the grid repositions.
		for(int tCellIndex = tCount; tCellIndex < rankCell.Length; tCellIndex++){
			if(null == rankCell[tCellIndex]) continue;
			NGUITools.SetActive(rankCell[tCellIndex].gameObject, false);
		}
		// The grid repositions after the cells change active state so hidden cells leave no gaps,
		// and the scroll view then returns to its start position.
		grid.Reposition();
		scrollView.ResetPosition();

		RefreshSelfCmlCount(winfo.MyInfo);
	}

	/// <summary>
	/// 刷新自己累计的伤害
	/// </summary>
	/// <param name="num">伤害数</param>
	public void RefreshSelfCmlCount(int num)
	{
		selfRankLabel.text = num + "";
	}

	/// <summary>
	/// 默认数据
	/// </summary>
	public static void SetDefault()
	{
		MainPanel tMainPane = UIControl.GetPanel("MainPanel") as MainPanel;
		if(null != tMainPane){
			WorldBossDamageList rankRoot = tMainPane.GetWBDamageListRankRoot();
			if(null != rankRoot){
				rankRoot.RefreshSelfCmlCount(0);
				for(int i = 0; i < 10; i ++){
					rankRoot.rankCell[i].SetDefault();
				}
			}
		}
	}
}
