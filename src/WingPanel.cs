/*
 * Drives a three-part wing screen built with NGUI: a raise view with the current wing model,
 * combat power, experience bar, four attributes and raise cost; a change view that pages through
 * WingManager.ShowKeys three slots at a time; and a hidden total-attribute list. Init looks up
 * every widget by path and wires its events, and the refresh methods fetch the same widgets with
 * FindSubObject using the same path constants. Show works out which page holds the shown wing,
 * rebuilds the page-point toggles and then calls RefreshWingPanel. Raise and equip clicks only
 * send requests to the game server, and OnWingRaiseup and OnChangeWingShow redraw the panel when
 * results arrive. The fields mPage, x and needRefreshAttr carry state between these calls.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using SHJX_CORE;
using System;

/// <summary>
/// Overrides Init, Show and UnLoad from PanelBase. Every handler below reads WingManager's
/// singleton state rather than keeping its own copy.
/// </summary>
public class WingPanel : PanelBase
{
	/// <summary>
	/// Paths are relative to the panel root. Init and the refresh methods must use identical
	/// strings so that FindSubObject finds what AddSubObject registered.
	/// </summary>
	private const string mBackBtn = "BackBtn";
	private const string mFightLabel = "RaisePanel/ModelObj/FightLabel";
	private const string mWingName = "RaisePanel/ModelObj/WingName";
	private const string mExpBar = "RaisePanel/ModelObj/ExpBar";
	private const string mExpLabel = "RaisePanel/ModelObj/ExpBar/Number";
	private const string mWingObj = "RaisePanel/ModelObj/WingObj";

	private const string mRaiseBtn = "RaisePanel/RaiseObj/RaiseBtn";
	private const string mRaiseBtnTip = "RaisePanel/RaiseObj/QuickRaiseBtn/Tip";
	private const string mQuickRaiseBtn = "RaisePanel/RaiseObj/QuickRaiseBtn";

    private const string mCostIcon = "RaisePanel/RaiseObj/CostItem/Icon";
    private const string mCostIconColor = "RaisePanel/RaiseObj/CostItem/Fore";
    private const string mCostItemLabel = "RaisePanel/RaiseObj/CostItem/Number";
	/// <summary>
	/// Attribute rows are addressed as prefix, row index, slash and child name, for example
	/// "RaisePanel/RaiseObj/Attr2/AttrValue".
	/// </summary>
	private const string mAttrPrefix = "RaisePanel/RaiseObj/Attr";

	private const string mAttrName = "AttrName";
	private const string mAttrValue = "AttrValue";
	private const string mAttrRaise = "RaiseValue";

	private const string mChangePanel = "ChangePanel";
	private const string mCheckTotalAttrBtn = "ChangePanel/CheckTotalAttrBtn";
	/// <summary>
	/// Wing slots follow the same pattern, for example "ChangePanel/Wing1/EquipBtn" for slot 1.
	/// </summary>
	private const string mChangeWingPrefix = "ChangePanel/Wing";
	private const string mChangeWingObj = "WingObj";
	private const string mChangeWingEquipBtn = "EquipBtn";
	private const string mChangeWingStateLabel = "StateLabel";
	private const string mChangeWingNameLabel = "NameLabel";
	private const string mChangeWingHintLabel = "HintLabel";
	private const string mChangeWingLifeTime = "LifeTime";
	private const string mChangeWingAttr1 = "Attr1";
    private const string mChangeWingAttr2 = "Attr2";
	private const string mChangeWingPageGrid = "ChangePanel/Grid";
	private const string mWingPagePointPrefab = "UI/Main/Player/WingPagePoint";

	private const string mAttrPanel = "AttrPanel";

	private const string mAttrBackBtn = "AttrPanel/BackBtn";
	private const string mAttrGrid = "AttrPanel/ScrollList/Grid";
	private const string mWingAttrPrefab = "UI/Main/Player/WingAttr";

	private const string mWingBgCollider = "AttrPanel/Background";

    /// <summary>
    /// Matches the four _SetRaisePanelAttribute calls, which use row indices 0 to 3.
    /// </summary>
    private const int mMaxAttrNum = 4;
	/// <summary>
	/// Slot i on a page shows ShowKeys[mPage * 3 + i]. Show computes the page count with a literal
	/// 3, so the two must change together.
	/// </summary>
	private const int mMaxWingPerPage = 3;

	/// <summary>
	/// Zero-based page index into ShowKeys, shared by the paging, refresh and equip handlers.
	/// </summary>
	private int mPage = 0;  // 当前页数
	/// <summary>
	/// Set after a level-up so the total-attribute list is rebuilt the next time it is opened.
	/// </summary>
	private bool needRefreshAttr = false;
	/// <summary>
	/// Sum of horizontal drag since the last press on the change panel, read when the press ends.
	/// </summary>
	private float x = 0;

	public WingPanel()
		: base()
	{

	}

	/// <summary>
	/// Must run before Show, because the refresh methods only find widgets that were added here.
	/// </summary>
	public override void Init()
	{
		base.Init();

		UIButton tBackBtn = AddSubObject<UIButton>(mBackBtn);
		UIEventListener.Get(tBackBtn.gameObject).onClick += this.OnClickWingPanelBackBtn;

		UILabel tFightLabel = AddSubObject<UILabel>(mFightLabel);
		UILabel tWingName = AddSubObject<UILabel>(mWingName);
		UILabel tExpLabel = AddSubObject<UILabel>(mExpLabel);
		UIProgressBar tExpBar = AddSubObject<UIProgressBar>(mExpBar);
		Transform tWingObj = AddSubObject<Transform>(mWingObj);
		UISprite tTipBtn = AddSubObject<UISprite>(mRaiseBtnTip);
		UIImageButton tRaiseBtn = AddSubObject<UIImageButton>(mRaiseBtn);
		UIEventListener.Get(tRaiseBtn.gameObject).onClick += this.OnClickRaiseBtn;
		UIImageButton tQuickRaiseBtn = AddSubObject<UIImageButton>(mQuickRaiseBtn);
		UIEventListener.Get(tQuickRaiseBtn.gameObject).onClick += this.OnClickQuickRaiseBtn;
        UITexture tCostIcon = AddSubObject<UITexture>(mCostIcon);
        UISprite tCostIconColor = AddSubObject<UISprite>(mCostIconColor);
		UIEventListener.Get(tCostIcon.gameObject).onClick += this.OnClickItemIcon;
        UILabel tCostLabel = AddSubObject<UILabel>(mCostItemLabel);

		Transform tWingBgCollider = AddSubObject<Transform>(mWingBgCollider);
		UIEventListener.Get(tWingBgCollider.gameObject).onClick += this.OnAttrBgClick;

		// The raise-value labels are hidden once here, and no method in this class shows them
		// again.
		for (int i = 0; i < mMaxAttrNum; ++i)
		{
			UILabel tName = AddSubObject<UILabel>(mAttrPrefix + i.ToString() + "/" + mAttrName);
			UILabel tValue = AddSubObject<UILabel>(mAttrPrefix + i.ToString() + "/" + mAttrValue);
			UILabel tRaise = AddSubObject<UILabel>(mAttrPrefix + i.ToString() + "/" + mAttrRaise);
			NGUITools.SetActive(tRaise.gameObject, false);
		}

		Transform tChangeBg = AddSubObject<Transform>(mChangePanel);
		// Drag and press together implement swipe paging: drag accumulates x and release decides
		// the direction.
		UIEventListener.Get(tChangeBg.gameObject).onDrag += this.OnDragChangePanel;
		UIEventListener.Get(tChangeBg.gameObject).onPress += this.OnPressChangePanel;
		UIImageButton tCheckBtn = AddSubObject<UIImageButton>(mCheckTotalAttrBtn);
		UIEventListener.Get(tCheckBtn.gameObject).onClick += this.OnClickTotalAttrBtn;

		for (int i = 0; i < mMaxWingPerPage; ++i)
		{
			AddSubObject<Transform>(mChangeWingPrefix + i.ToString());
			AddSubObject<Transform>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingObj);
			UIImageButton wingEquipBtn = AddSubObject<UIImageButton>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingEquipBtn);
			UIEventListener tListener = UIEventListener.Get(wingEquipBtn.gameObject);
			tListener.onClick += this.OnClickEquipBtn;
			// The slot index stored here is read back in OnClickEquipBtn to pick the wing.
			tListener.parameter = i;
			UILabel tWingState = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingStateLabel);
			UILabel tChangeWingName = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingNameLabel);
			UILabel tWingHint = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingHintLabel);
			UILabel tWingLifeTime = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingLifeTime);
			UILabel tWingAddAttr1 = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingAttr1);
			UILabel tWingAddAttr2 = AddSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingAttr2);
		}
		UIGrid tPageGrid = AddSubObject<UIGrid>(mChangeWingPageGrid);

		Transform tAttrBg = AddSubObject<Transform>(mAttrPanel);
		// The total-attribute panel starts hidden and opens only through OnClickTotalAttrBtn.
		NGUITools.SetActive(tAttrBg.gameObject, false);
		UIButton tAttrBackBtn = AddSubObject<UIButton>(mAttrBackBtn);
		UIEventListener.Get(tAttrBackBtn.gameObject).onClick += this.OnClickAttrPanelBackBtn;
		UIGrid tAttrGrid = AddSubObject<UIGrid>(mAttrGrid);
	}

	// Called when the panel is enabled
	public override void Show(bool active)
	{
		base.Show(active);

		// Scans ShowKeys from the end for the last key whose modelId equals WingShowId. pageCount
		// ends as that key's 1-based position, and page = (position - 1) / 3. Example: 7 keys with
		// the match at index 4 gives position 5 and page 1. With no match pageCount reaches 0, and
		// (0 - 1) / 3 truncates to page 0.
		List<int> tKeys = Singleton<WingManager>.Instance.ShowKeys;
		int pageCount = tKeys.Count;
		for (int i = tKeys.Count; i > 0; --i)
		{
			WingShow tWingShow = Config.GetWingShow(tKeys[i - 1]);
			if (tWingShow.modelId != Singleton<WingManager>.Instance.WingShowId)
			{
				--pageCount;
				continue;
			}
			else
			{
				break;
			}
		}
		mPage = (pageCount - 1) / mMaxWingPerPage;

		// 根据page的数量初始化toggle
		GameObject pointPrefab = Resources.Load(mWingPagePointPrefab) as GameObject;
		// Rounds the page count up, so 7 keys give 3 pages. An empty list still yields 1, because
		// -1 / 3 truncates to 0.
		int mPageCount = (tKeys.Count - 1)/ 3 + 1;

		UIGrid tPageGrid = FindSubObject<UIGrid>(mChangeWingPageGrid);
		// Clears the old points first, since Show can run many times on the same panel.
		Utility.DeleteObjsChildrenImmediate(tPageGrid.transform);
		for (int i = 0; i < mPageCount; ++i)
		{
			GameObject go = NGUITools.AddChild(tPageGrid.gameObject, pointPrefab);
			// Each point is named by its page index so that _RefreshChangePanel can find it with
			// FindChild(mPage.ToString()).
			go.name = i.ToString();
			if (i == mPage)
			{
				go.GetComponent<UIToggle>().value = true;
			}
			else
			{
				go.GetComponent<UIToggle>().value = false;
			}
		}
		// Centres the row of points by shifting 20 units left per extra page; 3 pages give x =
		// -40.
		int tInitX = -(mPageCount - 1) * 20;
		tPageGrid.transform.localPosition = new Vector3(tInitX, -270f, 0);

		RefreshWingPanel();
		
		UIUtility.SwitchUI(false, false);
	}

	// Called when the panel is disabled
	public override void UnLoad(string panelName)
	{
		// Only UnityException is caught and logged; any other exception propagates to the caller.
		try
		{
			base.UnLoad(panelName);
			UIUtility.SwitchUI(false, true);
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.DebugLog);
		}
	}

	/// <summary>
	/// Static so that outside code can request a refresh; it does nothing unless the panel exists
	/// and is shown. Raise runs before attributes because _RefreshAttrPanel copies the fight label
	/// text.
	/// </summary>
	public static void RefreshWingPanel()
	{
		WingPanel wingPanel = UIControl.GetPanel<WingPanel>(Panels.WingPanel);
		if (null != wingPanel && wingPanel.IsShown)
		{
			wingPanel._RefreshRaisePanel();
			wingPanel._RefreshChangePanel();
			wingPanel._RefreshAttrPanel();
		}
	}

	// 刷新培养面板
	private void _RefreshRaisePanel()
	{
		/*
		* display the wing by wingId
		*/
		Transform tWingObj = FindSubObject<Transform>(mWingObj);
		// Picks the model: a positive level with no shown id uses the highest owned key, never
		// below 1, so keys {3, 5, 2} give 5. A positive level with a shown id uses that id, and
		// level 0 uses wing 1.
		if (Singleton<WingManager>.Instance.WingLevel > 0)
		{
			if (Singleton<WingManager>.Instance.WingShowId <= 0)
			{
				int tMaxId = 1;
				List<int> tKeys = new List<int>(Singleton<WingManager>.Instance.WingList.Keys);
				for (int i = 0; i < tKeys.Count; ++i)
				{
					if (tMaxId < tKeys[i])
					{
						tMaxId = tKeys[i];
					}
				}
				WingManager.EquipWing(tWingObj, tMaxId, LayerMask.NameToLayer(GameDefines.LayerNGUI));
			}
			else
			{
				WingManager.EquipWing(tWingObj, Singleton<WingManager>.Instance.WingShowId, LayerMask.NameToLayer(GameDefines.LayerNGUI));
			}
		}
		else
		{
			WingManager.EquipWing(tWingObj, 1, LayerMask.NameToLayer(GameDefines.LayerNGUI));
		}

		/* display the attributes by wingLevel */
		WingBase tWingBase = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel);
		// A null level entry leaves the labels, attributes and cost from the previous refresh in
		// place.
		if (tWingBase != null)
		{
			/* set the fight */
			UILabel tLabel = FindSubObject<UILabel>(mFightLabel);
			tLabel.text = AttrUtility.CalWingCombatPower(PersonControl.Instance.careerId, tWingBase,
				new List<int>(Singleton<WingManager>.Instance.WingList.Keys)).ToString();

			UILabel tWingName = FindSubObject<UILabel>(mWingName);
			tWingName.text = Singleton<StrTransferManager>.Instance.StrTransfer(tWingBase.wingName);

			UIProgressBar tNeedExpBar = FindSubObject<UIProgressBar>(mExpBar);
			UILabel tNeedExpLabel = FindSubObject<UILabel>(mExpLabel);
			tNeedExpLabel.text = Singleton<WingManager>.Instance.WingExp.ToString() + "/" + tWingBase.needExp;
			// Float division, so a needExp of 0 yields infinity or NaN rather than an exception.
			// Example: 30 of 120 gives 0.25.
			tNeedExpBar.value = (((float)Singleton<WingManager>.Instance.WingExp) / tWingBase.needExp) * 1f;	// 长度修改
			// Row 0 holds the physical or the magic first attribute depending on the career, while
			// rows 1 to 3 are shared. Each array is [attribute id, value].
			if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
			{
				_SetRaisePanelAttribute(0, tWingBase.phyAttr1[0], tWingBase.phyAttr1[1]);
			}
			else
			{
				_SetRaisePanelAttribute(0, tWingBase.magAttr1[0], tWingBase.magAttr1[1]);
			}
			_SetRaisePanelAttribute(1, tWingBase.attr2[0], tWingBase.attr2[1]);
			_SetRaisePanelAttribute(2, tWingBase.attr3[0], tWingBase.attr3[1]);
			_SetRaisePanelAttribute(3, tWingBase.attr4[0], tWingBase.attr4[1]);
			
			// raiseCost is [item id, required count], the same pair that raise() checks before
			// sending.
			_SetRaiseCost(tWingBase.raiseCost[0], tWingBase.raiseCost[1]);
		}
	}

	// ---------------------------点击幻化界面--------------------------------

	private void _RefreshChangePanel()
	{
		// Fills the three slots of page mPage and hides slots that have no key.
		List<int> tKeys = Singleton<WingManager>.Instance.ShowKeys;

		/* reset the point */
		int tCurrentPage = this.mPage * mMaxWingPerPage;
		UIGrid tPageGrid = FindSubObject<UIGrid>(mChangeWingPageGrid);
		Transform tPageToggle = tPageGrid.transform.FindChild(mPage.ToString());
		// Turns on the current page's point. The point must already exist, because Show creates
		// the points before the first refresh.
		tPageToggle.GetComponent<UIToggle>().value = true;

		for (int i = 0; i < mMaxWingPerPage; ++i)
		{
			if (tCurrentPage + i < tKeys.Count)
			{
				Transform tTransformShow = FindSubObject<Transform>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingObj);
				NGUITools.SetActive(tTransformShow.parent.gameObject, true);
				WingShow tShow = Config.GetWingShow(tKeys[tCurrentPage + i]);
				UIImageButton tEquipBtn = FindSubObject<UIImageButton>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingEquipBtn);
				UILabel tWingState = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingStateLabel);
				UILabel tWingName = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingNameLabel);
				UILabel tWingHint = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingHintLabel);
				UILabel tWingLifeTime = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingLifeTime);
				UILabel tWingAddAttr1 = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingAttr1);
				UILabel tWingAddAttr2 = FindSubObject<UILabel>(mChangeWingPrefix + i.ToString() + "/" + mChangeWingAttr2);

				tWingName.text = Singleton<StrTransferManager>.Instance.StrTransfer(tShow.wingName);
				tWingHint.text = tShow.obtainHint;

				// An id above 0 marks a present bonus. For the listed ids the value is divided by
				// 10 using integer division and shown as a percent, so 155 shows "15%". Names come
				// from dictionary key 9200 + id.
				if (tShow.attr1[0] > 0)
				{
					string tValue = tShow.attr1[1] + string.Empty;
					if (tShow.attr1[0] == 25
						|| tShow.attr1[0] == 26
						|| tShow.attr1[0] == 31
						|| tShow.attr1[0] == 32
						|| tShow.attr1[0] == 28
						|| tShow.attr1[0] == 29)
					{
						tValue = (tShow.attr1[1] / 10) + "%";
					}
					NGUITools.SetActive(tWingAddAttr1.gameObject, true);
					tWingAddAttr1.text = string.Format("{0}: {1}", Config.GetDictionary(9200 + tShow.attr1[0])._CN, tValue);
				}
				else
				{
					NGUITools.SetActive(tWingAddAttr1.gameObject, false);
				}

				if (tShow.attr2[0] > 0)
				{
					string tValue = tShow.attr2[1] + string.Empty;
					// The second bonus treats only ids 25 and 26 as percentages, a shorter list
					// than the first bonus uses.
					if (tShow.attr2[0] == 25
						|| tShow.attr2[0] == 26)
					{
						tValue = (tShow.attr2[1] / 10) + "%";
					}
					NGUITools.SetActive(tWingAddAttr2.gameObject, true);
					tWingAddAttr2.text = string.Format("{0}: {1}", Config.GetDictionary(9200 + tShow.attr2[0])._CN, tValue);
				}
				else
				{
					NGUITools.SetActive(tWingAddAttr2.gameObject, false);
				}

				// Ownership is decided by position: a slot counts as owned when its ShowKeys index
				// is below WingList.Count, not by looking up tShow.id.
				if (tCurrentPage + i < Singleton<WingManager>.Instance.WingList.Count)
				{
					// The shown wing gets a green state label instead of an equip button, and
					// other owned wings get the button.
					if (tShow.id == Singleton<WingManager>.Instance.WingShowId)
					{
						NGUITools.SetActive(tEquipBtn.gameObject, false);
						NGUITools.SetActive(tWingState.gameObject, true);
						tWingState.text = "#Green#" + Config.GetDictionary(522809)._CN;
					}
					else
					{
						NGUITools.SetActive(tEquipBtn.gameObject, true);
						NGUITools.SetActive(tWingState.gameObject, false);
					}

					// A positive WingList value is read as an expiry in Unix seconds, and the
					// remaining time is that value minus the current seconds. Zero or less hides
					// the lifetime label.
					if (Singleton<WingManager>.Instance.WingList[tShow.id] > 0)
					{
						NGUITools.SetActive(tWingLifeTime.gameObject, true);
						long nowtime = (long)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
						long past = Singleton<WingManager>.Instance.WingList[tShow.id] - (nowtime / 1000);
						// Example: 90000 seconds remaining gives 1 day 1 hour. Under a day it
						// shows hours and minutes, and under an hour only minutes.
						TimeSpan t = new TimeSpan(0, 0, (int)past);
						int day = t.Days;
						int hour = t.Hours;
						int minute = t.Minutes;
						if (day > 0)
						{
							tWingLifeTime.text = Config.GetDictionary(3116)._CN
							+ ":" + day + Config.GetDictionary(3034)._CN + hour + Config.GetDictionary(3028)._CN;
						}
						else if (hour > 0)
						{
							tWingLifeTime.text = Config.GetDictionary(3116)._CN
							+ ":" + hour + Config.GetDictionary(3028)._CN + minute + Config.GetDictionary(3035)._CN;
						}
						else
						{
							tWingLifeTime.text = Config.GetDictionary(3116)._CN
							+ ":" + minute + Config.GetDictionary(3035)._CN;
						}
					}
					else
					{
						NGUITools.SetActive(tWingLifeTime.gameObject, false);
					}
				}
				else
				{
					// Unowned slots show the text from entry 3141 and have neither an equip button
					// nor a lifetime.
					NGUITools.SetActive(tEquipBtn.gameObject, false);
					NGUITools.SetActive(tWingState.gameObject, true);
					tWingState.text = Config.GetDictionary(3141)._CN;
					NGUITools.SetActive(tWingLifeTime.gameObject, false);
				}
				// 更新模型
				WingManager.EquipWing(tTransformShow, tShow.id, LayerMask.NameToLayer(GameDefines.LayerNGUI));
			}
			else
			{
				// Hides the whole slot root, which the branch above re-enables when a later page
				// fills it.
				Transform tBg = FindSubObject<Transform>(mChangeWingPrefix + i.ToString());
				NGUITools.SetActive(tBg.gameObject, false);
			}
		}
	}

	// ---------------------------幻化界面总属性--------------------------------

	private void DeleteAttrItems()
	{
		// Destroy is deferred until the end of the frame, so childCount stays constant while this
		// loop runs and every child is visited.
		UIGrid tGrid = FindSubObject<UIGrid>(mAttrGrid);
		Transform tParent = tGrid.transform;
		for (int i = 0; i < tParent.childCount; ++i)
		{
			UnityEngine.Object.Destroy(tParent.GetChild(i).gameObject);
		}
	}

	/// <summary>
	/// The first row is combat power copied from the fight label, so this must run after
	/// _RefreshRaisePanel has set that label.
	/// </summary>
	private void _RefreshAttrPanel()
	{
		UIGrid tGrid = FindSubObject<UIGrid>(mAttrGrid);
		Transform tParent = tGrid.transform;
		// Immediate deletion keeps the old rows out of the grid before it repositions in the same
		// frame.
		Utility.DeleteObjsChildrenImmediate(tParent);
		GameObject tAttrPrefab = Resources.Load(mWingAttrPrefab) as GameObject;
		GameObject tAttrGo = UnityEngine.Object.Instantiate(tAttrPrefab) as GameObject;
		Transform tAttrItemTran = tAttrGo.transform;
		UILabel tAttrNameLabel = tAttrGo.GetComponent<UILabel>();
		UILabel tAttrValueLabel = tAttrItemTran.GetChild(0).GetComponent<UILabel>();
		tAttrItemTran.parent = tParent;
		tAttrItemTran.localScale = Vector3.one;
		tAttrNameLabel.text = Config.GetDictionary(3142)._CN;
		tAttrNameLabel.color = Color.green;
		tAttrValueLabel.text = FindSubObject<UILabel>(mFightLabel).text;

		// Sums values by attribute id, so identical ids merge into one row. Example: a level
		// attribute of id 5 worth 10 and a wing bonus of id 5 worth 3 give 13.
		Dictionary<int, int> tAttrDic = new Dictionary<int, int>();
		// 当前一级属性
		WingBase wingBase = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel);
		if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
		{
			if (!tAttrDic.ContainsKey(wingBase.phyAttr1[0]))
			{
				tAttrDic.Add(wingBase.phyAttr1[0], wingBase.phyAttr1[1]);
			}
			else
			{
				tAttrDic[wingBase.phyAttr1[0]] = wingBase.phyAttr1[1] + tAttrDic[wingBase.phyAttr1[0]];
			}
		}
		else
		{
			if (!tAttrDic.ContainsKey(wingBase.magAttr1[0]))
			{
				tAttrDic.Add(wingBase.magAttr1[0], wingBase.magAttr1[1]);
			}
			else
			{
				tAttrDic[wingBase.magAttr1[0]] = wingBase.magAttr1[1] + tAttrDic[wingBase.magAttr1[0]];
			}
		}
		// 二级属性
		if (!tAttrDic.ContainsKey(wingBase.attr2[0]))
		{
			tAttrDic.Add(wingBase.attr2[0], wingBase.attr2[1]);
		}
		else
		{
			tAttrDic[wingBase.attr2[0]] = wingBase.attr2[1] + tAttrDic[wingBase.attr2[0]];
		}
		if (!tAttrDic.ContainsKey(wingBase.attr3[0]))
		{
			tAttrDic.Add(wingBase.attr3[0], wingBase.attr3[1]);
		}
		else
		{
			tAttrDic[wingBase.attr3[0]] = wingBase.attr3[1] + tAttrDic[wingBase.attr3[0]];
		}
		if (!tAttrDic.ContainsKey(wingBase.attr4[0]))
		{
			tAttrDic.Add(wingBase.attr4[0], wingBase.attr4[1]);
		}
		else
		{
			tAttrDic[wingBase.attr4[0]] = wingBase.attr4[1] + tAttrDic[wingBase.attr4[0]];
		}
		// 拥有的所有翅膀的二级属性之和
		List<int> tKeys = new List<int>(Singleton<WingManager>.Instance.WingList.Keys);
		for (int i = 0; i < tKeys.Count; ++i)
		{
			WingShow tShow = Config.GetWingShow(tKeys[i]);
			if (tShow.attr1[0] > 0)
			{
				if (!tAttrDic.ContainsKey(tShow.attr1[0]))
				{
					tAttrDic.Add(tShow.attr1[0], tShow.attr1[1]);
				}
				else
				{
					tAttrDic[tShow.attr1[0]] = tAttrDic[tShow.attr1[0]] + tShow.attr1[1];
				}
			}
			if (tShow.attr2[0] > 0)
			{
				if (!tAttrDic.ContainsKey(tShow.attr2[0]))
				{
					tAttrDic.Add(tShow.attr2[0], tShow.attr2[1]);
				}
				else
				{
					tAttrDic[tShow.attr2[0]] = tAttrDic[tShow.attr2[0]] + tShow.attr2[1];
				}
			}
		}
		// 创建控件
		tKeys.Clear();
		tKeys = null;
		tKeys = new List<int>(tAttrDic.Keys);
		// Creates one row per summed id, in the dictionary's enumeration order.
		for (int i = 0; i < tKeys.Count; ++i)
		{
			_AddAttrPanelValue(tParent, tAttrPrefab, tKeys[i], tAttrDic[tKeys[i]]);
		}
		tGrid.repositionNow = true;
		// Repositions now so the new rows are laid out in this call.
		tGrid.Reposition();
	}

	// ---------------------------下面是工具函数--------------------------------

	// 培养的属性面板
	private void _SetRaisePanelAttribute(int i, int attrName, int attrValue)
	{
		try
		{
			// Attribute names are dictionary entries at 9200 + id, the same offset the other
			// attribute methods use.
			int attrId = 9200 + attrName;
			string tAttrName = Config.GetDictionary(attrId)._CN;
			string tAttrValue = attrValue.ToString();

			UILabel tAttrName_Label = FindSubObject<UILabel>(mAttrPrefix + i + "/" + mAttrName);
			UILabel tAttrValue_Label = FindSubObject<UILabel>(mAttrPrefix + i + "/" + mAttrValue);

			tAttrName_Label.text = tAttrName;
			tAttrValue_Label.text = tAttrValue;
		}
		catch (UnityException e)
		{
            LogManager.Log(e.ToString(), LogType.DebugLog);
		}
	}

    private void _SetRaiseCost(int costItemId, int needNum)
    {
        UITexture tItemIcon = FindSubObject<UITexture>(mCostIcon);
        // Stores the item id on the icon for OnClickItemIcon to read.
        UIEventListener.Get(tItemIcon.gameObject).parameter = costItemId;
        Item tItem = Config.GetItem(costItemId);
        Texture tTexture = Resources.Load(string.Format("Textures/ItemIcon/{0}", tItem.icon)) as Texture;
        tItemIcon.mainTexture = tTexture;

        UISprite tItemColor = FindSubObject<UISprite>(mCostIconColor);
        tItemColor.color = UIUtility.GetQualityColor(tItem.quality);

        UILabel tItemNumber = FindSubObject<UILabel>(mCostItemLabel);
        // The count turns green when owned items meet the requirement: 5/3 is green and 2/3 is
        // red.
        int itemCount = ItemHelper.GetItemCount(costItemId, true);
        tItemNumber.text = string.Format("{0}/{1}", itemCount, needNum);
        if (itemCount >= needNum)
        {
            tItemNumber.color = Color.green;
        }
        else
        {
            tItemNumber.color = Color.red;
        }
    }

    private void _AddAttrPanelValue(Transform grid, GameObject prefab, int attrName, int attrValue)
    {
        GameObject tAttrGo = UnityEngine.Object.Instantiate(prefab) as GameObject;
        Transform tAttrItemTran = tAttrGo.transform;
        tAttrItemTran.parent = grid;
        tAttrItemTran.localScale = Vector3.one;
        UILabel tAttrNameLabel = tAttrGo.GetComponent<UILabel>();
        UILabel tAttrValueLabel = tAttrItemTran.GetChild(0).GetComponent<UILabel>();
        int attrId = 9200 + attrName;
        string tAttrName = Config.GetDictionary(attrId)._CN;
        string tAttrValue = string.Empty;
        tAttrNameLabel.text = tAttrName;
        tAttrNameLabel.color = Color.yellow;
        // Pads short names: 2 characters give a spacing of 20, 4 give 0, and longer names get
        // negative spacing.
        tAttrNameLabel.spacingX = (4 - tAttrName.Length) * 10;
        if (attrName == 25
            || attrName == 26)
        {
            // attrValue / 10 is integer division before CeilToInt, so 155 shows "15%".
            tAttrValue = Mathf.CeilToInt(attrValue / 10) + "%";
        }
        else
        {
            tAttrValue = attrValue + string.Empty;
        }
        tAttrValueLabel.text = tAttrValue;
    }

	/// <summary>
	/// 点击翅膀界面的返回按钮
	/// </summary>
	public void OnClickWingPanelBackBtn(GameObject btn)
	{
		UnLoad(Panels.WingPanel);
	}

	/// <summary>
	/// Stops with a tip and cancels quick raise when the next level has no entry or the current
	/// cost items are short. Otherwise it sends a type-0 raise request. Its name is used as a
	/// string by InvokeRepeating and CancelInvoke.
	/// </summary>
	void raise()
	{
		WingBase wingBase = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel + 1);
		if (null == wingBase)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523012)._CN, Color.red, 0f);
			this.CancelInvoke("raise");
			return;
		}
		WingBase tWingBase = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel);
		int gemId = tWingBase.raiseCost[0];
		int gemNum = tWingBase.raiseCost[1];
		int curNum = ItemHelper.GetItemCount(gemId, true);
		if (curNum < gemNum)
		{
			this.CancelInvoke("raise");
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301807)._CN, Color.red, 0f);
			return;
		}

		Singleton<WingManager>.Instance.curRaiseType = 0;

		selnero.message.CGWingLevelUpOrEvolution tCGExpUpOrEvo = new selnero.message.CGWingLevelUpOrEvolution();
		tCGExpUpOrEvo.RaiseType = 0;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(tCGExpUpOrEvo);
		return;
	}

	public void OnClickRaiseBtn(GameObject btn)
	{
		raise();
	}

	public void OnClickQuickRaiseBtn(GameObject btn)
	{
		// Calls raise immediately and then every second. The repetition stops when raise fails or
		// a level-up arrives in OnWingRaiseup.
		this.InvokeRepeating("raise", 0f, 1f);
	}

	public void OnClickEquipBtn(GameObject btn)
	{
		UIEventListener tListener = UIEventListener.Get(btn);
		int tparam = (int)tListener.parameter;
		// Uses mPage at click time, so the slot maps to ShowKeys[page * 3 + slot].
		int wingShowId = Singleton<WingManager>.Instance.ShowKeys[mPage * mMaxWingPerPage + tparam];
		selnero.message.CGSetShowWingId tCGSetshowwingid = new CGSetShowWingId();
		tCGSetshowwingid.TemplateId = wingShowId;
		SingletonObject<NetManager>.Instance.SendToGameServer(tCGSetshowwingid);
	}


	public void OnClickTotalAttrBtn(GameObject btn)
	{
		Transform tAttrPanel = FindSubObject<Transform>(mAttrPanel);
		NGUITools.SetActive(tAttrPanel.gameObject, true);
		// The list is rebuilt only when a level-up flagged it; otherwise the rows from the last
		// build are shown.
		if (needRefreshAttr)
		{
			needRefreshAttr = false;
			_RefreshAttrPanel();
		}
	}

	// 点击培养详细属性界面的反回按钮
	public void OnClickAttrPanelBackBtn(GameObject btn)
	{
		Transform tAttrPanel = FindSubObject<Transform>(mAttrPanel);
		NGUITools.SetActive(tAttrPanel.gameObject, false);
	}

	// 点击培养消耗的材料小图标
	public void OnClickItemIcon(GameObject btn)
	{
		ItemData tItemData = new ItemData();
		// The item id comes from the parameter that _SetRaiseCost stored on the icon.
		tItemData.templateId = (int)(UIEventListener.Get(btn).parameter);
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenItemGetPanel(tItemData.templateId, btn.transform.position, tItemData, null);
	}

	// 点击背景
	private void OnAttrBgClick(GameObject btn)
	{
		Transform tAttrPanel = FindSubObject<Transform>(mAttrPanel);
		NGUITools.SetActive(tAttrPanel.gameObject, false);
	}

	// 根据服务器信息翅膀升级或进化
	public void OnWingRaiseup(bool bLevelup)
	{
		// The experience label briefly holds the bare value; the _RefreshRaisePanel call below
		// rewrites it as "exp/need".
		WingBase tBase = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel);
		UILabel tLabel = FindSubObject<UILabel>(mExpLabel);
		UIProgressBar tBar = FindSubObject<UIProgressBar>(mExpBar);
		tLabel.text = Singleton<WingManager>.Instance.WingExp.ToString();
		tBar.value = (((float)Singleton<WingManager>.Instance.WingExp) / tBase.needExp) * 1f;
		_RefreshRaisePanel();
		// A level-up ends quick raise and discards the old attribute rows, deferring the rebuild
		// until the panel is next opened.
		if (bLevelup)
		{
			this.CancelInvoke("raise");
			this.DeleteAttrItems();
			needRefreshAttr = true;
		}
	}

	/// <summary>
	/// Redraws only the raise and change views, because showing another wing does not change the
	/// summed attributes.
	/// </summary>
	public void OnChangeWingShow()
	{
		_RefreshRaisePanel();
		_RefreshChangePanel();
	}

	// ---------------------- 翻页信息 ------------------------

	public void OnDragChangePanel(GameObject btn, Vector2 delta)
	{
		x += delta.x;
	}
	public void OnPressChangePanel(GameObject btn, bool isPress)
	{
		if (!isPress)
		{
			// Swiping left by more than 50 units advances to the next page, swiping right goes
			// back, and a smaller drag does nothing.
			if (x< -50)
			{
				this.OnPageLeft();
			}
			else if (x > 50)
			{
				this.OnPageRight();
			}
		}
		else
		{
			// Pressing down starts a new drag measurement from zero.
			x = 0;
		}
	}

	public void OnPageLeft()
	{
		// The last page is (Count - 1) / 3, so 7 keys allow pages 0 to 2.
		if (mPage < (Singleton<WingManager>.Instance.ShowKeys.Count - 1) / mMaxWingPerPage)
		{
			++mPage;
			_RefreshChangePanel();
		}
	}

	public void OnPageRight()
	{
		if (mPage > 0)
		{
			--mPage;
			_RefreshChangePanel();
		}
	}
	
	// ---------------------- 小红点消失 -----------------------

	public void SetLittleMarkStatus(bool bShow)
	{
		// The red-dot sprite lives under the quick-raise button path, so this toggles that marker.
		UISprite tTipBtn = FindSubObject<UISprite>(mRaiseBtnTip);
		NGUITools.SetActive(tTipBtn.gameObject, bShow);
	}

    public void AnimaPlay()
    {

    }
}
