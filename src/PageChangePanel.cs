/*
 * Pages through a list for another panel. InitPagetInfo stores the page size, the page count and
 * the callbacks, then shows page 0. OnPageChaned sets the page, updates the "page/max" label and
 * calls the page callback once. It then calls the item callback once per slot on the page, and
 * enables each arrow only when a page exists on that side. The arrows move one page at a time, and
 * RefreshCurrentPage recomputes the page count after the list changes.
 */
using UnityEngine;

public class PageChangePanel : PanelBase
{
	private const string pageLabelPath = "PageLabel";
	private const string leftPageBtnPath = "Left";
	private const string rightPageBtnPath = "Right";
	private UILabel pageLabel;
	private UIButton leftPageBtn;
	private UIButton rightPageBtn;
	public delegate void PageChageDelegate (int page);
	public delegate void PageItemIndexDelegate (int page, int itemIndex, int i);

	private int currentPage = 0;
	private PageChageDelegate onPageChaged;
	private PageItemIndexDelegate onItemChangeByIndex;
	private int CountPerPage { get; set; }
	private int MaxPage { get; set; }

	public override void Init ()
	{
		try {
			base.Init ();
			pageLabel = AddSubObject<UILabel> (pageLabelPath);
			leftPageBtn = AddSubObject<UIButton> (leftPageBtnPath);
			UIEventListener.Get (leftPageBtn.gameObject).onClick += OnLeftPageBtnClick;
			rightPageBtn = AddSubObject<UIButton> (rightPageBtnPath);
			UIEventListener.Get (rightPageBtn.gameObject).onClick += OnRightPageBtnClick;
			
			pageLabel.text = "0/0";
			leftPageBtn.isEnabled = false;
			rightPageBtn.isEnabled = false;
		} catch (UnityException ex) {
			LogManager.Log (ex.ToString ());
		}
	}

	void Awake ()
	{
		Init ();
	}
	
	public void InitPagetInfo (int countPerPage, int totalCount, PageItemIndexDelegate itemDelegate, PageChageDelegate pageDelegate = null)
	{
		// A page size of zero or less is logged but still used, so a zero page size makes the
		// division below throw.
		if (countPerPage <= 0) {
			LogManager.Log ("page info countPerPage is invalid: " + countPerPage, LogType.kError); 
		}
		CountPerPage = countPerPage;
		// Rounds up by integer division. 10 items at 4 per page gives 9/4+1 = 3 pages. 0 items
		// gives -1/4+1 = 1 page, because C# integer division truncates toward zero.
		MaxPage = (totalCount - 1) / CountPerPage + 1;
		onPageChaged = pageDelegate;
		onItemChangeByIndex = itemDelegate;
		OnPageChaned (0); //init show first page...
	}

	public void RefreshCurrentPage(int totalCount) {
		MaxPage = (totalCount - 1) / CountPerPage + 1;
		// If the current page now starts past the end, the view jumps to the last page. For
		// example, page 2 at 4 per page with 8 items left: 8 >= 8, so it moves to page (7/4+1)-1 =
		// 1.
		if(currentPage > 0 && currentPage*CountPerPage >= totalCount) {
			OnPageChaned (MaxPage - 1);
		}
		else{
			OnPageChaned (currentPage);
		}
	}
	
	private void OnPageChaned (int page)
	{
		currentPage = page;
		SetPageLabel ();
		if (onPageChaged != null) {
			onPageChaged (currentPage);
		}
		int itemIndex = 0;
		// Every slot is reported, even beyond the list's end. On the last page of 10 items at 4
		// per page, indexes 8 to 11 are passed, so the callback must handle indexes at or past the
		// total.
		for (int i = 1; i <= CountPerPage; i++) {
			itemIndex = currentPage * CountPerPage + i - 1;
			if (onItemChangeByIndex != null) {
				//哪一页，在整个集合中的下标，每页中的位置
				onItemChangeByIndex (currentPage, itemIndex, i - 1);
			}
		}
		
		leftPageBtn.isEnabled = currentPage > 0;
		rightPageBtn.isEnabled = currentPage < MaxPage - 1;
	}
	
	private void SetPageLabel ()
	{
		pageLabel.text = (currentPage + 1) + "/" + MaxPage;
	}
	
	public int GetCurrentPage ()
	{
		return currentPage;
	}

    public void ResetPageNum()
    {
        // Only the number is reset; the label and buttons change on the next page change.
        currentPage = 0;
    }
	
	private void OnLeftPageBtnClick (GameObject button)
	{
		OnPageChaned (currentPage - 1);
	}
	
	private void OnRightPageBtnClick (GameObject button)
	{
		OnPageChaned (currentPage + 1);
	}

    public void SetLeftPageBtn(bool bEnabled)
    {
        leftPageBtn.isEnabled = bEnabled;
    }

    public void SetRightPageBtn(bool bEnabled)
    {
        rightPageBtn.isEnabled = bEnabled;
    }
}
