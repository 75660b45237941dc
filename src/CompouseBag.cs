/*
 * Builds a five-page compose bag. CompouseBag creates five ComposeGridPanel pages in a grid, one
 * per frame, and each page numbers its CompouseCell children and adds them to the shared
 * compouseCellList in BagCellManager. A page handles clicks on itself: it maps the touch point to
 * a child cell and forwards the click through that shared list, so the list must hold the cells in
 * page order. CompouseBag snaps the scroll bar to quarter steps after a drag and lights the tab
 * marker for the current page.
 */
using System.Collections;
using UnityEngine;

public class ComposeGridPanel : MonoBehaviour {
	private const int MaxCount = 25;
	/// <summary>
	/// Largest distance between the touch point and a cell's centre that still counts as a hit on
	/// that cell.
	/// </summary>
	private const float deviationValue = 0.15f;
	
	private int currentPageNum = 0;

	void Start() 
	{
		UIEventListener.Get(gameObject).onClick += OnSelfClick;
	}
	
	public void Init(int id, int showType = 0)
	{
		currentPageNum = id;

		for (int i = 0; i < this.transform.childCount; i++)
		{
			Transform t = this.transform.GetChild(i);
			if (null != t)
			{
				CompouseCell cell = t.GetComponent<CompouseCell>();
				if (null != cell)
				{
					cell.SetDefault();
					// Ids carry on across pages: on page 2, child 0 gets (2-1)*25+0+1 = 26.
					cell.InitCell((currentPageNum - 1) * MaxCount + i + 1);
					SHJXCORE.Singleton<BagCellManager>.Instance.compouseCellList.Add(cell);
				}
			}
		}

	}

	private void OnSelfClick(GameObject button)
	{
		int i = GetCellIndex();
		if (i < 0)
		{
			return;
		}
        
        // The list position is one less than the id given in Init. For example, page 2, child 3
        // reads position 28. This relies on the pages having added their cells in page order.
        CompouseCell cell = SHJXCORE.Singleton<BagCellManager>.Instance.compouseCellList[(currentPageNum - 1) * MaxCount + i].GetComponent<CompouseCell>();
		if (null != cell)
		{
			cell.OnSelfClick();
		}
	}

	private int GetCellIndex()
	{
		// Puts the touch in world space so it can be compared with the children's positions. The
		// first child within deviationValue wins, and -1 means no cell was hit.
		Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
		
		int count = transform.childCount;
		for (int i = 0; i < count; i++)
		{
			if (MathUtility.CalcUIScreenDistance2D(transform.GetChild(i).position, pos) < deviationValue)
			{
				return i;
			}
		}
		
		return -1;
	}
}

public class CompouseBag : PanelBase{

	private const string mScrollView = "0_ScrollView";
	private const string mScrollGrid = "0_ScrollView/ScrollGrid";
	private const string mScrollBar = "1_Bag/ScrollBar";
	
	private float lastScrollBarValue;
	/// <summary>
	/// Scroll bar value as last polled in SelfLateUpdate. RefeshTabIndex and OnDragFinished read
	/// this copy, not the bar itself.
	/// </summary>
	private float scrollBarValue;
	private string[] mTabIndexForeArray = new string[5] {
		"1_Bag/TabIndexs/TabIndex1/Fore", 
		"1_Bag/TabIndexs/TabIndex2/Fore",
		"1_Bag/TabIndexs/TabIndex3/Fore",
		"1_Bag/TabIndexs/TabIndex4/Fore",
		"1_Bag/TabIndexs/TabIndex5/Fore"
	};

	private Transform[] mTabIndexTransArray = new Transform[5];

	//滑动条分级
	private float[] valueArr = new float[5]{0, 0.25f, 0.5f, 0.75f, 1};

	//是否为第一次进入该面板
	private bool isInit = true;

	public override void Init() 
	{
		base.Init();
		
		AddSubObject<UIScrollView>(mScrollView);
		AddSubObject<UIGrid>(mScrollGrid);
		AddSubObject<UIScrollBar>(mScrollBar);
		
		for (int i = 0; i < 5; ++i)
		{
			mTabIndexTransArray[i] = AddSubObject<Transform>(mTabIndexForeArray[i]);
		}
	}
	
	public override void Show(bool active)
	{
		base.Show(active);

		UIUtility.SwitchUI(false, false);

	
		// On the first showing, the loading coroutine builds the filtered list once its pages
		// exist, so only later showings rebuild it here.
		if (!isInit)
		{
            //每次都重新刷新过滤出来的列表，避免数据不同步	
            SHJXCORE.Singleton<BagCellManager>.Instance.CurrentShowBag_Compouse = Enum_showCompouseInfo.BAG_ALL;
			SHJXCORE.Singleton<BagCellManager>.Instance.InitComPouseList();
		}
	}

	public override void UnLoad(string panelName)
	{
		SHJXCORE.Singleton<BagManager>.Instance.ResetBagList();
		SHJXCORE.Singleton<BagManager>.Instance.BInitUIFinished = false;
		base.UnLoad(panelName);

		UIUtility.SwitchUI(false, true);
	}

	void Start()
	{
		this.FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished;

		StartCoroutine(AddBagGridPanel());
	}

	protected override void SelfLateUpdate() 
	{
		base.SelfLateUpdate();
		
		if (scrollBarValue != this.FindSubObject<UIScrollBar>(mScrollBar).value)
		{
			scrollBarValue = this.FindSubObject<UIScrollBar>(mScrollBar).value;
			RefeshTabIndex();
		}

	}
	private IEnumerator AddBagGridPanel()
	{
		///需要等待面板载入完成
		yield return new WaitForSeconds(0.05f);

		UIGrid grid = this.FindSubObject<UIGrid>(mScrollGrid);
		GameObject obj = Resources.Load("UI/Main/Role/ComposeGridPanel") as GameObject;
		for (int i = 0; i < 5; ++i)
		{
            // One page is created per frame, and each Init appends that page's cells, so this loop
            // fixes the list order.
            yield return null;
			GameObject bagGridPanel = Instantiate(obj) as GameObject;
			bagGridPanel.transform.parent = grid.transform;
			bagGridPanel.transform.localPosition = Vector3.zero;
			bagGridPanel.transform.localScale = Vector3.one;

			ComposeGridPanel panel = bagGridPanel.GetComponent<ComposeGridPanel>();
			
			panel.Init(i + 1);
		}

		grid.Reposition();

		UIScrollView scrollView = this.FindSubObject<UIScrollView>(mScrollView);

		if (null != scrollView)
		{
			scrollView.ResetPosition();
		}

        // The filtered list is built only after all five pages have added their cells.
        SHJXCORE.Singleton<BagCellManager>.Instance.CurrentShowBag_Compouse = Enum_showCompouseInfo.BAG_ALL;
        SHJXCORE.Singleton<BagCellManager>.Instance.InitComPouseList();

        isInit = false;
	}

	private void OnCloseBtnClick(GameObject button)
	{
		this.UnLoad(Panels.BagPanel);
	}

	private void RefeshTabIndex()
	{
		float num;
	 	// Maps the scroll value to a tab index from 0 to 4. A value of 0 gives 0, 0.2 gives
	 	// ceil(1.0)-1 = 0, 0.25 gives ceil(1.25)-1 = 1 and 1 gives 4.
	 	num = Mathf.CeilToInt(scrollBarValue * 5.0f);
		if (num != 0)
		{
			num--;
		}
		
		for (int i = 0; i < 5; i++)
		{
			NGUITools.SetActive(mTabIndexTransArray[i].gameObject, (i==num));
		}
	}

	//拖动完成	
	private void OnDragFinished()
	{
		// Snaps the bar to a quarter step in the drag's direction, working from the polled
		// scrollBarValue.
		try
		{
			//如果滚动的很微小，不对滚动条位置做调整
			if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
			{
				FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
				return;
			}
			
			//当滚动条值正好落在分级刻度尺上时，只做移动调整
			if (scrollBarValue == 0)
			{
				FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
			}
			else
			{
				//调整为按分级移动
				for (int i = 0; i < valueArr.Length - 1; ++i)
				{
					// A value in (valueArr[i], valueArr[i+1]] goes down when the last value was
					// higher, and up otherwise. With last 0.25 and now 0.4 the bar goes to 0.5;
					// with last 0.5 and now 0.4 it goes to 0.25.
					if (scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1])
					{
						FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i + 1];							
						break;
					}
				}
			}
			
			//记录下放下拖动完成后的滚动值
			lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("BagPanel:OnScrollViewDragFinshed, " + ex.ToString());
		}
	}

	/// <summary>
	/// Marks the picked material, the one current material, among the compose cells (a marked item
	/// cannot be picked again); null leaves no mark.
	/// </summary>
	public void SetMaterial(ItemData data)
	{
		SHJXCORE.Singleton<BagCellManager>.Instance.curNeedIdList.Clear();
		if (null != data)
		{
			SHJXCORE.Singleton<BagCellManager>.Instance.curNeedIdList.Add(data.itemId);
		}
		SHJXCORE.Singleton<BagCellManager>.Instance.OnCurRefresh();
	}

	public void HideRoleBag(bool active)
	{
		// True hides the panel and disables the scroll view's UIPanel; false shows and re-enables
		// both.
		if(active)
        {
            NGUITools.SetActive(this.gameObject, false);
            this.FindSubObject<UIScrollView>(mScrollView).GetComponent<UIPanel>().enabled = false;
        }
		else
        {
            NGUITools.SetActive(this.gameObject, true);
            this.FindSubObject<UIScrollView>(mScrollView).GetComponent<UIPanel>().enabled = true;
        }
	}

}
