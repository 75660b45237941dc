/*
 * Runs the line-switch panel. On creation it asks the server for the list of sub-lines and turns
 * off map touch. When MapManager forwards the reply, InitSubLineInfo rebuilds one button per line
 * inside the scroll grid. Closing unloads the panel, clears the buttons and turns map touch back
 * on. The tips label stays visible until the first reply arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;

//
//	换线选择UI
//

public class ChangeLinePanel : PanelBase
{
	//UI元素定义(对应UI视图中控件)
	private const string mLineCloseBtn = "1_BtnClose";
	private const string mLineCurrentTitleLabel = "4_CurLineLabel";
	private const string mLineScrollView = "5_ScrollView";
	private const string mLineGrid = "5_ScrollView/Grid";
	private const string mTipsLabel = "8_TipsLabel";
	
	private UIButton closeBtn;
	private UILabel label;
	private UIScrollView scrollView;
	private UIGrid grid;
	private UILabel tipsLabel;
	
	public override void Init()
	{
		base.Init();
		
		// 无须保存，UI关闭自动销毁
		closeBtn = AddSubObject<UIButton>(mLineCloseBtn);
		label = AddSubObject<UILabel>(mLineCurrentTitleLabel);
		scrollView = AddSubObject<UIScrollView>(mLineScrollView);
		grid = AddSubObject<UIGrid>(mLineGrid);
		tipsLabel = AddSubObject<UILabel>(mTipsLabel);
		
		tipsLabel.text = Config.GetDictionary(99004)._CN;
	}
	
	public override void Show(bool enable)
    {
        base.Show(enable);
    }
	
	public override void UnLoad(string panelName)
	{
		Reset();
		// Awake turned map touch off; this is the point where it comes back on.
		MapManager.Instance.bActiveTouch = true;
		base.UnLoad (panelName);
	}
	
	//use 'Awake' instead 'Start','Because the MainCamara order the second
	void Awake()
	{
		// The reply reaches InitSubLineInfo through MapManager.OnSublineInfoHandle, which finds
		// this panel by name; if the panel is gone by then, the reply goes nowhere.
		MapManager.Instance.SendAskSublineInfoMsg();
		
		MapManager.Instance.bActiveTouch = false;
	}
	
	void Start()
	{
		UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
		// Shows the current line id followed by the text of dictionary entry 8513.
		label.text = SceneManager.Instance.CurrentLineId + Config.GetDictionary(8513)._CN;
	}
	
	private void OnCloseBtnClick(GameObject button)
	{
		UnLoad(Panels.ChangeLinePanel);
	}
	
	//收到线信息返回
	public void InitSubLineInfo(IList<int> subLineList)
	{
		HideTipsPanel();
		
		// Clearing first lets a repeated reply replace the buttons instead of adding to them.
		Reset();
		
		GameObject loadMonster = (Resources.Load(Panels.LineBtn) as GameObject);
		
		for(int i = 0; i < subLineList.Count; i++)
		{
			GameObject line = NGUITools.AddChild(grid.gameObject, loadMonster);
			LineBtn lineBtn = line.GetComponent<LineBtn>();
			if(null != lineBtn)
			{
				// The first argument is the 1-based position and the second the line value from
				// the server: a list [3, 7] gives Init(1, 3) and Init(2, 7).
				lineBtn.Init(i + 1, subLineList[i]);
			}
		}
		
		grid.Reposition();
		scrollView.ResetPosition();
	}
	
	//重置
	private void Reset()
	{
		if( null != grid )
		{
			int childCount = grid.transform.childCount;
			for (int i = 0; i < childCount; ++i)
			{
				GameObject.Destroy(grid.transform.GetChild(i).gameObject);
			}
			while (grid.transform.childCount > 0) grid.transform.GetChild(0).parent = null;
		}
	}
	
	//隐藏提示信息标签(只要请求过换线信息，则隐藏)
	private void HideTipsPanel()
	{
		NGUITools.SetActive(tipsLabel.gameObject, false);
	}
}
