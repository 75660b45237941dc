/*
 * A toggle button for one copy activity in CopyScenePanel's list. InitCopyItem binds the activity
 * and the parent panel. Switching the toggle on makes this item the parent's current selection,
 * and then either loads the item's own panel prefab once or asks the parent to show a sub-activity
 * list. Switching it off hides that panel, and OnDestroy destroys it. A small tip mark appears
 * when CopySceneManager flags any of the listed sub-activities.
 */
using UnityEngine;
public class CopyItem:MonoBehaviour
{
	
	CommonActivityReference mCopyActivityBase;
	CopyScenePanel copyParentPanel;
	/// <summary>
	/// Created on the first selection that needs it and owned by this item; OnDestroy destroys it
	/// along with the item.
	/// </summary>
	PanelBase copyPanelBase;
	UIToggle toggleButton;
	UILabel buttonNameLabel;
	UISprite littleMarkTips;
	
	void Awake ()
	{
		try
		{
			toggleButton = GetComponent<UIToggle> ();
			// Requires child objects named "Label" and "Tips"; the tip mark stays hidden until
			// Start.
			buttonNameLabel = transform.FindChild ("Label").GetComponent<UILabel> ();
			littleMarkTips = transform.FindChild ("Tips").GetComponent<UISprite> ();
			NGUITools.SetActive (littleMarkTips.gameObject, false);
			
			EventDelegate.Add( toggleButton.onChange,OnToggleStatusChanged);
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	void OnDestroy ()
	{
		try
		{
			if (copyPanelBase != null) {
				NGUITools.Destroy (copyPanelBase.gameObject);
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	void Start ()
	{
		try
		{
			// If no activity is bound yet, IsLittleMarkStatusShow returns false and the mark stays
			// hidden; the method is public so it can be run again later.
			SetLittleMarkStatus ();
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	/// <summary>
	/// Maps a copy id to its common activity id through config; returns false for an unknown copy
	/// id.
	/// </summary>
	public bool CheckIsOpenPanel (int copyId)
	{
		CopyScene copyScene = Config.GetCopyScene (copyId);
		if (copyScene != null) {
			return CheckIsOpenPanelByCommonId (copyScene.commonActivityID);
		}
		return false;
	}
	
	/// <summary>
	/// Matches this item's activity or any activity CopySceneManager reports as contained in it,
	/// and selects the item by turning its toggle on.
	/// </summary>
	public bool CheckIsOpenPanelByCommonId (int commonActivityId)
	{
		if (mCopyActivityBase != null && CopySceneManager.Instance.IsContainCommonActivityID (mCopyActivityBase, commonActivityId)) {
			toggleButton.value = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Matches only this item's own activity id.
	/// </summary>
	public bool CheckIfSelectMe (int commonActivityId)
	{
		if (mCopyActivityBase != null && mCopyActivityBase.id == commonActivityId) {
			toggleButton.value = true;
			return true;
		}
		
		return false;
	}

    public void SetToggle(bool value)
    {
        toggleButton.value = value;
    }
	
	public void InitCopyItem (CommonActivityReference para, CopyScenePanel parentPanel)
	{
		mCopyActivityBase = para;
		copyParentPanel = parentPanel;
		buttonNameLabel.text = para.name;
	}
	
	public void OnToggleStatusChanged ()
	{
		try
		{
			// UIToggle.current is the toggle that raised this onChange event.
			if (UIToggle.current.value) {
				// The selection is recorded even when no activity is bound yet.
				copyParentPanel.CurrentSelectedItem = this;
				if (mCopyActivityBase == null) {
					return;
				}
				int[] mSubActivityList = mCopyActivityBase.subActivityList;
				// A negative first entry means there is no sub-activity list, so the item shows
				// its own prefab panel and clears the parent's list.
				if (mSubActivityList [0] < 0) {
					if (copyPanelBase == null) {
						GameObject prefab = UnityEngine.Resources.Load (mCopyActivityBase.uiPanelPrefabPath) as GameObject;
						Vector3 orgPosition = prefab.transform.localPosition;
						GameObject panelObj = NGUITools.AddChild (copyParentPanel.gameObject, prefab);
						// Gives the new panel the prefab's local position, which AddChild resets.
						panelObj.transform.localPosition = orgPosition;
						copyPanelBase = panelObj.GetComponent<PanelBase> ();
					}
					if (copyPanelBase != null) {
						copyPanelBase.Show (true);
					}
					copyParentPanel.IniSubActivityList (null, string.Empty, false);
				} else {
					// The last argument is true when the activity has a non-empty openWeek.
					copyParentPanel.IniSubActivityList (mSubActivityList, mCopyActivityBase.name, !string.IsNullOrEmpty (mCopyActivityBase.openWeek));
				}
			} else {
				if (copyPanelBase != null) {
					copyPanelBase.Hide (true);
				}
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	public void SetLittleMarkStatus ()
	{
		try
		{
			NGUITools.SetActive (littleMarkTips.gameObject, IsLittleMarkStatusShow ()); 
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	/// <summary>
	/// Index 0 is always checked; the scan stops at the first later id of 0 or less, or at the
	/// first flagged id. For {12, 15, 0, 20}, ids 12 and 15 are checked and 20 never is.
	/// </summary>
	bool IsLittleMarkStatusShow ()
	{
		bool bShowLittleMark = false;
		if (mCopyActivityBase != null) {
			int[] mSubActivityList = mCopyActivityBase.subActivityList;
			for (int i = 0; i < mSubActivityList.Length; i += 1) {
				if (i > 0 && mSubActivityList [i] <= 0) {
					break;
				}
				bShowLittleMark |= CopySceneManager.Instance.IsLittleMarkStatusShowByID (mSubActivityList [i], mCopyActivityBase);
				if (bShowLittleMark) {
					break;
				}
			}
		}
		return bShowLittleMark;
	}
}
