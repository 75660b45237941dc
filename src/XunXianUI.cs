/*
 * Grid cells for the player's treasure bag, plus a singleton that keeps them in step with
 * XunXianManager's treasure list. Each XunXianCell shows one of three looks: locked when its id
 * exceeds the unlocked bag size, empty, or the treasure's icon, quality colours, lock mark and
 * level. The manager refreshes cells by list index and blanks unlocked cells past the treasure
 * count. Clicks are routed by the cell's show type: tips in default and chat modes, and selection
 * for the level-up panel in LevelUp mode. In LevelUp mode a candidate is refused if its quality is
 * above the target's or it is locked.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

/// <summary>
/// 仙缘行(仙缘界面）上格子ui
/// </summary>
public class XunXianCell : MonoBehaviour {
	
	private const string mBg = "Bg";
	private const string mIcon = "Icon";
	private const string mFore = "Fore";
	private const string mQuality = "Quality";
	private const string mLock = "Lock";
	private const string mSelect = "Select";
	private const string mLevel = "Level";
private const string ItemBgName = "Bg";
private const string ItemLockBgName = "LockBg";
	
	private UISprite spriteBg;
	private UITexture spriteIcon;
	private UISprite spriteFore;
	private UISprite spriteQuality;
	private UISprite spriteLock;
	private UISprite spriteSelect;
	private UILabel levelLabel;
	
	private UIToggle toggle;
	
	private int cellId;//格子id
	private int showType;//操作弹框类型
	private TreasureData data;//仙缘 data
	
	public int m_cellId
	{
		get{ return cellId; }
	}
	
	public int m_showType
	{
		get{ return showType; }
	}
	
	public TreasureData m_data
	{
		set { data = value; }
		get { return data; }
	}
	
	void Awake()
	{
		spriteBg = this.transform.FindChild(mBg).GetComponent<UISprite>();
		spriteIcon = this.transform.FindChild(mIcon).GetComponent<UITexture>();
		spriteFore = this.transform.FindChild(mFore).GetComponent<UISprite>();
		spriteQuality = this.transform.FindChild(mQuality).GetComponent<UISprite>();
		spriteLock = this.transform.FindChild(mLock).GetComponent<UISprite>();
		spriteSelect = this.transform.FindChild(mSelect).GetComponent<UISprite>();
		levelLabel = this.transform.FindChild(mLevel).GetComponent<UILabel>();
		toggle = this.transform.GetComponent<UIToggle>();
		
		// The click listener is attached once in Awake and stays for the cell's lifetime.
		UIEventListener.Get (gameObject).onClick += OnSelfClick;
	}
	
	public void InitCell(int id)
	{
		cellId = id;
		// Ids above xunXianBagNum are locked; for example, with 20 unlocked slots, id 20 is open
		// and id 21 is locked.
		if(cellId > PersonControl.Instance.xunXianBagNum)
		{
			//状态：未开启
			OnCellNotOpen();
		}
		else
		{
			//状态：开启
			OnCellStateOpen();
		}
	}
	
	public void Init(ItemDef.XunXianCellClickShowType showType)
	{
		// Stored as an int and cast back to the enum when it is passed to the manager.
		this.showType = (int)showType;
	}
	
	/// <summary>
	/// 仙缘格子刷新
	/// </summary>
	public void RefeshCell(TreasureData data)
	{
		// The checks run in order: locked first, then empty. A treasure whose template lookup
		// fails falls back to the empty look.
		if(cellId > PersonControl.Instance.xunXianBagNum)
		{
			OnCellNotOpen();
		}		
		else if(data == null)
		{
			OnCellStateOpen();
		}
		else
		{
			this.data = data;
			
			Treasure treasure_tbl = Config.GetTreasure(data.templateId);
			if(treasure_tbl == null)
			{
				OnCellStateOpen();
			}
			else
			{			
				//显示bg
				spriteBg.spriteName = ItemBgName; //仙缘bg
				//显示icon
				NGUITools.SetActive(spriteIcon.gameObject, true);
				spriteIcon.mainTexture = TreasureUtility.GetIconTexture(treasure_tbl);		
				//显示fore
				NGUITools.SetActive(spriteFore.gameObject, true);
				spriteFore.color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);				
				//显示quality
				NGUITools.SetActive(spriteQuality.gameObject, true);
				spriteQuality.color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
				//显示lock
				NGUITools.SetActive(spriteLock.gameObject, data != null ? data.lockState == 1 : false); //是否锁定
				//显示lvl
				levelLabel.text = "Lv." + treasure_tbl.treasureLevel;
				
				// Resetting the toggle clears any level-up selection mark when the cell is
				// repainted.
				toggle.value = false;
			}
		}
	}
	
	/// <summary>
	/// 显示空格子
	/// </summary>
	public void SetDefaultValue()
	{
		if(cellId > PersonControl.Instance.xunXianBagNum)
		{
			OnCellNotOpen();
		}
		else
		{
			OnCellStateOpen();
		}
		// Clearing data makes OnSelfClick ignore the cell and SelectAll skip it.
		data = null;
	}
	
	/// <summary>
	/// 显示空格子 状态为开启
	/// </summary>
	private void OnCellStateOpen()
	{
		//显示为空方格
		spriteBg.spriteName = ItemBgName;
		//隐藏icon
		spriteIcon.mainTexture = null;
		//隐藏等级
		levelLabel.text = string.Empty;
		//隐藏fore
		NGUITools.SetActive(spriteFore.gameObject, false);
		//隐藏quality
		NGUITools.SetActive(spriteQuality.gameObject, false);
		//隐藏lock
		NGUITools.SetActive(spriteLock.gameObject, false);
		
		toggle.value = false;
	}
	
	/// <summary>
	/// 未开启
	/// </summary>
	private void OnCellNotOpen()
	{
		//显示为灰色方格
		spriteBg.spriteName = ItemLockBgName;
		//隐藏icon
		spriteIcon.mainTexture = null;
		//隐藏等级
		levelLabel.text = string.Empty;
		//隐藏fore
		NGUITools.SetActive(spriteFore.gameObject, false);
		//隐藏quality
		NGUITools.SetActive(spriteQuality.gameObject, false);
		//隐藏lock
		NGUITools.SetActive(spriteLock.gameObject, false);
		
		toggle.value = false;
	}
	
	/// <summary>
	/// 自身的点击函数
	/// </summary>
	/// <param name='button'>
	/// Button.
	/// </param>
	public void OnSelfClick(GameObject button)
	{
		if(data == null)
		{
			return;
		}
		
		// The cell forwards the click for every mode, and OnCellClick itself ignores LevelUp, so
		// only the toggle branch below handles it.
		XunXianCellManager.Instance.OnCellClick(data, (ItemDef.XunXianCellClickShowType)showType);
		
		//强化选择模式 处理toggle 因为利用这个ui，toggle自动处理的话会不正确
		if(showType == (int)ItemDef.XunXianCellClickShowType.LevelUp)
		{
			// The toggle is flipped by hand and flipped back if the manager rejects the selection,
			// so a refused candidate stays unselected.
			toggle.value = !toggle.value;
			bool result = XunXianCellManager.Instance.OnCellToggled(data, (ItemDef.XunXianCellClickShowType)showType, toggle.value);
			if(false == result)
			{
				toggle.value = !toggle.value;
			}
		}
	}
	
	/// <summary>
	/// 是否被选择
	/// </summary>
	/// <param name='selected'>
	/// If set to <c>true</c> selected.
	/// </param>
	public void SetSelected(bool selected)
	{
		if(showType == (int)ItemDef.XunXianCellClickShowType.LevelUp && toggle != null)
		{
			// Only LevelUp cells carry a selection state, and other modes ignore this call.
			toggle.value = selected;
		}
	}
	
	/// <summary>
	/// 设置默认状态，空白
	/// </summary>
	public void SetDefaultState()
	{
		spriteBg.spriteName = ItemBgName;
		spriteIcon.mainTexture = null;		
		NGUITools.SetActive(spriteFore.gameObject, false);
		NGUITools.SetActive(spriteQuality.gameObject, false);
	}
	
	/// <summary>
	/// 刷新
	/// </summary>
	/// <param name='treasure_tbl'>
	/// Data.
	/// </param>
	public void RefrenshDataWhenShow(Treasure treasure_tbl)
	{
		// A null template shows the blank look through SetDefaultState, which, unlike
		// OnCellStateOpen, does not touch the level label, the lock mark or the toggle.
		if(treasure_tbl == null)
		{
			SetDefaultState();
			return;
		}
		
		//显示bg
		spriteBg.spriteName = ItemBgName; //仙缘bg
		//显示icon
		spriteIcon.mainTexture = TreasureUtility.GetIconTexture(treasure_tbl);		
		//显示fore
		NGUITools.SetActive(spriteFore.gameObject, true);
		spriteFore.color = UIUtility.GetQualityColor(treasure_tbl.treasureQuality);				
		//显示quality
		NGUITools.SetActive(spriteQuality.gameObject, true);
		spriteQuality.color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
	}
}

public class XunXianCellManager : Singleton<XunXianCellManager>
{
	public const int MaxPageCount = 5;
	public const int MaxCellNum = 100;
	
	public List<XunXianCell> TreasureCellList = new List<XunXianCell>();
	
	public void InitCellList(ItemDef.XunXianCellClickShowType showType)
	{	
		// Loops over the first CurrentTreasureNum entries, skipping null treasures and null cells.
		for(int i = 0; i < XunXianManager.Instance.CurrentTreasureNum; i++)
		{
			TreasureData data = XunXianManager.Instance.TreasureList[i];
			if(data == null)
			{
				//不做特别处理，等发送相应消息之后刷新
				continue;
			}
			
			if(null == TreasureCellList[i])
			{
				continue;
			}
			
			TreasureCellList[i].Init(showType);
		}
		
		// Show types are set only on cells whose treasure is present, before the shared repaint.
		_RefeshTreasureCellList();
	}
	
	public void RefreshCellList()
	{
		XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
		if(null != panel)
		{
			// Nothing is repainted until XunXianManager reports that its UI setup is finished.
			if(!XunXianManager.Instance.BInitUIFinished)
			{
				return;
			}
			
			//强化次数
			panel.RefeshMoneyInfo();			
			_RefeshTreasureCellList();
		}
	}
	
	/// <summary>
	/// 所有仙缘格子ui刷新
	/// </summary>
	private void _RefeshTreasureCellList()
	{		
		for(int i = 0; i < XunXianManager.Instance.CurrentTreasureNum; i++)
		{
			TreasureData data = XunXianManager.Instance.TreasureList[i];
			if(data == null)
			{
				continue;
			}
			
			if(null == TreasureCellList[i])
			{
				continue;
			}
			
			// List index i maps straight to cell i, so the order of TreasureList sets the bag
			// layout.
			TreasureCellList[i].RefeshCell(data);
		}
		
		//剩余用空白填充
		FillingCell(XunXianManager.Instance.CurrentTreasureNum);
	}
	
	/// <summary>
	/// 填充未有的格子
	/// </summary>
	private void FillingCell(int startIndex)
	{
		// Stops at the unlocked bag size; for example, 12 treasures, 20 unlocked slots and 30
		// cells blank indices 12 to 19 and leave 20 to 29 as they are.
		for(int i = startIndex; i < TreasureCellList.Count; i++)
		{
			if(i >= PersonControl.Instance.xunXianBagNum)
			{
				break;
			}
			
			if(null == TreasureCellList[i])
			{
				continue;
			}
			TreasureCellList[i].SetDefaultValue();
		}
	}
	
	/// <summary>
	/// 仙缘格子点击
	/// </summary>
	/// <param name='data'>
	/// Data.
	/// </param>
	public void OnCellClick(TreasureData data, ItemDef.XunXianCellClickShowType showType)
	{
		if(showType == ItemDef.XunXianCellClickShowType.Deafult || showType == ItemDef.XunXianCellClickShowType.Chat)
		{
			BagTipsManager.Instance.OnTreasureTipsShow(data, showType);
		}
	}
	
	/// <summary>
	/// 仙缘格子点击特效 在recreateui方法中调用ui格子svalue赋值false会执行回调，即执行到这里，要判断处理
	/// </summary>
	/// <returns>是否赋值成功</returns>
	public bool OnCellToggled(TreasureData data, ItemDef.XunXianCellClickShowType showType, bool isSelected)
	{
		// Once the panel exists, deselection is always accepted, while selection is checked
		// against the panel's target treasure.
		if(showType != ItemDef.XunXianCellClickShowType.LevelUp || data == null)
		{
			return false;
		}
		
		XunXianLevelUpPanel panel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;
		
		if(null == panel)
		{
			return false;
		}
		
		if(!isSelected)
		{
			panel.SelectTreasure(data, isSelected);
			return true;
		}
		else
		{
			TreasureData targetTreasureData = panel.TargetTreasureData;
			bool result = false;
			
			// Both lookups go through Config by templateId, and a candidate with no table row is
			// refused.
			Treasure target_treasure_tbl = Config.GetTreasure(targetTreasureData.templateId);
			Treasure treasure_tbl = Config.GetTreasure(data.templateId);
			if(treasure_tbl == null)
			{
				return false;
			}
			
			// A candidate with higher quality than the target is refused, for example quality 3
			// onto a quality 2 target, while equal quality passes.
			if(treasure_tbl.treasureQuality > target_treasure_tbl.treasureQuality)
			{
				//你选择的被强化仙缘没有被缘仙的品质高！
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(307006)._CN, Color.red);
			}
			else if(data.lockState == 1)
			{
				//被锁定仙缘不能进行强化操作！				
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(307005)._CN, Color.red);
			}
			else
			{
				result = true;
			}
			
			if(result)
			{
				panel.SelectTreasure(data, isSelected);
			}
			
			return result;
		}	
	}
	
	/// <summary>
	/// 选择最佳可用仙缘
	/// </summary>
	public void SelectAll()
	{
		XunXianLevelUpPanel panel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;
		
		if(null != panel)
		{
			// Scans every cell, not only the first CurrentTreasureNum, and relies on m_data being
			// null for empty cells.
			TreasureData targetTreasureData = panel.TargetTreasureData;
			Treasure target_treasure_tbl = Config.GetTreasure(targetTreasureData.templateId);
			
			List<XunXianCell> TreasureCellList = XunXianCellManager.Instance.TreasureCellList;
			for(int i = 0; i < TreasureCellList.Count; i++)
			{
				if(TreasureCellList[i].m_data == null)
				{
					continue;
				}
				
				Treasure treasure_tbl = Config.GetTreasure(TreasureCellList[i].m_data.templateId);
				if(treasure_tbl == null)
				{
					continue;
				}
				
				// Auto-select also skips quality 3 and above on top of the manual rules, so those
				// treasures can only be picked by hand.
				if(treasure_tbl.treasureQuality >= 3)
				{
					continue;
				}
				
				if(treasure_tbl.treasureQuality > target_treasure_tbl.treasureQuality)
				{
					continue;
				}
				
				if(TreasureCellList[i].m_data.lockState == 1)
				{
					continue;
				}
				
				// The cell's toggle and the panel's selection are set together so both stay in
				// step.
				TreasureCellList[i].SetSelected(true);
				panel.SelectTreasure(TreasureCellList[i].m_data, true);
			}
		}
	}
}
