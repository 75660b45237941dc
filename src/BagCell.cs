/*
 * Drives one NGUI slot in an item grid. It finds its child widgets by name and shows an item's
 * icon, quality tint, stack count, cooldown, lock, grey overlay, bind mark and comparison arrow,
 * then dispatches clicks by mode. Callers pick a mode with Init, which also finds the extra
 * widgets that mode needs. They then push content through RefeshCell, UpdateState,
 * RefrenshDataWhenShow or updateInforWhenQianDao. The current ItemData and the cooldown length are
 * shared with Update, which redraws the cooldown every frame, and a cell whose id exceeds
 * PersonControl.Instance.bagNum is drawn locked.
 */
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using SqlCipher4Unity3D;
using uSequencerRuntime;
public class BagCell : MonoBehaviour {
	private UISprite spriteBg;
	private UITexture spriteIcon;
	private UISprite spriteFore;
	private UISprite spriteQuality;
	private UISprite spriteLock;
	private UISprite spriteArrow;
	/// <summary>
	/// Grey overlay whose visibility is driven by fillAmount rather than by activation: 0 shows
	/// nothing, 1 covers the cell, and values in between show a cooldown sweep.
	/// </summary>
	private UISprite spriteInvaild;
	private UISprite select;
	private UILabel countLabel;
	private UILabel cdLabel;
	private UILabel strengthLevel;
	//玩家身份认证
	private UISprite spriteAuthen;
    //弟子身份认证
    private UISprite SpritePlayer;
	private UISprite spriteCouldCollct;
	private Transform spriteCouldSign;
	private UISprite spriteHighLight;
	private Transform spriteCollctMark;
	private Transform tip;
	public bool debug = false;


	/// <summary>
	/// Child object names passed to FindChild; if a prefab child is renamed, the matching field
	/// stays null, and the null-checked paths then silently skip that widget.
	/// </summary>
	private const string mBg = "Bg";
	private const string mIcon = "Icon";
	private const string mFore = "Fore";
	private const string mQuality = "Quality";
	private const string mLock = "Lock";
	private const string mArrow = "Arrow";
	private const string mInvaild = "Invaild";
	private const string mCountLabel = "CountLabel";
	private const string mCDLabel = "CDLabel";
	private const string mStrengthLevel = "StrengthLevel";
	private const string mSpriteHighLight = "HighLight";
	private const string mCollect = "Collect";
	private const string mCollectMark = "CollectMark";
	private const string mCouldCollct = "CouldCollect";
	private const string mCouldSign = "CouldSign";
	private const string mTips = "Tips";
	private const string mSelect = "HaveSelect";
    private const string mAuthen = "Authen";
    private const string mBind = "Bind";//绑定，代表装备不能卖
	private UIToggle toggle;
	public UIToggle _toggle {
		get { return toggle; }
	}

	/// <summary>
	/// Holds the int value of the ItemDef.EquipCellClickShowType passed to Init; until Init runs it
	/// is 0, and both click handlers branch on it.
	/// </summary>
	private int showType;

	/// <summary>
	/// Compared against PersonControl.Instance.bagNum: an id greater than it is a locked slot, so
	/// with bagNum 40, cell 40 is usable and cell 41 is locked.
	/// </summary>
	private int cellId = 0;

	public int m_cellId {
		get { return cellId;}
	}

	private ItemData _data;
	public ItemData m_data {
		get { return _data; }
		set {
			if(debug && transform.parent.name == "1")
			{
			}
			_data = value;
		}
	}

	void Awake()
	{
		// Only the widgets every mode uses are looked up here; highlight, strength label,
		// selection and sign-in markers are found later by Init, according to the show type.
		Transform child = null;
		child = transform.FindChild(mBg);
		if( null != child)
		{
			spriteBg = child.GetComponent<UISprite>();
		}

		child = transform.FindChild(mIcon);
		if(null != child)
		{
			spriteIcon = child.GetComponent<UITexture>();
		}
		child = transform.FindChild(mFore);
		if(null != child)
		{
			spriteFore = child.GetComponent<UISprite>();
		}
		child = transform.FindChild(mQuality);
		if(null != child)
		{
			spriteQuality = child.GetComponent<UISprite>();
		}
		child = transform.FindChild(mLock);
		if(null != child)
		{
			spriteLock = child.GetComponent<UISprite>();
		}
		child = transform.FindChild(mArrow);
		if(child != null)
		{
			spriteArrow = child.GetComponent<UISprite>();
		}
		child = transform.FindChild(mInvaild);
		if(child != null)
		{
			spriteInvaild = child.GetComponent<UISprite>();
		}
		child = transform.FindChild(mCountLabel);
		if(child != null)
		{
			countLabel = child.GetComponent<UILabel>();
		}
		child = transform.FindChild(mCDLabel);
		if(child != null)
		{
			cdLabel = child.GetComponent<UILabel>();
		}

		// Starts empty so a pooled or fresh cell shows no leftover icon before data arrives.
		if( null != spriteIcon)
		{
			spriteIcon.mainTexture = null;
		}
		if( null != spriteFore)
		{
			NGUITools.SetActive(spriteFore.gameObject, false);
		}
		if( null != spriteQuality)
		{
			NGUITools.SetActive(spriteQuality.gameObject, false);
		}
		// The overlay is left active at fill 0, so later code can grey the cell just by changing
		// fillAmount.
		if( null != spriteInvaild)
		{
			NGUITools.SetActive(spriteInvaild.gameObject, true);

			spriteInvaild.fillAmount = 0f;
		}

        #region Authen
        //认证状态
        child = transform.FindChild(mAuthen);
        if (child != null) 
        {
            spriteAuthen = child.GetComponent<UISprite>();
            spriteAuthen.gameObject.SetActive(false);
        }
        // The Bind child is stored in SpritePlayer; later code shows it only for items whose
        // bindState is 1 or 2.
        child = transform.FindChild(mBind);
        if (child != null)
        {
            SpritePlayer = child.GetComponent<UISprite>();
            SpritePlayer.gameObject.SetActive(false);
        }
        #endregion

		// NGUI's click delegate passes a GameObject, so this registers the OnSelfClick(GameObject)
		// overload, not the parameterless one.
		UIEventListener.Get(gameObject).onClick += OnSelfClick;
	}

	/// <summary>
	/// Assumes a CountLabel child exists; red and green are full-intensity RGB with alpha 1.
	/// </summary>
	public void setCountLabelText(string text, bool red){
		countLabel.text = text;
		if(red)
		{
			countLabel.color = new Color(1f,0f,0f,1f);
		}
		else
		{
			countLabel.color = new Color(0f,1f,0f,1f);
		}
	}

	/// <summary>
	/// Cooldown length in seconds, set by RefeshCell from the table's cooling value in
	/// milliseconds; Update divides the remaining time by it.
	/// </summary>
	private float CDTime = 0;
	void Update()
	{
		// m_data.cdTime is only read here, never decremented, so whatever owns the ItemData must
		// count it down for the sweep and label to move.
		if(m_data != null && m_data.cdTime > 0)
		{
			spriteInvaild.fillAmount = m_data.cdTime/CDTime;
			if( null != cdLabel)
			{
				cdLabel.text = TimeStamp.GetFormatStrTime(m_data.cdTime);
			}
		}
		else
		{
			if( null != cdLabel)
			{
				cdLabel.text = string.Empty;
			}
		}
	}

	public void InitCell(int id)
	{
		cellId = id;
		// Same lock rule as RefeshCell and SetDefaultValue: ids above the unlocked bag size show
		// the lock.
		if(cellId > PersonControl.Instance.bagNum)
		{
			OnCellStateLock();
		}
		else
		{
			OnCellStateUnLock();
		}
	}

	public void Init(ItemDef.EquipCellClickShowType showType)
	{
		this.showType = (int)showType;
		if(this.showType == (int)ItemDef.EquipCellClickShowType.TipsWear || this.showType == (int)ItemDef.EquipCellClickShowType.TipsWear4Cultivation)
		{
			// 完善eqip的显示细节
			if(null == spriteHighLight)
			{
				// These show types require HighLight, StrengthLevel and HaveSelect children,
				// because the lookups are used directly. The null checks make a second Init reuse
				// the first lookup, and the new widgets start hidden or blank.
				spriteHighLight = transform.FindChild(mSpriteHighLight).GetComponent<UISprite>();
				spriteHighLight.gameObject.SetActive(false);
			}
			if(null == strengthLevel)
			{
				strengthLevel = transform.FindChild(mStrengthLevel).GetComponent<UILabel>();
				strengthLevel.text = string.Empty;
				
			}

			if(select == null)
			{
				select = transform.FindChild(mSelect).GetComponent<UISprite>();
			}

			if(this.showType == (int)ItemDef.EquipCellClickShowType.TipsWear)
			{
				spriteInvaild.fillAmount = 0.0f;
			}
			else if(this.showType == (int)ItemDef.EquipCellClickShowType.TipsWear4Cultivation)
			{
				// Reads m_data when Init runs, so the data must be assigned before Init for this
				// check to apply; an EquipPlay with refineMax <= 0 is fully greyed, matching the
				// refusal in OnEquipSelfClick.
				if(m_data != null)
				{
                    
					EquipPlay temp = Config.GetEquipPlay(m_data.templateId);
					if(temp != null)
					{
						if(temp.refineMax<=0)
						{
							spriteInvaild.fillAmount = 1.0f;
						}
						else
						{
							spriteInvaild.fillAmount = 0.0f;
						}
					}
				}
			}
		}
		else if((this.showType == (int)ItemDef.EquipCellClickShowType.TipsUnload ||this.showType == (int)ItemDef.EquipCellClickShowType.TipsUnload4Cultivation))
		{
			if(select == null)
			{
				select = transform.FindChild(mSelect).GetComponent<UISprite>();
			}
			if( null != spriteHighLight)
			{
				NGUITools.SetActive(spriteHighLight.gameObject, false);
			}

			if(null != spriteArrow)
			{
				spriteArrow.spriteName = string.Empty;
			}

            #region Authen
            //认证
            if (null != SpritePlayer)
            {
                NGUITools.SetActive(SpritePlayer.gameObject, false);
            }
            #endregion
		}
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.PickUp)
        {
            // PickUp keeps exactly the state Awake left; only OnSelfClick(GameObject) treats it
            // like a wear tip.
            return;
        }
		else if(this.showType == (int)ItemDef.EquipCellClickShowType.MOpenUp)
		{
			if(select == null)
			{
				select = transform.FindChild(mSelect).GetComponent<UISprite>();
			}

			// These are the widgets updateInforWhenQianDao toggles; all start hidden, and that
			// method needs this MOpenUp setup because it uses them unchecked.
			if(null == spriteCollctMark)
			{
				spriteCollctMark = transform.FindChild(mCollectMark);
				spriteCollctMark.gameObject.SetActive(false);
			}

			if(null == spriteCouldSign)
			{
				spriteCouldSign = transform.FindChild(mCouldSign);
				spriteCouldSign.gameObject.SetActive(false);
			}

			if(null == spriteHighLight)
			{
				spriteHighLight = transform.FindChild(mSpriteHighLight).GetComponent<UISprite>();
				spriteHighLight.gameObject.SetActive(false);
			}

			if(null == spriteCouldCollct)
			{
				spriteCouldCollct = transform.FindChild(mCouldCollct).GetComponent<UISprite>();
				spriteCouldCollct.gameObject.SetActive(false);
			}
			if(null == tip)
			{
				tip = transform.FindChild(mTips);
				tip.gameObject.SetActive(false);
			}

		}
		else if(this.showType == (int)ItemDef.EquipCellClickShowType.GetReword)
		{
			// GetReword finds only the collect markers, not the selection or tip widgets.
			if(null == spriteCouldCollct)
			{
				spriteCouldCollct = transform.FindChild(mCouldCollct).GetComponent<UISprite>();
				spriteCouldCollct.gameObject.SetActive(false);
			}
			if(null == spriteCollctMark)
			{
				spriteCollctMark = transform.FindChild(mCollectMark);
				spriteCollctMark.gameObject.SetActive(false);
			}
		}
		else
		{
			if( null != spriteHighLight)
			{
				NGUITools.SetActive(spriteHighLight.gameObject, false);
			}
			// Any other show type leaves the toggle off, so the cell shows no toggle selection
			// state.
			if(null != toggle)
				toggle.enabled = false;
		}
	}

	public void RefeshCell(ItemData data)
	{
		// A locked slot ignores the passed data and keeps m_data unchanged.
		if(cellId > PersonControl.Instance.bagNum)
		{
			OnCellStateLock();
			return;
		}
		// A null item clears m_data, and the visuals are reset to the empty unlocked
		// state.
		if(data == null)
		{
			m_data = null;
			OnCellStateUnLock();
			return;
		}
		
		m_data = data;
		Item tbl = Config.GetItem(data.templateId);
		// With no table row, m_data is already replaced but the visuals keep their previous state.
		if( tbl == null )
			return;
		// Example: cooling 5000 ms gives CDTime 5; with 2 s left, the fill is 1 - 2/5 = 0.6. The
		// match or mismatch call below then sets the fill again (0 or 1), and after that Update
		// rewrites it each frame while cdTime > 0.
		if(tbl.cooling > 0 && data.cdTime > 0)
		{
			CDTime = tbl.cooling/1000f;
			if(spriteInvaild != null)
			{
				spriteInvaild.fillAmount = 1 - data.cdTime/CDTime;
			}
			cdLabel.text = TimeStamp.GetFormatStrTime(data.cdTime);
		}
		else
		{
			if(spriteInvaild != null)
			{
				spriteInvaild.fillAmount = 1;
			}
			if( null != cdLabel)
			{
				cdLabel.text = string.Empty;
			}
		}
        if (spriteAuthen != null)
        {
            spriteAuthen.gameObject.SetActive(false);
        }

        // Profession 0 means any career; otherwise it must equal the player's careerId.
        // ItemHelper.IsMusicMatchSex adds a second filter, and failing either greys the cell and
        // clears the arrow.
        if (tbl.profession != 0 && tbl.profession != PersonControl.Instance.careerId)
        {
            OnCellStateMisMatch(tbl);
        }
        else if (!ItemHelper.IsMusicMatchSex(tbl))
        {
            OnCellStateMisMatch(tbl);
        }
        else
        {
            OnCellStateMatch(tbl);
            // The comparison arrow is computed only for usable items, after OnCellStateMatch has
            // drawn the base state.
            SetEquipAttrComparisionState(data);
        }

        // Stack counts are shown only for stackable items (composition > 0) and shortened by
        // Utility.GetShortNumOne.
        if (tbl.composition > 0)
        {
            countLabel.text = Utility.GetShortNumOne(data.stackCount).ToString();

        } else {
            countLabel.text = string.Empty;
        }

		// Virtual items overwrite the count set just above, using GameUtility's formatting
		// instead.
		if(tbl.type == (int)ItemDef.ItemType.VIRTUAL){
			countLabel.text = GameUtility.GetNumberString(data.stackCount);
		}

        #region Authen
        if (null != SpritePlayer)
        {
            // bindState 1 or 2 shows the Bind mark; any other value hides it.
            SpritePlayer.gameObject.SetActive(data.bindState == 2 || data.bindState == 1);
        }
        #endregion

    }

	public void SetDefaultValue()
	{
		if(cellId > PersonControl.Instance.bagNum)
		{
			OnCellStateLock();
		}
		else
		{
			OnCellStateUnLock();
		}
		// m_data is cleared after the visual reset, so a later click sees an empty cell and may
		// trigger slot expansion if the cell is locked.
		m_data = null;

	}

	#region Expand base
	/// <summary>
	/// base layer Toggle state: match
	/// </summary>
	/// <param name="item_tbl">Item_tbl.</param>
	private void OnCellStateMatch( Item item_tbl)
	{
		// Precondition: m_data must already be set, because the Authen check reads
		// m_data.randAttrCount; both callers assign it first.
		SetLock(false);
		//icon

		spriteIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
		//quality
		ShowQuality(item_tbl.quality);

		// 没有展示悬浮物
		if(null != spriteInvaild)
		{
			spriteInvaild.fillAmount = 0f;
		}

        #region Authen
		// 展示认证标识
        if (spriteAuthen != null && item_tbl.type == (int)ItemDef.ItemType.EQUIP)
        {
            Equip equip = Config.GetEquip(item_tbl.id);
            if (equip != null)
            {
                // Shows the Authen mark only for equipment whose randPropertyGenType is 3 and
                // whose item has no random attributes rolled yet.
                spriteAuthen.gameObject.SetActive(equip.randPropertyGenType == 3 && !(m_data.randAttrCount > 0));
            }
        }
        #endregion
	}

	/// <summary>
	/// base layer Toggle state: mismatch
	/// </summary>
	/// <param name="item_tbl">Item_ddl</param>
	private void OnCellStateMisMatch( Item item_tbl)
	{
        #region icon
        // Draws the item normally but covers it with the full grey overlay and removes the
        // comparison arrow, so unusable items never show an up or down hint.
        SetLock(false);
		spriteIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
        #endregion
        #region quality
        ShowQuality(item_tbl.quality);
        #endregion

        spriteInvaild.fillAmount = 1f;		// 展示悬浮物

        #region arrow
        // 装备对比不展示箭头
        if (spriteArrow != null)
        {
            spriteArrow.spriteName = string.Empty;
        }
        #endregion
	}

	/// <summary>
	/// base layer Toggle state: unlock
	/// </summary>
	private void OnCellStateUnLock()
	{
        #region icon
        // The empty usable-slot look: no icon, tint, overlay, arrow, count, cooldown text, Authen
        // or Bind mark; m_data is not touched here.
        SetLock(false);
        if (spriteIcon != null)
		    spriteIcon.mainTexture = null;
        #endregion
        #region quality
        HideQuality();
		#endregion
        
        if (spriteInvaild != null)
            spriteInvaild.fillAmount = 0f;		// 没有展示悬浮物

        #region Arrow
		if(spriteArrow != null)
		{
			spriteArrow.spriteName = string.Empty;
		}
        #endregion
        
        #region number count
		if(countLabel != null)
		{
			countLabel.text =string.Empty;
		}
        #endregion
        
        #region cd number count
		if(cdLabel != null)
		{
			cdLabel.text =string.Empty;
		}
        #endregion

        #region Authen
        // 不展示认证标识
        if (spriteAuthen != null)
        {
            spriteAuthen.gameObject.SetActive(false);
        }
        #endregion

        #region Player
        //弟子
        if (null != SpritePlayer)
        {
            SpritePlayer.gameObject.SetActive(false);
        }
        #endregion
    }

	/// <summary>
	/// base layer Toggle state: lock
	/// </summary>
	private void OnCellStateLock()
	{
		// Same reset as the unlock state, plus the lock sprite. This path uses spriteLock
		// directly, so a Lock child is required for cells that can be locked.
		SetLock(true);
		NGUITools.SetActive(spriteLock.gameObject, true);
		//icon
        if (spriteIcon != null)
		    spriteIcon.mainTexture = null;
		//quality
		HideQuality();
		
		if(spriteInvaild != null)
			spriteInvaild.fillAmount = 0f;		// 没有展示悬浮物

		//arrow
		if(spriteArrow != null)
		{
			spriteArrow.spriteName = string.Empty;
		}
		//number count
		if(countLabel != null)
		{
			countLabel.text =string.Empty;
		}
		//cd number count
		if(cdLabel != null)
		{
			cdLabel.text =string.Empty;
		}

        #region Authen
        // 不展示认证标识
        if (spriteAuthen != null)
        {
            spriteAuthen.gameObject.SetActive(false);
        }
        #endregion

        #region Player
        //弟子
        if (null != SpritePlayer)
        {
            SpritePlayer.gameObject.SetActive(false);
        }
        #endregion
    }

	/// <summary>
	/// Self clicked.
	/// </summary>
	public void OnSelfClick()
	{
        // Logs the parent name as the page and the item's table name; the lookup uses
        // Config.GetItem's result without a null check.
        string pageIndex = transform.parent.name;
        string itemName = "null";
        if (m_data != null)
        {
            itemName = Config.GetItem(m_data.templateId).name;
        }
        Debug.LogError(string.Format("[点击背包] 第 {0} 页，名称 ： {1}",pageIndex, itemName));

		// An empty cell does nothing unless it is beyond the bag size, in which case the role
		// panel's bag is asked to expand up to this cell id.
		if(m_data == null) 
		{
			// 开启格子操作
			if(cellId > PersonControl.Instance.bagNum)
			{
				RolePanel roleNewPanel = UIControl.GetPanel(Panels.RolePanel) as RolePanel;
				if(roleNewPanel != null)
                {
					roleNewPanel.roleBag.OnExpandBtnClick(cellId);
                }
			}
			return;
		}

		// Items go to BagCellManager with this cell's show type, which decides the tip or action.
		BagCellManager.Instance.OnBagCellClickHandle(m_data, showType);
	}

	public void OnSelfClick(GameObject button)
	{
		// Empty cells ignore this click entirely, including locked ones.
		if(m_data != null)
		{
			// Wear and pick-up modes open the plain Tips view instead of their own show type.
			if(showType == (int)ItemDef.EquipCellClickShowType.TipsWear || showType == (int)ItemDef.EquipCellClickShowType.TipsWear4Cultivation || showType == (int)ItemDef.EquipCellClickShowType.PickUp)
			{
				BagCellManager.Instance.OnBagCellClickHandle(m_data, (int)ItemDef.EquipCellClickShowType.Tips);
			}
			else if(showType == (int)ItemDef.EquipCellClickShowType.TipsUnload)
			{
				EquipPanel equipPanel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;	
                EquipInheritPanel inheritPanel = equipPanel.GetSubPanel(EquipSmelterType.Inherit) as EquipInheritPanel;

                // Reference comparison: 1 is passed when this exact ItemData is the current
                // inherit origin, otherwise 2.
                if (m_data == EquipDataModle.Instance.curOriginItemdata)
                {
                    inheritPanel.DelRightEquip(1);
                }
                else
                {
                    inheritPanel.DelRightEquip(2);
                }
			}
			else if(showType == (int)ItemDef.EquipCellClickShowType.TipsUnload4Cultivation)
			{
				if(m_data != null)
				{
					EquipDataModle.Instance.GetOutOneEquip(m_data);
				}
			}
			else if(showType == (int)ItemDef.EquipCellClickShowType.MOpenUp || showType == (int)ItemDef.EquipCellClickShowType.GetReword)
			{
				// 已经在UIToggle 上的EventDelegate 处理了
			} else if(showType == (int)ItemDef.EquipCellClickShowType.MailAttachMent) {
				// Mail-attachment cells send a move-to-store request using the item's itemId.
				StoreManager.Instance.SendMoveToStoreMsg(m_data.itemId);
			} else if (showType == (int)ItemDef.EquipCellClickShowType.Boon) {
				BagCellManager.Instance.PickOff();
			}else
			{
				// Any unlisted show type, including the default 0, gets show type 0.
				BagCellManager.Instance.OnBagCellClickHandle(m_data, 0);
			}
		}

	}

	public void ShowTips()
	{
		if(m_data != null)
		{
			// Always opens the Tips view, whatever the cell's show type.
			BagCellManager.Instance.OnBagCellClickHandle(m_data, (int)ItemDef.EquipCellClickShowType.Tips);
		}
	}

	#endregion

	#region LianQiPanel Help Func
	public void UpdateState(EquipSmelterType type, ItemData data)
	{
		// Stores data even when it is null; the null case falls to the clearing branch at the end.
		m_data = data;
		if(m_data != null)
		{
			Item tbl = Config.GetItem(data.templateId);
			SetLock(false);
			if(null != spriteIcon)
			{
				spriteIcon.mainTexture = ItemHelper.GetIconTexture(tbl);
			}
			ShowQuality(tbl.quality);
			
			// When strengthLevel is first found here it is not blanked, but each switch case below
			// sets it again.
			if(null == strengthLevel){
				strengthLevel = transform.FindChild(mStrengthLevel).GetComponent<UILabel>();
			}else {
				strengthLevel.text = string.Empty;
			}
			
			switch (type)
			{
			// Strength and Refine hide the selection mark and highlight only the cell holding
			// EquipDataModle's current item, compared by reference; these cases need the
			// HaveSelect child found by Init.
			case EquipSmelterType.Strength:
			{
				NGUITools.SetActive(select.gameObject, false);

				if(null != spriteHighLight){
					if(m_data == EquipDataModle.Instance.curEquipStrength){
						NGUITools.SetActive(spriteHighLight.gameObject, true);
					}else{
						NGUITools.SetActive(spriteHighLight.gameObject, false);
					}
				}
				
				// Level 0 shows nothing; level 3 shows "+3".
				if(data.strengthLevel == 0)
				{
					strengthLevel.text = string.Empty;
				}
				else
				{
					strengthLevel.text = "+"+data.strengthLevel;
				}
			}
				break;
			case EquipSmelterType.Refine:
			{
				NGUITools.SetActive(select.gameObject, false);
				
				if(null != spriteHighLight){
					if(m_data == EquipDataModle.Instance.curEquipRefine){
						NGUITools.SetActive(spriteHighLight.gameObject, true);
					}else{
						NGUITools.SetActive(spriteHighLight.gameObject, false);
					}
				}
				
				
				// Unlike strength, the star level is always shown, so 0 gives "+0".
				strengthLevel.text = "+"+data.starLevel;
			}
				break;
			case EquipSmelterType.Inherit:
			{
				if(null != spriteHighLight){
					NGUITools.SetActive(spriteHighLight.gameObject, false);
				}
				
				// The strength text comes from the matching itemId in bagEquipCellItemsList, not
				// from data; if none matches, the text stays as set above.
				foreach (var item in EquipDataModle.Instance.bagEquipCellItemsList) {
					if(data.itemId == item.itemId) {
						if(item.strengthLevel == 0)
						{
							strengthLevel.text = string.Empty;
						}
						else
						{
							strengthLevel.text = "+"+item.strengthLevel;
						}
						break;
					}
				}				
				
				// Until both an inherit equip and an origin item are chosen, nothing is greyed or
				// selected.
				if(EquipDataModle.Instance.curInheritEquip == null || EquipDataModle.Instance.curOriginItemdata == null)
				{
					spriteInvaild.fillAmount = 0f;
					NGUITools.SetActive(select.gameObject, false);
					return;
				}
				
				// Both the origin and the target slots are marked selected, matched by itemId.
				if((EquipDataModle.Instance.curOriginItemdata != null && data.itemId == EquipDataModle.Instance.curOriginItemdata.itemId)
				   || (EquipDataModle.Instance.curTargetItemdata!=null && data.itemId == EquipDataModle.Instance.curTargetItemdata.itemId))
				{
					NGUITools.SetActive(select.gameObject, true);
				}
				else
				{
					NGUITools.SetActive(select.gameObject, false);
				}
				
				// Items below the inheriting equip's level are greyed: with curInheritEquip.level
				// 30, a level 30 item stays clear and a level 29 item is covered.
				if(tbl.level >= EquipDataModle.Instance.curInheritEquip.level)
				{
					spriteInvaild.fillAmount = 0.0f;
				}
				else
				{
					spriteInvaild.fillAmount = 1;
				}
			}
				break;
			case EquipSmelterType.Resolve:
			{
				if(null != spriteHighLight){
					NGUITools.SetActive(spriteHighLight.gameObject, false);
				}
				
				if(spriteInvaild != null)
				{
					spriteInvaild.fillAmount = 0;
				}
				bool have = false;
				
				// Linear scan by itemId; selection shows only while the item is in curResolveList.
				for (int i=0; i<EquipDataModle.Instance.curResolveList.Count; ++i)
				{
					if(m_data.itemId == EquipDataModle.Instance.curResolveList[i].itemId)
					{
						have = true;
						break;
					}
				}
				
				if(have == true)
				{
					if(select != null)
					{
						NGUITools.SetActive(select.gameObject, true);
					}
				}
				else
				{
					if(select != null)
					{
						NGUITools.SetActive(select.gameObject, false);
					}
				}
				
				if(strengthLevel != null)
					strengthLevel.text = string.Empty;
				
                // Here only profession decides mismatch; the sex check used in RefeshCell is not
                // applied.
                if (tbl.profession != 0 && tbl.profession != PersonControl.Instance.careerId)
                {
                    OnCellStateMisMatch(tbl);
                }
                else
                {
                    OnCellStateMatch(tbl);
                    SetEquipAttrComparisionState(data);
                }

                #region Player
                if (null != SpritePlayer)
                {
                    SpritePlayer.gameObject.SetActive(data.bindState == 2 || data.bindState == 1);
                }
                #endregion
            }
				break;
			case EquipSmelterType.None:
			{
				// None mode only blanks the level text; the icon and tint set above stay.
				if(strengthLevel != null)
					strengthLevel.text = string.Empty;
			}
				break;
			}
		} else {
			
			// A null item clears icon, tint, overlay, highlight, level text and selection, but
			// leaves the count and cooldown labels alone.
			if(null != spriteIcon)
			{
				spriteIcon.mainTexture = null;
			}
			
			HideQuality();
			
			if(spriteInvaild != null)
			{
				spriteInvaild.fillAmount = 0f;
			}
			
			if(spriteHighLight != null)
				NGUITools.SetActive(spriteHighLight.gameObject, false);
			
			if(strengthLevel != null)
				strengthLevel.text = string.Empty;

            if (select != null)
                NGUITools.SetActive(select.gameObject, false);
		}
	}
    
	public void SetDefaultState(){
		// Resets to an empty, unlocked look without touching m_data.
		SetLock(false);
		if(null != spriteIcon)
		{
			spriteIcon.mainTexture = null;
		}
		
		HideQuality();
		
		if(spriteInvaild != null)
		{
			spriteInvaild.fillAmount = 0f;
		}
		
		if(countLabel != null)
		{
			countLabel.text = string.Empty;
		}
		
		if(cdLabel != null)
		{
			cdLabel.text = string.Empty;
		}
		
		if(strengthLevel != null)
			strengthLevel.text = string.Empty;
		
		if(strengthLevel != null)
			strengthLevel.text = string.Empty;
		
		// Here the arrow's GameObject is deactivated rather than its sprite name cleared as in the
		// other resets.
		if(spriteArrow != null){
			NGUITools.SetActive(spriteArrow.gameObject, false);
		}
	}
	
	/// <summary>
	/// 只是重新计算显示信息
	/// </summary>
	public void RefrenshDataWhenShow(Item item_tbl)
	{
		// Draws a cell from table data alone, without ItemData, so no count, cooldown, bind or
		// comparison is shown; a null row falls back to SetDefaultState.
		if(item_tbl == null)
		{
			SetDefaultState();
			return ;
		}
		SetLock(false);
		//icon
		
		spriteIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
		//quality
		ShowQuality(item_tbl.quality);
		
		// 没有展示悬浮物
		if(null != spriteInvaild)
		{
			spriteInvaild.fillAmount = 0f;
		}
		
		if(spriteArrow != null)
		{
			spriteArrow.spriteName = string.Empty;
		}
	}

	public void OnEquipSelfClick()
    {
        // Cells with no data or a templateId of 0 ignore the click.
        if( null != m_data && m_data.templateId > 0)
        {
            if (showType == (int)ItemDef.EquipCellClickShowType.TipsWear4Cultivation)
            {
                EquipPlay temp = Config.GetEquipPlay(m_data.templateId);
                if (temp != null)
                {
                    // Items that cannot be refined raise a red floating tip from dictionary entry
                    // 4024 and are not sent to the panel.
                    if (temp.refineMax <= 0)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4024)._CN, Color.red);
                        return;
                    }
                }
            }
            else if(showType == (int)ItemDef.EquipCellClickShowType.TipsUnload)
            {
                // Clicking an item already chosen as inherit origin or target raises a yellow tip
                // from entry 4025 instead of selecting it again.
                if( m_data == EquipDataModle.Instance.curOriginItemdata || m_data == EquipDataModle.Instance.curTargetItemdata){
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4025)._CN, Color.yellow);
                    return;
                }
            }else if(showType == (int)ItemDef.EquipCellClickShowType.TipsUnload4Cultivation)
            {
                bool have = false;
                // A second click on an item in curResolveList removes it and refreshes the equip
                // panel with null; removal happens inside the loop, right before break, so the
                // index stays valid.
                for (int i = 0; i < EquipDataModle.Instance.curResolveList.Count; ++i)
                {
                    if (m_data.itemId == EquipDataModle.Instance.curResolveList[i].itemId)
                    {
                        have = true;
                        EquipDataModle.Instance.curResolveList.RemoveAt(i);
                        break;
                    }
                }
                
                if (have == true)
                {
                    EquipPanel equipPanel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
                    if (equipPanel != null)
                    {
                        equipPanel.OnEquipClick(null,false);
                    }
                    return;
                }
            }
            
            // Otherwise the item becomes the panel's current equip, and the cell's toggle is
            // turned on if one is set.
            EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);	
            
            if (panel != null)
            {
                panel.OnEquipClick(m_data, false);
            }
            
            if (null != toggle)
                toggle.value = true;
        }
	}
	
	public void updateInforWhenQianDao(int mark, bool SginFirst = false, bool haveNoSign = false)
	{
		// The mark values come from ItemDef.SelfQianDaoItemStateMark; unknown marks leave every
		// widget as it is.
		switch (mark)
		{
		case (int)ItemDef.SelfQianDaoItemStateMark.Sign://未签到
		{
			NGUITools.SetActive(select.gameObject, false);
			// For an unsigned day, SginFirst wins over haveNoSign: the first signable day is
			// highlighted and shows the sign marker, and other signable days show only the marker.
			if (SginFirst)
			{
				NGUITools.SetActive(spriteHighLight.gameObject, true);
				NGUITools.SetActive(spriteCouldSign.gameObject, true);
				NGUITools.SetActive(spriteCollctMark.gameObject, false);
			}
			else if (haveNoSign)
			{
				NGUITools.SetActive(spriteHighLight.gameObject, false);
				NGUITools.SetActive(spriteCouldSign.gameObject, true);
				NGUITools.SetActive(spriteCollctMark.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(spriteHighLight.gameObject, false);
				NGUITools.SetActive(spriteCouldSign.gameObject, false);
				NGUITools.SetActive(spriteCollctMark.gameObject, false);
			}
			
			NGUITools.SetActive(tip.gameObject, false);
		}
			break;
		case (int)ItemDef.SelfQianDaoItemStateMark.Could_collct://可领取
		{
			// A collectable day shows the selection and collect markers and hides the sign marker,
			// highlight and tip.
			NGUITools.SetActive(select.gameObject, true);
			NGUITools.SetActive(spriteCollctMark.gameObject, true);
			NGUITools.SetActive(spriteCouldSign.gameObject, false);
			NGUITools.SetActive(spriteHighLight.gameObject, false);
			NGUITools.SetActive(tip.gameObject, false);
		}
			break;
		case (int)ItemDef.SelfQianDaoItemStateMark.Collected://已领取
		{
			//tips的菜单栏
			NGUITools.SetActive(select.gameObject, false);
			NGUITools.SetActive(spriteCollctMark.gameObject, false);
			NGUITools.SetActive(spriteCouldSign.gameObject, false);
			// Collected days reuse the highlight together with the tip widget.
			NGUITools.SetActive(spriteHighLight.gameObject, true);//hightLight
			NGUITools.SetActive(tip.gameObject, true);
		}
			break;
		case (int)ItemDef.SelfQianDaoItemStateMark.NoSigned:
		{
			// A missed day hides all five widgets.
			NGUITools.SetActive(select.gameObject, false);
			NGUITools.SetActive(spriteCollctMark.gameObject, false);
			NGUITools.SetActive(spriteCouldSign.gameObject, false);
			NGUITools.SetActive(spriteHighLight.gameObject, false);
			NGUITools.SetActive(tip.gameObject, false);
		}
			break;
		default:
			break;
		}
		
	}
	#endregion

    #region Help Func
    /// <summary>
    /// 设置装备的属性和同部位已经装备的装备的属性对比
    /// </summary>
    private void SetEquipAttrComparisionState(ItemData item)
    {
        // 重制装备对比的箭头状态
        if (spriteArrow != null)
        {
            // Sets the up or down arrow by comparing base combat power with worn gear. The arrow
            // is cleared first, so non-equipment and unknown templates end with no arrow.
            spriteArrow.spriteName = string.Empty;
        }

        Item tabelData = Config.GetItem(item.templateId);
        if (tabelData == null)
            return;

        // 是否是装备对比
        if (tabelData.type != ((int)ItemDef.ItemType.EQUIP))
            return;

        // 遍历已经穿戴的装备
        Dictionary<int, ItemData> wearEquipDict = BagManager.Instance.Wear_EquipList;
        // Only the first worn equipment of the same subType is compared, and the method returns
        // after it. Example: combat 120 against a worn 100 gives upArrow, 90 gives downArrow, and
        // 100 gives none.
        foreach (KeyValuePair<int, ItemData> e in wearEquipDict)
        {
            ItemData dt = e.Value;
            Item tableData = Config.GetItem(dt.templateId);
            if (tableData == null)
                continue;

            // 是装备
            if (tableData.type != ((int)ItemDef.ItemType.EQUIP))
                continue;

            // 比较是否属于同一部位
            if (tableData.subType != tabelData.subType)
                continue;

            // 比较是否够装备战力
            Equip equip1 = Config.GetEquip(item.templateId);
            Equip equip2 = Config.GetEquip(dt.templateId);

            int combat = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, item, equip1);
            int midcombat = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, dt, equip2);
            if (combat > midcombat)
            {
                // 对比上升的状态
                if (spriteArrow != null)
                {
                    spriteArrow.spriteName = "upArrow";
                }

            }
            else if (combat < midcombat)
            {
                // 对比下降的状态
                if (spriteArrow != null)
                {
                    spriteArrow.spriteName = "downArrow";
                }
            }
            else
            {
                // 装备相等时没有标识
                if (spriteArrow != null)
                {
                    spriteArrow.spriteName = string.Empty;

                }
            }
            return;
        }

        // 同样部位装备没有时默认上升
        if (spriteArrow != null)
        {
            // When no worn item shares the slot, the arrow defaults to up.
            spriteArrow.spriteName = "upArrow";
        }
    }

	private void ShowQuality(int quality){
		// Requires a Fore child; both Fore and Quality get the same quality colour from UIUtility.
		NGUITools.SetActive(spriteFore.gameObject, true);
		spriteFore.color = UIUtility.GetQualityColor(quality);
		if(null != spriteQuality)
		{
			NGUITools.SetActive(spriteQuality.gameObject, true);
			spriteQuality.color = UIUtility.GetQualityColor(quality);
		}
	}

	private void HideQuality(){
		// Null-checked, so it is safe to call from the reset paths on prefabs without these
		// children.
		if(null != spriteFore)
		{
			NGUITools.SetActive(spriteFore.gameObject, false);
		}
		if(null != spriteQuality)
		{
			NGUITools.SetActive(spriteQuality.gameObject, false);
		}
	}

	private void SetLock(bool lk){
		// Toggles only the lock sprite; the lock state itself is derived from cellId and bagNum by
		// the callers.
		if(null != spriteLock){
			NGUITools.SetActive(spriteLock.gameObject, lk);
		}
	}
    #endregion
}
