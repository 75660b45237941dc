/*
 * Lists notices as toggle buttons and shows the text of one notice in a scroll view. The login
 * scene uses DataManager's system notices and swaps places with the quick login panel. The main
 * scene uses game notices and switches the main UI off. Start builds the buttons through a
 * coroutine one frame later, selects the first one and plays a sound. RefeshNoticeLabel fills the
 * label for a notice index and resizes its collider. In other scene types no list is built and the
 * label is not filled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NoticePanel : PanelBase
{
	private const string mCloseBtn = "2_BtnClose";
	private const string mLabel = "4_ScrollView/Label";
	private const string mScrollView = "3_ScrollView";
	private const string mGrid = "3_ScrollView/Grid";
	private const string mInfoScrollView = "4_ScrollView";

	private UILabel label;
	private UIScrollView scrollView;
	private UIScrollView infoScrollView;
	private UIGrid grid;
	private bool isSet = false;
	
	private List<NoticeBtn> noticeList = new List<NoticeBtn>();
	
	public override void Init ()
	{
		base.Init ();
		
		UIImageButton uIImageButton = AddSubObject<UIImageButton> (mCloseBtn);
		UIEventListener.Get (uIImageButton.gameObject).onClick += OnCloseBtnClick;
		
		label = AddSubObject<UILabel> (mLabel);
		scrollView = AddSubObject<UIScrollView> (mScrollView);
		grid = AddSubObject<UIGrid> (mGrid);
		infoScrollView = AddSubObject<UIScrollView> (mInfoScrollView);
	}
	
	public override void Show (bool active)
	{
		base.Show (active);
		ShowTweenScale (false);

		// Show itself does nothing extra for scene types other than login and main.
		if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_MAIN) {
			UIUtility.SwitchUI (false, false);
		}
		
		if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOGIN) {
			UIControl.Instance.PanelManager.GetPanel (Panels.QuickLoginPanel).Hide (true);
		}
	}

	public override void Hide (bool disable)
	{
		base.Hide (disable);
	}

	public override void UnLoad (string panelName)
	{
		base.UnLoad (panelName);
		UIUtility.SwitchUI (false, true);
	}
	
	
	void Start ()
	{
		InitNoticeList ();
		GetComponent<UIPlaySound> ().Play ();
	}
	
	public void RefeshNoticeLabel (int noticeId)
	{
		if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOGIN) {
			
			if (DataManager.Instance.SystemNoticeList != null) {
				// noticeId indexes the list directly. It is the loop index each NoticeBtn received
				// in Init, so it must be inside the list length.
				label.text = DataManager.Instance.SystemNoticeList [noticeId].content;
			}
			
		} else if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_MAIN) {
		
			if (DataManager.Instance.GameNoticeList != null) {
				label.text = DataManager.Instance.GameNoticeList [noticeId].content;
			}
		}
		
		BoxCollider box = label.GetComponent<BoxCollider> ();
		
		if (null != box) {
			// The collider is resized to the label's height and its centre set to minus half that
			// height. For example, a 300-high label gets a 300-high box centred at -150.
			box.size = new Vector3 (box.size.x, label.height);
			box.center = new Vector3 (box.center.x, -label.height * 0.5f);
		}

		// Moves the info view back to its start so that new text is read from the beginning.
		infoScrollView.ResetPosition ();
	}
	
	void ResetNotices ()
	{
		// The first button is selected only when at least one exists and isSet is still false.
		if (!isSet && noticeList.Count > 0) {
			UIToggle toggle = noticeList [0].GetComponent<UIToggle> ();
			toggle.startsActive = true;
			toggle.value = true;
		}
	}
	
	void InitNoticeList ()
	{
		if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOGIN) {
			StartCoroutine (InitSysNotice ());
		} else if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_MAIN) {
			StartCoroutine (InitGameNotice ());
		}
	}
	
	IEnumerator InitSysNotice ()
	{
		// The list is built one frame after Start.
		yield return null;
	
		if (DataManager.Instance.SystemNoticeList != null) {
			GameObject go = Resources.Load (Panels.NoticeBtn) as GameObject;

			// One button per notice, and each button's id is its index in the notice array.
			for (int i = 0; i < DataManager.Instance.SystemNoticeList.Length; ++i) {
				GameObject obj = NGUITools.AddChild (grid.gameObject, go);
				
				NoticeBtn noticeBtn = obj.GetComponent<NoticeBtn> ();
				
				if (null != noticeBtn) {
					noticeBtn.Init (i);
					noticeList.Add (noticeBtn);
				}
			}
			
			// Once every button is added, the grid lays them out.
			ResetNotices ();
			grid.Reposition ();
		}
	}
	
	IEnumerator InitGameNotice ()
	{
		yield return null;
		
		if (DataManager.Instance.GameNoticeList != null) {
			GameObject go = Resources.Load (Panels.NoticeBtn) as GameObject;
			
			for (int i = 0; i < DataManager.Instance.GameNoticeList.Length; ++i) {
				GameObject obj = NGUITools.AddChild (grid.gameObject, go);
				
				NoticeBtn noticeBtn = obj.GetComponent<NoticeBtn> ();
				
				if (null != noticeBtn) {
					noticeBtn.Init (i);
					noticeList.Add (noticeBtn);
				}
			}
			
			ResetNotices ();
			grid.Reposition ();
		}
	}

	void OnCloseBtnClick (GameObject button)
	{
		// In the login scene the panel is hidden and quick login comes back. In the main scene the
		// panel is unloaded, which runs the SwitchUI call in UnLoad.
		if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOGIN) {
			Hide (true);
			UIControl.Instance.PanelManager.GetPanel (Panels.QuickLoginPanel).Show (true);
		} else if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_MAIN) {
			UnLoad (Panels.NoticePanel);
		}
	}
}
