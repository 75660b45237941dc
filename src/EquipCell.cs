/*
 * Drives one equipment slot widget on an NGUI panel. Awake looks up child sprites by fixed names
 * and empties the slot, and Init switches the slot into a display mode. OnWareOnState,
 * UpdateState, OnWareOffState and SetDefaultState then fill or clear the icon, quality colour,
 * level label and marker sprites. The chosen mode is kept in showType and later decides what
 * OnSelfClick does: send the item to EquipCellManager for tips, send it to EquipPanel, or show a
 * floating tip. The level label, select marker and invaild marker are looked up only inside Init
 * for the Refine, Wash, Resolve and Inherit modes, so UpdateState and SetDefaultState expect one
 * of those Init calls to have run first.
 */
using UnityEngine;

public class EquipCell : MonoBehaviour
{
    //写死字符
    private const string mIcon = "Icon";
    /// <summary>
    /// Most of these children are fetched with GetComponent straight after FindChild, with no null
    /// check, so the prefab must contain them; only Quality is checked and may be absent.
    /// </summary>
    private const string mBg = "Fg";
    private const string mQuality = "Quality";
    private const string mStrengthLevel = "StrengthLevel";
    private const string mHighLight = "HighLight";
    private const string mAuth = "Auth";
    private const string mInvaild = "Invaild";
    private const string mSelect = "HaveSelect";

    /// <summary>
    /// The icon is a UITexture, so every clearing path empties it by setting mainTexture to null
    /// and hiding its object.
    /// </summary>
    UITexture spriteIcon;
    UISprite spriteBg;
    UISprite spriteQuality;
    UISprite invaild;
    UILabel strengthLevel;
    UISprite spriteHighLight;
    UIToggle toggle;//左边的选择图标
    UISprite select;//右下角选择图标
    UISprite auth;
    /// <summary>
    /// Parsed from the GameObject's name in Awake, e.g. a cell named "3" gets 3; a non-numeric name
    /// leaves 0. EquipCellManager uses it as the index into Wear_EquipList.
    /// </summary>
    public int equipCellId;
    public UIToggle _toggle
    {
        get { return toggle; }
    }
    /// <summary>
    /// Set to null whenever the slot is cleared; most click modes in OnSelfClick ignore a click
    /// while it is null.
    /// </summary>
    private ItemData itemData;
    public ItemData m_ItemData
    {
        set { this.itemData = value; }
        get
        {
            return itemData;
        }
    }
    /// <summary>
    /// Holds the ItemDef.EquipCellClickShowType passed to Init, as an int; OnSelfClick branches on
    /// it, and it keeps its default until Init is called.
    /// </summary>
    private int showType;//当前显示场景

    //初始化
    void Awake()
    {
        // The icon made active here is hidden again at the end of Awake by OnWareOffState.
        spriteIcon = transform.FindChild(mIcon).GetComponent<UITexture>();
        spriteIcon.gameObject.SetActive(true);
        spriteBg = transform.FindChild(mBg).GetComponent<UISprite>();
        // ShowQuality and HideQuality skip spriteQuality when this child is absent.
        if (transform.FindChild(mQuality) != null)
        {
            spriteQuality = transform.FindChild(mQuality).GetComponent<UISprite>();
        }
        spriteHighLight = transform.FindChild(mHighLight).GetComponent<UISprite>();
        auth = transform.FindChild(mAuth).GetComponent<UISprite>();
        toggle = transform.GetComponent<UIToggle>();
        // The highlight starts hidden; only Init in Strength mode, or UpdateState for the current
        // strengthen or refine item, turns it on.
        NGUITools.SetActive(spriteHighLight.gameObject, false);
        int.TryParse(this.gameObject.name, out equipCellId);
        // Starts the slot empty, with itemData null, so the cell shows nothing until OnWareOnState
        // or UpdateState supplies an item.
        OnWareOffState();
    }
    void Start()
    {
        // Clicks reach OnSelfClick through NGUI's UIEventListener on this object; the clicked
        // GameObject it passes is not used.
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    //按显示类型初始化界面
    public void Init(ItemDef.EquipCellClickShowType showType)
    {
        this.showType = (int)showType;
        // Strength mode shows the highlight and enables the toggle, leaving the icon and item
        // untouched.
        if (this.showType == (int)ItemDef.EquipCellClickShowType.Strength)//强化界面装备格效果
        {
            if (null != spriteHighLight.gameObject)
            {
                NGUITools.SetActive(spriteHighLight.gameObject, true);
            }
            toggle.enabled = true;
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Refine || this.showType == (int)ItemDef.EquipCellClickShowType.Wash)
        {

            // Refine and Wash clear the icon and the level label; the icon comes back only when a
            // later OnWareOnState or UpdateState fills the slot.
            if (spriteIcon != null)
            {
                spriteIcon.mainTexture = null;
                spriteIcon.gameObject.SetActive(false);
            }
            if (strengthLevel == null)
            {
                strengthLevel = transform.FindChild(mStrengthLevel).GetComponent<UILabel>();
            }
            strengthLevel.text = string.Empty;
            if (select == null)
            {
                select = transform.Find(mSelect).GetComponent<UISprite>();
            }
            if (invaild == null)
            {
                invaild = transform.FindChild(mInvaild).GetComponent<UISprite>();
            }
            NGUITools.SetActive(invaild.gameObject, false);
            if (null != spriteHighLight)
            {
                NGUITools.SetActive(spriteHighLight.gameObject, false);
            }
            // itemData here is whatever an earlier OnWareOnState or UpdateState stored, or null
            // after a clear.
            if (itemData != null && itemData.templateId > 0)//是否显示
            {
                if (this.showType == (int)ItemDef.EquipCellClickShowType.Refine && invaild != null)
                {
                    NGUITools.SetActive(invaild.gameObject, false);
                }
                #region 清理
                if (this.showType == (int)ItemDef.EquipCellClickShowType.Wash && itemData != null)
                {
                    EquipPlay play = Config.GetEquipPlay(itemData.templateId);
                    if (play != null)
                    {
                        // In Wash mode, an item whose EquipPlay has refineMax of 0 or less gets
                        // the invaild marker; OnSelfClick refuses the same items with tip 4024.
                        if (play.refineMax <= 0)//如果精炼达不到上限
                        {
                            if (invaild != null)
                            {
                                NGUITools.SetActive(invaild.gameObject, true);
                            }
                        }
                        else
                        {
                            if (invaild != null)
                            {
                                NGUITools.SetActive(invaild.gameObject, false);
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // With no item, the slot is made unselectable by disabling its toggle.
                if (null != spriteHighLight)
                {
                    NGUITools.SetActive(spriteHighLight.gameObject, false);
                }
                if (null != toggle)
                {
                    toggle.enabled = false;
                }
            }
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Resolve || this.showType == (int)ItemDef.EquipCellClickShowType.Inherit)//如果是传承 熔炼
        {
            // Resolve and Inherit clear the same parts as Refine and Wash but leave the toggle as
            // it was; for these modes UpdateState sets the invaild and select markers later.
            if (spriteIcon != null)
            {
                //mainTexture 贴图
           
                spriteIcon.mainTexture = null;
               spriteIcon.gameObject.SetActive(false);
            }
            if (strengthLevel == null)
            {
                strengthLevel = transform.FindChild(mStrengthLevel).GetComponent<UILabel>();
            }
            strengthLevel.text = string.Empty;
            if (invaild == null)
            {
                invaild = transform.FindChild(mInvaild).GetComponent<UISprite>();
            }
            if (select == null)
            {
                select = transform.Find(mSelect).GetComponent<UISprite>();
            }

            if (invaild != null)
            {
                NGUITools.SetActive(invaild.gameObject, false);
            }

            if (null != spriteHighLight)
            {
                NGUITools.SetActive(spriteHighLight.gameObject, false);
            }
        }
        else
        {
            // OtherType leaves the slot exactly as it is; every other remaining mode hides the
            // highlight and disables the toggle.
            if (this.showType == (int)ItemDef.EquipCellClickShowType.OtherType)
            {
                return;
            }
            if (null != spriteHighLight)
            {
                NGUITools.SetActive(spriteHighLight.gameObject, false);
            }
            if (null != toggle)
            {
                toggle.enabled = false;
            }
        }
    }

    /*穿上装备*/
    public void OnWareOnState(ItemData data)
    {
        // If the template has no Item entry, nothing changes and itemData keeps its previous
        // value.
        Item item = Config.GetItem(data.templateId);
        if (item != null)
        {
            spriteIcon.gameObject.SetActive(true);
            spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);
            ShowQuality(item.quality);
            itemData = data;
            if (auth != null)
            {
                Equip eq = Config.GetEquip(item.id);
                // Auth is shown only for equipment whose randPropertyGenType is 3 and whose data
                // has no random attributes yet, e.g. randAttrCount 0 shows it and 2 hides it.
                bool isShow = (eq.randPropertyGenType == 3 && data.randAttrCount <= 0);
                NGUITools.SetActive(auth.gameObject, isShow);
            }
        }
    }

    /*脱下装备*/
    public void OnWareOffState()
    {
        spriteIcon.mainTexture = null;
        spriteIcon.gameObject.SetActive(false);
        HideQuality();
        if (auth != null)
        {
            NGUITools.SetActive(auth.gameObject, false);
        }
        itemData = null;
    }

    /*EquipCell 的自Click事件*/
    void OnSelfClick(GameObject button)
    {
        // Default and OtherType both hand the item to EquipCellManager for tips; OtherType passes
        // ShowItemTipsType.Player, while Default leaves the tip type at 0.
        if (this.showType == (int)ItemDef.EquipCellClickShowType.Deafult)
        {
            if (itemData == null)
            {
                return;
            }
            EquipCellManager.Instance.OnEquipCellClickHandle(equipCellId, itemData);
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Strength)
        {
            // Clicks in Strength mode are ignored by this handler.
            return;
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Refine)//精炼
        {
            if (itemData != null)
            {
                // Refine, Wash and Inherit each forward the item to EquipPanel.OnEquipClick with
                // false, after their own checks.
                EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
                panel.OnEquipClick(itemData, false);
            }
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Wash)
        {
            if (itemData != null)
            {
                EquipPlay play = Config.GetEquipPlay(itemData.templateId);
                if (play != null)
                {
                    // This is the same refineMax test as in Init: such items show tip 4024 in red
                    // instead of being selected, and a click on an item with no EquipPlay is
                    // dropped.
                    if (play.refineMax <= 0)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4024)._CN, Color.red);
                        return;
                    }
                    EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
                    panel.OnEquipClick(itemData, false);
                }
            }
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.Inherit)
        {
            if (itemData != null)
            {
                // An item already picked as the inherit origin or target cannot be chosen again;
                // tip 4025 appears instead.
                if (itemData == EquipDataModle.Instance.curOriginItemdata || itemData == EquipDataModle.Instance.curTargetItemdata)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4025)._CN, Color.yellow);
                    return;
                }
                EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
                panel.OnEquipClick(itemData, false);
            }
        }
        else if (this.showType == (int)ItemDef.EquipCellClickShowType.InheritHasNo)//整个传承装备选择为空的时候
        {
            // Shows tip 4027 on every click, whether or not the slot holds an item.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4027)._CN, Color.yellow);
        }
        else if(this.showType==(int)ItemDef.EquipCellClickShowType.OtherType)
        {
            if (itemData == null)
            {
                return;
            }
            EquipCellManager.Instance.OnEquipCellClickHandle(equipCellId, itemData,(int)ShowItemTipsType.Player);
        }
    }

    /// <summary>
    /// Given non-null data with a nonzero templateId, shows the icon, quality and auth, stores the
    /// data, clears the label and toggle, then sets markers by type; any other data empties the
    /// slot through SetDefaultState.
    /// </summary>
    public void UpdateState(EquipSmelterType type, ItemData data)
    {
        if (data != null && data.templateId != 0)//提供数据有效时
        {
            Item item = Config.GetItem(data.templateId);
            spriteIcon.gameObject.SetActive(true);
            spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);
            ShowQuality(item.quality);
            if (auth != null)
            {
                // Here auth depends only on randAttrCount being exactly 0, without the
                // randPropertyGenType test that OnWareOnState applies.
                NGUITools.SetActive(auth.gameObject, (data.randAttrCount == 0));
            }



            itemData = data;
            
            // Cleared first because the label is shared by all types; Strength, Refine and Inherit
            // write their own text afterwards.
            strengthLevel.text = string.Empty;//暂时清空文字部分 因为是一个公共的UI
            if (toggle != null)
            {
                toggle.value = false;
            }
            switch (type)
            {

                case EquipSmelterType.Strength://强化
                    {
                        NGUITools.SetActive(select.gameObject, false);
                        if (spriteHighLight != null)
                        {
                            // The highlight marks the item currently chosen for strengthening;
                            // every other cell hides it.
                            if (itemData == EquipDataModle.Instance.curEquipStrength)
                            {

                                NGUITools.SetActive(spriteHighLight.gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(spriteHighLight.gameObject, false);

                            }
                        }
                        // Shows the strengthen level with a plus sign, e.g. 5 becomes "+5", while
                        // 0 shows nothing.
                        if (itemData.strengthLevel == 0)
                        {
                            strengthLevel.text = string.Empty;
                        }
                        else
                        {
                            strengthLevel.text = "+" + itemData.strengthLevel;
                        }

                    }
                    break;
                case EquipSmelterType.Refine://精炼
                    {
                        NGUITools.SetActive(select.gameObject, false);
                        if (spriteHighLight != null)
                        {
                            if (itemData == EquipDataModle.Instance.curEquipRefine)
                            {

                                NGUITools.SetActive(spriteHighLight.gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(spriteHighLight.gameObject, false);
                            }
                        }
                        // Refine always writes the star level, so 0 shows as "+0".
                        strengthLevel.text = "+" + data.starLevel.ToString();
                    }
                    break;
                case EquipSmelterType.Inherit://传承  
                    {
                        //右上角的强化数值
                        foreach (ItemData ItemData in EquipDataModle.Instance.bodyEquipCellItemsList)
                        {
                            // Takes the level from the first worn item with the same itemId; with
                            // no match, the label stays empty from the earlier clear.
                            if (data.itemId == ItemData.itemId)
                            {
                                if (ItemData.strengthLevel == 0)
                                {
                                    strengthLevel.text = string.Empty;
                                }
                                else
                                {
                                    strengthLevel.text = "+" + ItemData.strengthLevel.ToString();
                                }
                                break;
                            }
                        }

                        // Until both an inherit equipment and an origin are chosen, neither marker
                        // is shown.
                        if (EquipDataModle.Instance.curInheritEquip == null || EquipDataModle.Instance.curOriginItemdata == null)
                        {
                            NGUITools.SetActive(invaild.gameObject, false);
                            NGUITools.SetActive(select.gameObject, false);

                        }
                        else
                        {
                            // The select marker flags the chosen origin and target, matched by
                            // itemId.
                            if ((EquipDataModle.Instance.curOriginItemdata != null && data.itemId == EquipDataModle.Instance.curOriginItemdata.itemId) ||
                                (EquipDataModle.Instance.curTargetItemdata != null && data.itemId == EquipDataModle.Instance.curTargetItemdata.itemId))
                            {
                                NGUITools.SetActive(select.gameObject, true);

                            }
                            else
                            {
                                NGUITools.SetActive(select.gameObject, false);
                            }

                            // Items whose level is below the inherit equipment's get the invaild
                            // marker, e.g. level 30 against 40 shows it and 40 against 40 hides
                            // it.
                            if (item.level >= EquipDataModle.Instance.curInheritEquip.level)//传承的时候提示判断以及显示逻辑
                            {

                                NGUITools.SetActive(invaild.gameObject, false);
                            }
                            else
                            {
                                NGUITools.SetActive(invaild.gameObject, true);

                            }
                        }
                    }
                    break;
                case EquipSmelterType.Resolve://分解
                    {
                        // Resolve always shows the invaild marker and hides the select marker.
                        NGUITools.SetActive(invaild.gameObject, true);

                        NGUITools.SetActive(select.gameObject, false);
                        strengthLevel.text = string.Empty;

                    }
                    break;
                // Other types get only the common part above.
                default:
                    break;
            }
        }
        else
        {
            SetDefaultState();
        }
    }

    //设置格子状态为默认态（空）
    public void SetDefaultState()
    {
        // Empties the slot and hides every marker except invaild, which keeps its last state.
        spriteIcon.mainTexture = null;
        spriteIcon.gameObject.SetActive(false);
        HideQuality();
        if (select != null)
        {
            NGUITools.SetActive(select.gameObject, false);
        }
        itemData = null;

        strengthLevel.text = string.Empty;

        if (spriteHighLight != null)
        {
            NGUITools.SetActive(spriteHighLight.gameObject, false);
        }
        if (auth != null)
        {
            NGUITools.SetActive(auth.gameObject, false);
        }
    }
    /// <summary>
    /// 高亮自己
    /// </summary>
    public void HighLightMe()
    {
        // Acts as a click in the current mode; OnSelfClick ignores its argument, so null is
        // enough.
        OnSelfClick(null);
    }

    /*装备格左下角标记颜色*/
    void ShowQuality(int quality)
    {
        // The Fg sprite and the optional Quality sprite get the same colour from
        // UIUtility.GetQualityColor.
        spriteBg.gameObject.SetActive(true);
        spriteBg.color = UIUtility.GetQualityColor(quality);
        if (spriteQuality != null)
        {
            spriteQuality.gameObject.SetActive(true);
            spriteQuality.color = UIUtility.GetQualityColor(quality);
        }
    }

    void HideQuality()
    {
        // Hides what ShowQuality coloured.
        spriteBg.gameObject.SetActive(false);
        if (spriteQuality != null)
        {
            spriteQuality.gameObject.SetActive(false);
        }
    }
}
