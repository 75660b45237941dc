/*
 * Fills and drives a tips popup for one equipment item, built on the bag cell tips panel. Each of
 * the three show methods sets the shared data and itemPosType fields, chooses which buttons are
 * visible, and calls SetCellTipsLabel. SetCellTipsLabel renders, in order, base and strengthening
 * stats, random attributes, refine stars and refine stats, combat power, resolve info and gem
 * slots, then schedules a table re-layout. Awake runs Init, which registers every child path,
 * before Start wires the button handlers that look those children up again. The click handlers act
 * on whatever item the last show call stored.
 */
using System;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using SHJXCORE;

/// <summary>
/// Keeps one item at a time in the data field; the show methods overwrite it and every button
/// handler reads it.
/// </summary>
public class EquipCellTipsPanel  : BagCellTipsPanel
{
    

    /// <summary>
    /// Function buttons all sit under FunctionBtnRoot, so hiding the base class's functionBtnRoot
    /// hides every one of them at once; the buy button is outside that root and is toggled on its
    /// own.
    /// </summary>
    private const string mBtnEquipOnOrOff = "FunctionBtnRoot/BtnEquipOnOrOff";
    private const string mBtnStrengthen = "FunctionBtnRoot/BtnStrengthen";
    private const string mBtnDisassembly = "FunctionBtnRoot/BtnDisassembly";
    private const string mBtnShow = "FunctionBtnRoot/BtnShow";
    private const string mBtnAuthen = "FunctionBtnRoot/BtnAuthen";
    private const string mBtnWash = "FunctionBtnRoot/BtnWash";

    private const string mBtnBuy = "BtnBuy";                            //点击购买按钮

    //精炼
    private const string mRefineStar = "Star";
    /// <summary>
    /// Refine level is drawn as a row of ten stars for levels up to 10 or ten moons for levels
    /// above 10; each row has a filled-icon group and a background group that need at least ten
    /// children each.
    /// </summary>
    private const string mRefineStars = "Star/Stars";
    private const string mStarBgs = "Star/StarBgs";
    private const string mRefineMoon = "Moon";
    private const string mRefineMoons = "Moon/Moons";
    private const string mMoonBgs = "Moon/MoonBgs";

    private const string mBtnEquipOnOrOffLabel = "FunctionBtnRoot/BtnEquipOnOrOff/Label";
    /// <summary>
    /// Attribute label paths; the show code looks them up again by the same strings, so Init and
    /// every lookup must use these fields.
    /// </summary>
    private string mAttrNameLabel = "ScrollView/Table/ItemAttrLabels/1_Attr";
    private string mAttrValueLabel = "ScrollView/Table/ItemAttrLabels/1_AttrLabel";
    private string mStrengthAttrLabel = "ScrollView/Table/ItemAttrLabels/0_StrengthAttr";
    private string mStrengthAttrValueLabel = "ScrollView/Table/ItemAttrLabels/1_StrengthAttr";
    /// <summary>
    /// Number of base attribute rows rendered, read through getEquipAttrConfig indices 1 to 5.
    /// </summary>
    private const int attrCount = 5;

    private const int strengthAttrCount = 5;

    private const string mExtra = "ScrollView/Table/ExtraAttrLabels";
    /// <summary>
    /// Label that shows the not-yet-identified or random-attribute text chosen in
    /// CheckAuthenVisibility.
    /// </summary>
    private const string mExtraAuthen = "ScrollView/Table/ExtraAttrLabels/2_authen";
    private string mExtraAttrNameLabel = "ScrollView/Table/ExtraAttrLabels/1_Attr";
    private string mExtraAttrValueLabel = "ScrollView/Table/ExtraAttrLabels/1_AttrLabel";

    private const string mRefine = "ScrollView/Table/RefineAttrLabels";
    private string mRefineAttrNameLabel = "ScrollView/Table/RefineAttrLabels/1_Attr";
    private string mRefineAttrTitleLabel = "ScrollView/Table/RefineAttrLabels/0_AttrLabel";
    private string mRefineAttrValueLabel = "ScrollView/Table/RefineAttrLabels/1_AttrLabel";
    private string mRefineNextAttrLabel = "ScrollView/Table/RefineAttrLabels/1_NextAttrLabel";
    /// <summary>
    /// Number of refine attribute rows read from the EquipPlay config (refineProperty1 to
    /// refineProperty4).
    /// </summary>
    private const int refineAttRCount = 4;
    /// <summary>
    /// Offset added to an attribute type id to get the dictionary entry holding that attribute's
    /// display name, e.g. type 3 reads entry 9203.
    /// </summary>
    private int dicStartIndex = 9200;

    private const string mItemFightValueLabel = "ItemFightValueLabels/FightValueLabel";
    private const string maddfight = "ItemFightValueLabels/addfight";

    private UIButton btnBuy;                        //点击购买按钮

    private const string mEquipSpirte = "ItemTitleLabels/EquipLabel";

    private const string mGem = "ScrollView/Table/GemInfo";
    private const string mGemPic = "ScrollView/Table/GemInfo/GemPic";
    private const string mGemName = "ScrollView/Table/GemInfo/GemName";
    private const string mGemAttrInfo = "ScrollView/Table/GemInfo/GemAttrInfo";

    private const string mResolveInfo = "ScrollView/Table/ResolveInfo";
    private const string mResolveInfoSprite = "ScrollView/Table/ResolveInfo/Sprite";

    /// <summary>
    /// Set only by the Bag branches of the show methods; OnEquipOnOrOffBtnClick uses it to choose
    /// between put-on and take-off.
    /// </summary>
    private ItemDef.ItemPosType itemPosType;
    /// <summary>
    /// Slot key into BagManager's Wear_EquipList supplied by the caller.
    /// </summary>
    private int equipCellId;
    private ItemData data;

    private const string mTable = "ScrollView/Table";

    //精炼
    private Transform refineStar;
    private Transform refineMoon;
    private Transform stars;
    private Transform starBgs;
    private Transform moons;
    private Transform moonBgs;

    private const float refinePosY = -111;
    
    /// <summary>
    /// Registers every child the panel uses by path so FindSubObject can fetch it later; a path
    /// missing here or misspelled makes the later lookup fail.
    /// </summary>
    public override void Init()
    {
        base.Init();
        
        AddSubObject<UITable>(mTable);
        AddSubObject<UIButton>(mBtnEquipOnOrOff);
        AddSubObject<UIButton>(mBtnStrengthen);
        AddSubObject<UIButton>(mBtnDisassembly);
        AddSubObject<UIButton>(mBtnShow);
        AddSubObject<UIButton>(mBtnAuthen);
        AddSubObject<UIButton>(mBtnWash);
        AddSubObject<UIButton>(mBtnBuy);
        AddSubObject<UILabel>(mBtnEquipOnOrOffLabel);
        AddSubObject<Transform>(mRefine);
        AddSubObject<Transform>(mResolveInfo);
        AddSubObject<UISprite>(mResolveInfoSprite);
        AddSubObject<Transform>(mGem);
        AddSubObject<Transform>(mGemPic);
        AddSubObject<Transform>(mGemName);
        AddSubObject<Transform>(mGemAttrInfo);

        AddSubObject<UILabel>(mAttrNameLabel);
        AddSubObject<UILabel>(mAttrValueLabel);
        AddSubObject<UILabel>(mRefineAttrTitleLabel);
        AddSubObject<UILabel>(mRefineAttrValueLabel);
        AddSubObject<UILabel>(mStrengthAttrLabel);
        AddSubObject<UILabel>(mStrengthAttrValueLabel);
        AddSubObject<UILabel>(mRefineAttrNameLabel);
        AddSubObject<UILabel>(mRefineNextAttrLabel);
        AddSubObject<Transform>(mExtra);
        AddSubObject<UILabel>(mExtraAuthen);
        AddSubObject<UILabel>(mExtraAttrNameLabel);
        AddSubObject<UILabel>(mExtraAttrValueLabel);
        AddSubObject<UILabel>(mItemFightValueLabel);
        AddSubObject<UILabel>(maddfight);


        // The star and moon containers are cached in fields because SetCellTipsLabel indexes their
        // children directly.
        refineStar = AddSubObject<Transform>(mRefineStar);
        refineMoon = AddSubObject<Transform>(mRefineMoon);
        stars = AddSubObject<Transform>(mRefineStars);
        starBgs = AddSubObject<Transform>(mStarBgs);
        moons = AddSubObject<Transform>(mRefineMoons);
        moonBgs = AddSubObject<Transform>(mMoonBgs);

        AddSubObject<UISprite>(mEquipSpirte);
        // Buy button starts hidden; only the Shop branches of the two show methods switch it on.
        btnBuy = FindSubObject<UIButton>(mBtnBuy);
        NGUITools.SetActive(btnBuy.gameObject, false);
    }

    /// <summary>
    /// Init must run before Start and before any show call, since both rely on the registered
    /// sub-objects.
    /// </summary>
    void Awake()
    {
        Init();
        
    }

    /// <summary>
    /// Wires each button's click once; FindSubObject here returns the objects registered in Init,
    /// and btnBuy was cached there.
    /// </summary>
    void Start()
    {
        UIButton button = null;
        button = FindSubObject<UIButton>(mBtnEquipOnOrOff);
        UIEventListener.Get(button.gameObject).onClick += OnEquipOnOrOffBtnClick;

        button = FindSubObject<UIButton>(mBtnStrengthen);
        UIEventListener.Get(button.gameObject).onClick += OnStrengthenBtnClick;

        button = FindSubObject<UIButton>(mBtnDisassembly);
        UIEventListener.Get(button.gameObject).onClick += OnDisassemblyBtnClick;

        button = FindSubObject<UIButton>(mBtnShow);
        UIEventListener.Get(button.gameObject).onClick += OnShowBtnClick;

        button = FindSubObject<UIButton>(mBtnAuthen);
        UIEventListener.Get(button.gameObject).onClick += OnAuthenBtnClick;

        button = FindSubObject<UIButton>(mBtnWash);
        UIEventListener.Get(button.gameObject).onClick += OnWashBtnClick;

        UIEventListener.Get(btnBuy.gameObject).onClick += OnBuyBtnClick;
    }

    /// <summary>
    /// 设置背包内装备格子上Tips信息
    /// </summary>
    /// <param name="equipCellId">装备的格子的id</param>
    /// <param name="data">装备的ItemData</param>
    public void OnEquipSingleTipsShow(int equipCellId, ItemData data, int itemShowType = (int)ShowItemTipsType.Shop)
    {
        
        // Stored before any branch so the click handlers see this item even when SetCellTipsLabel
        // returns early.
        this.equipCellId = equipCellId;
        this.data = data;
        // Bag mode decides the on/off button by the slot, not by the item: if the given slot
        // already holds an item with itemId above 0 the button reads as take-off and itemPosType
        // becomes Wear_Type, otherwise it reads as put-on.
        if (itemShowType == (int)ShowItemTipsType.Bag)
        {
            if (BagManager.Instance.Wear_EquipList.ContainsKey(equipCellId)
                && BagManager.Instance.Wear_EquipList[equipCellId] != null
                && BagManager.Instance.Wear_EquipList[equipCellId].itemId > 0)
            {

                FindSubObject<UILabel>(mBtnEquipOnOrOffLabel).text = Config.GetDictionary(3050)._CN;//"取下";
                itemPosType = ItemDef.ItemPosType.Wear_Type;
                NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, true);
            }
            else
            {
                FindSubObject<UILabel>(mBtnEquipOnOrOffLabel).text =Config.GetDictionary(3051)._CN;  //"装上";
                itemPosType = ItemDef.ItemPosType.InBag_Type;
                NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, false);
            }
        }
        else if (itemShowType == (int)ShowItemTipsType.Player)
        {
            // Player and Shop modes hide all function buttons; Shop mode additionally shows the
            // buy button.
            functionBtnRoot.gameObject.SetActive(false);
            NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, false);
        }
        else if (itemShowType == (int)ShowItemTipsType.Shop)
        {
            functionBtnRoot.gameObject.SetActive(false);
            NGUITools.SetActive(btnBuy.gameObject, true);
            NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, false);
        }
        // Visibility of the identify and wash controls is set before the labels are filled, using
        // the template and mode passed in.
        CheckAuthenVisibility(data.templateId, itemShowType);
        SetCellTipsLabel(data);
        
    }

    /// <summary>
    /// 显示培养装备tips
    /// </summary>
    /// <param name="equipCellId"></param>
    /// <param name="data"></param>
    public void OnEquipCompareTipsShow(int equipCellId, ItemData data, bool bShowFunctionBtn, int itemShowType = (int)ShowItemTipsType.Bag)
    {
        // Compare mode: without function buttons the panel shows the item currently worn in the
        // slot, otherwise it shows the passed item with bag controls.
        this.equipCellId = equipCellId;
        this.data = data;
        // Close button is hidden here too, so in this mode the panel is dismissed through OnClick
        // or by the caller.
        if (!bShowFunctionBtn)
        {
            //隐藏功能按键
            functionBtnRoot.gameObject.SetActive(false);
            closeBtn.gameObject.SetActive(false);
            NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, true);
            // If the slot is empty nothing is rendered and the labels keep their previous text;
            // when it is not, SetCellTipsLabel also replaces the data field with the worn item.
            if (BagManager.Instance.Wear_EquipList.ContainsKey(equipCellId)
                && BagManager.Instance.Wear_EquipList[equipCellId] != null
                && BagManager.Instance.Wear_EquipList[equipCellId].itemId > 0)
            {
                SetCellTipsLabel(BagManager.Instance.Wear_EquipList[equipCellId]);
            }
        }
        // With function buttons, Bag mode always labels the button as put-on, since the item
        // compared is one in the bag.
        if (bShowFunctionBtn)
        {
            if(itemShowType == (int)ShowItemTipsType.Bag)
            {
                FindSubObject<UILabel>(mBtnEquipOnOrOffLabel).text = Config.GetDictionary(3051)._CN;
                itemPosType = ItemDef.ItemPosType.InBag_Type;
            }
            else if (itemShowType == (int)ShowItemTipsType.Player)
            {
                functionBtnRoot.gameObject.SetActive(false);
            }
            else if (itemShowType == (int)ShowItemTipsType.Shop)
            {
                functionBtnRoot.gameObject.SetActive(false);
                NGUITools.SetActive(btnBuy.gameObject, true);
            }
            // Equipped marker is hidden for every mode in this branch.
            NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, false);
            SetCellTipsLabel(data);
        }
        // Runs after rendering; the template comes from the passed item, while the null check
        // inside reads the data field.
        CheckAuthenVisibility(data.templateId, itemShowType);
    }

    /// <summary>
    /// Decides whether the identify button, the extra-attribute text label and the wash button are
    /// visible for the current mode, based on the equipment config and the item's random
    /// attributes.
    /// </summary>
    void CheckAuthenVisibility(int templateId,int tipsShowType)
    {
        // Without an item or without an equipment config row, both identify controls are hidden
        // and the wash button is left as it was.
        if (data == null)
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnAuthen).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mExtraAuthen).gameObject, false);
            return;
        }
        // Equipment config row keyed by template id; randPropertyGenType 3 with no random
        // attributes yet is the state this method treats as needing identification.
        Equip equipItem = Config.GetEquip(templateId);
        if (equipItem == null)
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnAuthen).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mExtraAuthen).gameObject, false);
            return;
        }
        if (tipsShowType == (int)ShowItemTipsType.Bag)
        {
            // Bag mode: identify button and its label show only for type 3 items without random
            // attributes; the wash button shows only when that is false, the player's level has
            // reached washOpenLv, and the type is non-zero. Example: type 3, randAttrCount 2,
            // level 40, washOpenLv 30 gives identify hidden and wash shown.
            bool bAuthen = equipItem.randPropertyGenType == 3 && !(data.randAttrCount > 0);
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnAuthen).gameObject, bAuthen);
            NGUITools.SetActive(FindSubObject<UILabel>(mExtraAuthen).gameObject, bAuthen);
            FindSubObject<UILabel>(mExtraAuthen).text = Config.GetDictionary(3052)._CN;//"[ccc15a]未鉴定[-]";
            //更换属性
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnWash).gameObject, (!bAuthen && EquipDataModle.Instance.washOpenLv <= PersonControl.Instance.level) && equipItem.randPropertyGenType != 0);
        }
        else if (tipsShowType == (int)ShowItemTipsType.Shop)
        {
            // Shop mode never offers identification but still shows the label, with a different
            // dictionary text, for unidentified type 3 items.
            bool bAuthen = equipItem.randPropertyGenType == 3 && !(data.randAttrCount > 0);
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnAuthen).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mExtraAuthen).gameObject, bAuthen);
            FindSubObject<UILabel>(mExtraAuthen).text = Config.GetDictionary(3053)._CN;//"[ccc15a]随机属性[-]";
        }
        else
        {      
            // Player and any other mode hide all three controls.
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnAuthen).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mExtraAuthen).gameObject, false);
            NGUITools.SetActive(FindSubObject<UIButton>(mBtnWash).gameObject, false);
        }
    }

    /// <summary>
    /// Shows a reward item given only a template id, with no function buttons.
    /// </summary>
    public void OnAwardItemShow(int id)
    {
        functionBtnRoot.gameObject.SetActive(false);
        // Builds a throwaway ItemData: itemId -1 marks it as not a real owned item, and bindState
        // stays -1 unless the item config supplies its bound value.
        ItemData item = new ItemData();
        item.itemId = -1;
        item.templateId = id;
        item.bindState = -1;
        Item tpl = Config.GetItem(id);
        if (tpl != null)
        {
            item.bindState = tpl.bound;
        }

        NGUITools.SetActive(this.FindSubObject<UISprite>(mEquipSpirte).gameObject, false);

        data = item;
        SetCellTipsLabel(item);
    }

    /// <summary>
    /// Renders all equipment sections for the given item; a null item leaves the panel untouched
    /// and schedules no re-layout.
    /// </summary>
    protected override void SetCellTipsLabel(ItemData data)
    {
        if (data == null)
        {
            return;
        }
        
        base.SetCellTipsLabel(data);
        
        // Stores the rendered item, so later clicks act on the last item rendered rather than
        // necessarily the one passed to the show method.
        this.data = data;

        //获取装备数据
        Equip equip = ItemHelper.GetConfigEquip(data.templateId);
        // Everything below depends on an equipment config; without one only the base class labels
        // are set, then the re-layout is still scheduled.
        if (equip != null)
        {
            UISprite equipResolveSprite = FindSubObject<UISprite>(mResolveInfoSprite);
            if(null != equipResolveSprite)
            {
                Item equipItemCfg = Config.GetItem(data.templateId);
                // Only yellow-quality items switch the resolve sprite to "gs"; other items keep
                // whatever sprite the child already had.
                if(equipItemCfg != null && equipItemCfg.quality == (int)GameDefines.ItemQuality.YELLOW)
                {
                    equipResolveSprite.spriteName = "gs";
                }
            }

            //强化等级
            if (data.strengthLevel > 0)
            {
                // Level text comes from a dictionary format string with the level inserted; level
                // 0 clears the label instead.
                FindSubObject<UILabel>(mStrengthAttrLabel).text = System.String.Format(Config.GetDictionary(3054)._CN, data.strengthLevel); //"强化等级："
            }
            else
            {
                FindSubObject<UILabel>(mStrengthAttrLabel).text = string.Empty;
            }
            System.Text.StringBuilder nameSb = new System.Text.StringBuilder();
            System.Text.StringBuilder valueSb = new System.Text.StringBuilder();
            System.Text.StringBuilder strengRatceSb = new System.Text.StringBuilder();
            // Builds three parallel newline-separated columns, one line per valid attribute, so
            // names, values and strengthening bonuses line up row by row in their labels.
            for (int i = 0; i < attrCount; i++)
            {
                int[] attrfix = getEquipAttrConfig(i + 1, equip);
                if (attrfix == null)
                {
                    setDefaltLabel(i);
                    continue;
                }
                // Entry layout is [type, calc mode, value]; type 0 marks an unused slot and is
                // skipped, as are missing entries and types without a dictionary name.
                if (attrfix[0] == 0)
                {
                    setDefaltLabel(i);
                    continue;
                }
                // Attribute name entry is the attribute type plus dicStartIndex.
                Dictionary Attrcfg = Config.GetDictionary(dicStartIndex + attrfix[0]);
                if (Attrcfg == null)
                {
                    setDefaltLabel(i);

                    continue;
                }
                // Strengthening config is read for the row one above the current level, e.g.
                // strengthLevel 3 reads row 4; its attrIncRate is in thousandths.
                StrengthenLevel strengthenLevel = Config.GetStrengthenLevel(data.strengthLevel + 1);

                nameSb.Append(Attrcfg._CN + "\n");

                // Calc mode 1 is a flat value; mode 0 is shown with a percent sign; any other mode
                // adds a name line but no value line.
                if (attrfix[1] == 1)
                {
                    valueSb.Append("+" + attrfix[2] + "\n");

                    // Flat bonus is floor(attrIncRate / 1000 × base + strengthLevel). Example:
                    // rate 1500, base 200, level 3 gives floor(300 + 3) = "+303". At level 0 only
                    // an empty line is added so rows stay aligned.
                    strengRatceSb.Append(data.strengthLevel > 0 ? "+" + Mathf.FloorToInt(((float)strengthenLevel.attrIncRate / 1000f) * attrfix[2] + data.strengthLevel) : string.Empty);
                    strengRatceSb.Append("\n");
                }
                else if (attrfix[1] == 0)
                {
                    valueSb.Append("+" + attrfix[2] + "%\n");

                    // Percent bonus omits the level term: rate 1500 and base 20 give floor(30) =
                    // "+30%".
                    strengRatceSb.Append(data.strengthLevel > 0 ? "+" + Mathf.FloorToInt(((float)strengthenLevel.attrIncRate / 1000f) * attrfix[2]) + "%" : string.Empty);
                    strengRatceSb.Append("\n");
                }
            }
            // Every appended line ends in "\n"; removing the last character drops the trailing
            // newline, and the length guard leaves an empty builder alone.
            if (nameSb.Length > 1)
                nameSb.Remove(nameSb.Length - 1, 1);
            if (valueSb.Length > 1)
                valueSb.Remove(valueSb.Length - 1, 1);
            if (strengRatceSb.Length > 1)
                strengRatceSb.Remove(strengRatceSb.Length - 1, 1);
            FindSubObject<UILabel>(mAttrNameLabel).text = nameSb.ToString();
            FindSubObject<UILabel>(mAttrValueLabel).text = valueSb.ToString();
            FindSubObject<UILabel>(mStrengthAttrValueLabel).text = strengRatceSb.ToString();

            //随机属性 
            if (data.randAttrCount > 0)
            {
                // Random attributes come from parallel arrays on the item (quality, type, calc
                // mode, value), all indexed up to randAttrCount, so each array must hold at least
                // that many entries.
                System.Text.StringBuilder randAttrSb = new System.Text.StringBuilder();
                System.Text.StringBuilder randVlaueSb = new System.Text.StringBuilder();
                for (int i = 0; i < data.randAttrCount; i++)
                {
                    // Each line is wrapped in an NGUI colour tag picked from the attribute quality
                    // and closed with "[-]".
                    string color = UIUtility.GetEncodeColorForAttr(data.randAttrQuality[i]);
                    //装备属性名称
                    Dictionary Attrcfg = Config.GetDictionary(dicStartIndex + data.randAttrType[i]);
                    if (Attrcfg != null)
                    {
                        randAttrSb.Append(color + Attrcfg._CN + "[-]\n");
                    }
                    else
                    {
                        // An attribute type without a dictionary name still gets a placeholder
                        // line so the name column keeps its row count.
                        randAttrSb.Append("what\n");
                    }

                    //装备属性value
                    if (data.randAttrCal[i] == 1)
                    {
                        // Same calc mode rule as the base attributes: 1 flat, 0 percent.
                        randVlaueSb.Append(color + "+" + data.randAttrValue[i] + "[-]\n");
                    }
                    else if (data.randAttrCal[i] == 0)
                    {
                        randVlaueSb.Append(color + "+" + data.randAttrValue[i] + "%[-]\n");
                    }
                }

                // Strip the trailing newline before writing the two columns.
                if (randAttrSb.Length > 1)
                    randAttrSb.Remove(randAttrSb.Length - 1, 1);

                if (randVlaueSb.Length > 1)
                    randVlaueSb.Remove(randVlaueSb.Length - 1, 1);

                FindSubObject<UILabel>(mExtraAttrNameLabel).text = randAttrSb.ToString();
                FindSubObject<UILabel>(mExtraAttrValueLabel).text = randVlaueSb.ToString();

            }
            else
            {
                // Without random attributes the extra block stays visible only for type 3 items,
                // so the identify label can show; the name and value labels are hidden either way.
                FindSubObject<Transform>(mExtra).gameObject.SetActive(equip.randPropertyGenType == 3);
                FindSubObject<UILabel>(mExtraAttrNameLabel).gameObject.SetActive(false);
                FindSubObject<UILabel>(mExtraAttrValueLabel).gameObject.SetActive(false);
            }

            //精炼
            EquipPlay equipRefend = Config.GetEquipPlay(data.templateId);
            // Star config rows are keyed one above the level: curstar is the row for starLevel + 1
            // and nextstar for starLevel + 2, e.g. level 4 reads rows 5 and 6.
            EquipStar curstar = Config.GetEquipStar(data.starLevel + 1);
            EquipStar nextstar = Config.GetEquipStar(data.starLevel + 2);
            // No refine config hides the refine block and leaves the method here, before combat
            // power, gems and the re-layout.
            if (equipRefend == null)
            {
                FindSubObject<Transform>(mRefine).gameObject.SetActive(false);
                return;
            }
            else
            {
                int refineMax = equipRefend.refineMax;

                int curLevel = data.starLevel;
                // Levels 0 to 10 use the star row; higher levels switch to the moon row, which
                // represents levels 11 to 20.
                if (curLevel <= 10)
                {
                    NGUITools.SetActive(refineStar.gameObject, true);
                    NGUITools.SetActive(refineMoon.gameObject, false);

                    // Child i stands for level i + 1: it has a background while within refineMax
                    // and is filled while within the current level. Example: refineMax 7, level 4
                    // fills stars 0 to 3, shows backgrounds 0 to 6 and hides 7 to 9.
                    for (int i = 0; i < 10; i++)
                    {
                        if (i + 1 <= refineMax)
                        {
                            if (i + 1 <= curLevel)
                            {
                                NGUITools.SetActive(stars.GetChild(i).gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(stars.GetChild(i).gameObject, false);
                            }
                            NGUITools.SetActive(starBgs.GetChild(i).gameObject, true);
                        }
                        else
                        {
                            NGUITools.SetActive(stars.GetChild(i).gameObject, false);
                            NGUITools.SetActive(starBgs.GetChild(i).gameObject, false);
                        }
                    }
                }
                else
                {
                    NGUITools.SetActive(refineStar.gameObject, false);
                    NGUITools.SetActive(refineMoon.gameObject, true);

                    // Moon child i stands for level i + 11. Example: refineMax 15, level 13 fills
                    // moons 0 to 2 and shows backgrounds 0 to 4.
                    for (int i = 0; i < 10; i++)
                    {
                        if (i + 11 <= refineMax)
                        {
                            if (i + 11 <= curLevel)
                            {
                                NGUITools.SetActive(moons.GetChild(i).gameObject, true);
                            }
                            else
                            {
                                NGUITools.SetActive(moons.GetChild(i).gameObject, false);
                            }
                            NGUITools.SetActive(moonBgs.GetChild(i).gameObject, true);
                        }
                        else
                        {
                            NGUITools.SetActive(moons.GetChild(i).gameObject, false);
                            NGUITools.SetActive(moonBgs.GetChild(i).gameObject, false);
                        }
                    }
                }

                if (data.starLevel >= 0)
                {
                    //标题
                    if (equipRefend.refineMax == 0 || equipRefend == null)
                    {
                        // A refineMax of 0 hides the whole refine block; otherwise the title shows
                        // the current level through a dictionary format string.
                        FindSubObject<Transform>(mRefine).gameObject.SetActive(false);
                    }
                    else
                    {
                        FindSubObject<UILabel>(mRefineAttrTitleLabel).text = System.String.Format(Config.GetDictionary(3055)._CN, data.starLevel);
                    }

                    //当前属性
                    System.Text.StringBuilder RefineNameSb = new System.Text.StringBuilder();
                    System.Text.StringBuilder RefineValueSb = new System.Text.StringBuilder();
                    System.Text.StringBuilder RefineNextValueSb = new System.Text.StringBuilder();
                    // Builds three parallel columns (name, current value, next-level text), one
                    // line per refine attribute whose required level is above 0.
                    for (int i = 0; i < refineAttRCount; i++)
                    {
                        if (equipRefend.refineMax == 0 || equipRefend == null)
                        {
                            continue;
                        }
                        // Refine entry layout as read here: [0] level at which the attribute
                        // unlocks, [1] attribute type, [3] base value.
                        int[] attrfix = GetEquipPlayAttrConfig(i + 1, equipRefend);
                        if (attrfix[0] <= 0)
                        {
                            continue;
                        }
                        // Increase rates, in thousandths, for the current and next star rows; a
                        // missing row gives 0.
                        int rate = GetAttrIncRate(i + 1, curstar);
                        int ratenext = GetAttrIncRate(i + 1, nextstar);

                        Dictionary Attrcfg = Config.GetDictionary(dicStartIndex + attrfix[1]);
                        // Since && binds tighter than ||, this branch runs when the attribute is
                        // unlocked and curstar's level equals refineMax, or when the current and
                        // next rates are equal and non-zero; it then shows the current value with
                        // a final-state text.
                        if (data.starLevel >= attrfix[0] && curstar.starLevel == equipRefend.refineMax || rate == ratenext && ratenext != 0)
                        {
                            RefineNameSb.Append("#yellow#" + Attrcfg._CN + "\n");
                            RefineValueSb.Append("#yellow#+" + Mathf.FloorToInt(attrfix[3] * (1 + rate / 1000f)) + "\n");
                            RefineNextValueSb.Append("#Green#" + (Config.GetDictionary(3056)._CN) + "\n");//已满级
                        }
                        else if (data.starLevel >= attrfix[0] && rate != ratenext)
                        {
                            // Unlocked with a rate change: value is floor(base × (1 + rate /
                            // 1000)). Example: base 100, rate 250, next 300 gives "+125" now and
                            // 130 after the next level.
                            RefineNameSb.Append("#yellow#" + Attrcfg._CN + "\n");
                            RefineValueSb.Append("#yellow#+" + Mathf.FloorToInt(attrfix[3] * (1 + rate / 1000f)) + "\n");
                            RefineNextValueSb.Append("#Green#" + (Config.GetDictionary(3057)._CN) + Mathf.FloorToInt(attrfix[3] * (1 + ratenext / 1000f)) + "\n");//">>+"
                        }
                        else
                        {
                            // Still locked: grey NGUI tag, the value at the current rate, and the
                            // unlock level followed by a dictionary text.
                            RefineNameSb.Append("[666666]" + Attrcfg._CN + "\n");
                            RefineValueSb.Append("[666666]+" + Mathf.FloorToInt(attrfix[3] * (1 + rate / 1000f)) + "\n");
                            RefineNextValueSb.Append("[666666]" + attrfix[0] + (Config.GetDictionary(3058)._CN) + "\n");//"精炼开启"
                        }
                    }
                    if (RefineNameSb.Length > 1)
                        RefineNameSb.Remove(RefineNameSb.Length - 1, 1);
                    if (RefineValueSb.Length > 1)
                        RefineValueSb.Remove(RefineValueSb.Length - 1, 1);
                    if (RefineNextValueSb.Length > 2)
                        RefineNextValueSb.Remove(RefineNextValueSb.Length - 1, 1);
                    FindSubObject<UILabel>(mRefineAttrNameLabel).text = RefineNameSb.ToString();
                    FindSubObject<UILabel>(mRefineAttrValueLabel).text = RefineValueSb.ToString();
                    FindSubObject<UILabel>(mRefineNextAttrLabel).text = RefineNextValueSb.ToString();
                
                }   
            }

            // Combat power shown is the base value for the local player's career; the difference
            // from the full value is shown separately.
            FindSubObject<UILabel>(mItemFightValueLabel).text = AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, data, equip).ToString();

            // Extra power is full minus base; 0 blanks the label, otherwise e.g. 1350 − 1200 shows
            // "+150".
            if (AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, data) - AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, data, equip) == 0)
            {

                FindSubObject<UILabel>(maddfight).text = string.Empty;
            }
            else
            {
                FindSubObject<UILabel>(maddfight).text = "+" + (AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, data) - AttrUtility.CalEquipBaseCombatPower(PersonControl.Instance.careerId, data, equip));
            }
            


            // Gem section: find which worn slot holds this item, then list that slot's five gem
            // entries.
            ItemData[] itemlist = null;
            int Index = -1;

            //回收信息
            SetResolveInfo();


            // When the player panel is loaded, gems and the slot come from that panel's player
            // info; otherwise from the local bag and gem managers.
            PlayerPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
            // This default is kept when getGemOpenLvl below returns null because no inlay row
            // matches the career and slot.
            int[] GemOpenLvl = new int[5] {0,0,0,0,0 };
            // Slot is matched by itemId; a slot with no match returns, skipping gems and the
            // re-layout.
            if (panel != null)
            {
                itemlist = EquipDataModle.Instance.gemList;
                foreach (var cell in panel.playerInfo.Wear_EquipList)
                {
                    if (cell.Value == null)
                    {
                        continue;
                    }
                    if (cell.Value.itemId == data.itemId)
                    {
                        Index = cell.Key;
                        break;
                    }
                }
            
                if (Index == -1)
                    return;
            }
            else
            {
                // Without the player panel, items whose inBagOrWareOn is 0 get no gem section.
                if(data.inBagOrWareOn == 0)
                {
                    return;
                }
                itemlist = GemManager.Instance.BodyGemList;
                // Here the slot is matched by reference to the ItemData instance, so a copy with
                // the same itemId does not match.
                foreach (var item in BagManager.Instance.Wear_EquipList)
                {
                    if (item.Value == data)
                    {
                        Index = item.Key;
                        break;
                    }
                }
                if (Index == -1)
                    return;
            }
            

            // Gem list holds five entries per slot starting at index 1: slot Index covers Index ×
            // 5 + 1 to Index × 5 + 5, e.g. slot 2 uses entries 11 to 15.
            int pos = Index * 5 + 1;

            int j = 0;
            int level = 0;
            // Open levels and the level compared against come from the same source as the gem
            // list.
            if (panel != null)
            {
                GemOpenLvl = getGemOpenLvl(panel.playerInfo.careerId, Index) ?? GemOpenLvl;
                level = panel.playerInfo.level;
            }
            else
            {
                GemOpenLvl = getGemOpenLvl(PersonControl.Instance.careerId, Index) ?? GemOpenLvl;
                level = PersonControl.Instance.level;
            }
            Transform picInfoGrid = FindSubObject<Transform>(mGemPic);
            // j walks the five grid children in step with the five gem entries, so the grid needs
            // at least five children.
            for (int i = pos; i < pos + 5; i++)
            {
                ItemData itemData = itemlist[i];
                // An entry counts as filled when it exists with a non-zero template and both item
                // and gem configs are found; a filled entry missing either config changes nothing
                // for that child.
                if (itemData != null && itemData.templateId != 0)
                {
                    Item item_buf = Config.GetItem(itemData.templateId);
                    Gem gem = Config.GetGem(itemData.templateId);
                    if (item_buf != null && gem != null)
                    {
                        // Attribute pair is [type, value]; the name uses the same 9200 offset as
                        // dicStartIndex, e.g. "name+value".
                        int attrType1 = gem.gemPara1[0];
                        int attrValue1 = gem.gemPara1[1];
                        string attrText1 = System.String.Format("{0}+{1}", Config.GetDictionary(9200 + attrType1)._CN,attrValue1);
                        string totalText = attrText1;
                        //gemPar2[0]有效时才为双属性宝石
                        if (gem.gemPara2[0] > 0)
                        {
                            // A second line is added only when gemPara2's type is above 0.
                            int attrType2 = gem.gemPara2[0];
                            int attrValue2 = gem.gemPara2[1];
                            string attrText2 = System.String.Format("{0}+{1}", Config.GetDictionary(9200 + attrType2)._CN, attrValue2);
                            totalText = attrText1 + "\n"+ attrText2;
                        }
                        // Icon, frame colour, name and attribute text all take the item quality
                        // colour.
                        picInfoGrid.GetChild(j).FindChild("Gem/Icon").GetComponent<UITexture>().mainTexture = ItemHelper.GetIconTexture(item_buf);
                        picInfoGrid.GetChild(j).FindChild("Gem/Fore").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item_buf.quality);
                        picInfoGrid.GetChild(j).FindChild("name").GetComponent<UILabel>().text = item_buf.name;
                        picInfoGrid.GetChild(j).FindChild("name").GetComponent<UILabel>().color = UIUtility.GetQualityColor(item_buf.quality);
                        picInfoGrid.GetChild(j).FindChild("Attr").GetComponent<UILabel>().text = totalText;
                        picInfoGrid.GetChild(j).FindChild("Attr").GetComponent<UILabel>().color = UIUtility.GetQualityColor(item_buf.quality);
                    }
                }
                else
                {
                    // Empty entries: hidden entirely with the player panel loaded; otherwise the
                    // icon is hidden and the name shows either the open level or a plain
                    // empty-slot text.
                    if (panel != null)
                    {
                        picInfoGrid.GetChild(j).gameObject.SetActive(false);
                    }
                    else
                    {
                        // Example: level 30, open level 40 gives "[666666]40" followed by the
                        // dictionary text; at 40 or above the empty-slot text is shown instead.
                        if (level < GemOpenLvl[j])
                        {

                            picInfoGrid.GetChild(j).FindChild("Gem/Icon").gameObject.SetActive(false);
                            picInfoGrid.GetChild(j).FindChild("name").GetComponent<UILabel>().text = "[666666]" + GemOpenLvl[j] + Config.GetDictionary(3059)._CN;
                            picInfoGrid.GetChild(j).FindChild("Attr").GetComponent<UILabel>().text = string.Empty;
                        }
                        else
                        {
                            picInfoGrid.GetChild(j).FindChild("Gem/Icon").gameObject.SetActive(false);
                            picInfoGrid.GetChild(j).FindChild("name").GetComponent<UILabel>().text = "[666666]" + Config.GetDictionary(3060)._CN;
                            picInfoGrid.GetChild(j).FindChild("Attr").GetComponent<UILabel>().text = string.Empty;
                        }
                    }
                }
                j++;
            }

            // Gem block is turned on only after a slot was found and listed.
            Transform gemInfo = FindSubObject<Transform>(mGem);
            gemInfo.gameObject.SetActive(true);
        }
        // Re-layout is delayed 0.1 seconds through Unity's Invoke, after the label text and
        // visibility changes above.
        Invoke("resetPos", 0.1f);
    }

    /// <summary>
    /// 刷新一下表格布局
    /// </summary>
    void resetPos()
    {
        // Re-positions the table's children around the content sizes now set.
        UITable table = FindSubObject<UITable>(mTable);
        if(null != table)
        {
            table.Reposition();
        }
    }

    //获取宝石开放等级信息
    int[] getGemOpenLvl(int careerId,int posId)
    {
        // Scans all GemInlay rows for the first one matching career and slot and returns its open
        // levels; null means no row matches.
        foreach (var item in GemInlay.m_dicValues)
        {
            GemInlay info = item.Value;
            if (info.careerId == careerId && info.posId == posId)
            {
                return info.inlayOpenLevel;
            }
        }
        return null;
    }
    /// <summary>
    /// 回收的信息
    /// </summary>
    void SetResolveInfo()
    {
        // Shows a dictionary label followed by the item's soldItemCount; without an item config
        // the label keeps its old text.
        Item item = Config.GetItem(data.templateId);
        if (item != null)
        {
            FindSubObject<Transform>(mResolveInfo).FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(3061)._CN + item.soldItemCount;//"回收可获得强化经验："
        }
    }

    /// <summary>
    /// Returns the star row's increase rate for an attribute index, or 0 for an index outside 1 to
    /// 5, a missing row, or an index matching no RefineType case.
    /// </summary>
    int GetAttrIncRate(int index, EquipStar star)
    {
        if (index <= 0 || index > 5 || star == null)
        {
            return 0;
        }
        switch (index)
        {
            case (int)RefineType.Atk:
                return star.attrIncRate1;
            case (int)RefineType.Def:
                return star.attrIncRate2;
            case (int)RefineType.Hp:
                return star.attrIncRate3;
            case (int)RefineType.Exc:
                return star.attrIncRate4;
            case (int)RefineType.Init:
                return star.attrIncRate5;
            case (int)RefineType.Block:
                return star.attrIncRate6;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Returns the refine entry for indices 1 to 4; 5 passes the range check but reaches default,
    /// and a null config gives null.
    /// </summary>
    int[] GetEquipPlayAttrConfig(int index, EquipPlay equip)
    {
        if (index <= 0 || index > 5 || equip == null)
        {
            return null;
        }
        switch (index)
        {
            case 1:
                return equip.refineProperty1;
            case 2:
                return equip.refineProperty2;
            case 3:
                return equip.refineProperty3;
            case 4:
                return equip.refineProperty4;
            default:
                return null;
        }
    }

    /// <summary>
    /// 装备/卸载装备
    /// </summary>
    /// <param name="button"></param>
    void OnEquipOnOrOffBtnClick(GameObject button)
    {
        // Sends put-on with the bind state or take-off by itemId depending on itemPosType; any
        // other value sends nothing.
        switch (itemPosType)
        {
            case ItemDef.ItemPosType.InBag_Type:
                BagManager.Instance.SendWareOnEquipMsg(data.itemId, data.bindState);
                break;
            case ItemDef.ItemPosType.Wear_Type:
                BagManager.Instance.SendTakeOffEquipMsg(data.itemId);
                break;
            default:
                break;
        }
        // Tips are closed whatever was sent.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    /// <summary>
    /// 强化
    /// </summary>
    /// <param name="button"></param>
    void OnStrengthenBtnClick(GameObject button)
    {
        //判断打造开放等级
        if (!EquipDataModle.Instance.functionOpen(EquipSmelterType.Strength))
        {
            // Shows a red float tip and closes the tips when the strengthen function is not yet
            // open.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6843)._CN, Color.red);
            BagTipsManager.Instance.OnDestoryTipsObj(true);
            return;
        }
        // Closes tips and unloads the role and bag panels if loaded, then opens the equipment
        // panel on its strengthen tab.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
        if (null != UIControl.GetPanel(Panels.RolePanel))
            UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        if (null != UIControl.GetPanel(Panels.BagPanel))
            UIControl.Instance.PanelManager.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);

        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Strength);
    }

    /// <summary>
    /// 拆解
    /// </summary>
    /// <param name="button"></param>
    void OnDisassemblyBtnClick(GameObject button)
    {
        // Worn items cannot be disassembled here; a float tip is shown instead.
        if(itemPosType == ItemDef.ItemPosType.Wear_Type)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9561)._CN, Color.red);
        }
        else
        {
            Item item_tbl = Config.GetItem(data.templateId);
            if (item_tbl != null)
            {
                // Checks are tried in order and the first match asks for confirmation with its own
                // dictionary text: unbound, failed CheckPower, starLevel above 0, strengthening
                // exp above 0, failed CheckQuality. Only an item passing all of them is
                // disassembled without a prompt.
                if(data.bindState == (int)ItemDef.ItemBindType.UnBind_Type)
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6839)._CN,
                      ConfirmTipsType.Cancel_Ok_Button, () =>
                      {
                          EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                      }, () => { });
                }
                else if (!EquipDataModle.Instance.CheckPower(data))
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6838)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                    }, () => { });
                }
                else if (data.starLevel > 0)
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6840)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                    }, () => { });
                }
                else if (data.strengthCurExp > 0)
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6841)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                    }, () => { });
                }
                else if (!EquipDataModle.Instance.CheckQuality(data))
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6837)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                    }, () => { });
                }
                else
                {
                    // Message sends the item id together with the item config's soldItemCount.
                    EquipManager.Instance.SendEquipDisassembleMsg(this.data.itemId, item_tbl.soldItemCount);
                }
            }
        }
        // Tips close at once, including while a confirm dialog is open; the dialog callbacks read
        // this.data when confirmed.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    /// <summary>
    /// 聊天展示
    /// </summary>
    /// <param name="button"></param>
    void OnShowBtnClick(GameObject button)
    {
        // Shows the chat-share child provided by the base class.
        NGUITools.SetActive(chatShowTrans.gameObject, true);
    }

    /// <summary>
    /// 鉴定
    /// </summary>
    /// <param name="button"></param>
    void OnAuthenBtnClick(GameObject button)
    {
        // Count of the identify item is read once at click time; the confirm callbacks test that
        // captured count, not a fresh one.
        int haveCount = ItemHelper.GetItemCount(GameDefines.EquipAuthenItemID, true);
        Item item = Config.GetItem(GameDefines.EquipAuthenItemID);
        string itemName = UIUtility.GetEncodeColor(item.quality) + item.name + "[-]";
        Item equipItem = Config.GetItem(data.templateId);
        string equipName = UIUtility.GetEncodeColor(equipItem.quality) + equipItem.name + "[-]";
        string costTipText = System.String.Format(Config.GetDictionary(522302)._CN, 1, itemName, equipName, item.name, haveCount);
        // Cost prompt is formatted with the count 1, the coloured item and equipment names, the
        // plain item name and the count held. Bound items go straight to the cost prompt; unbound
        // items first get an extra confirmation, then the same prompt.
        if (data.bindState != (int)ItemDef.ItemBindType.UnBind_Type)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, costTipText,
            ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    if (haveCount > 0)
                    {
                        EquipManager.Instance.SendEquipAuthenMsg(this.data.itemId);
                        BagTipsManager.Instance.OnDestoryTipsObj(true);
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522304)._CN, Color.red);
                    }
                });
        }
        else
        {
            // Confirming the first dialog opens the second; only confirming the second sends the
            // identify request.
            string tipText = Config.GetDictionary(522301)._CN;
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, tipText,
            ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, costTipText,
                    ConfirmTipsType.Cancel_Ok_Button,
                        () =>
                        {
                            if (haveCount > 0)
                            {
                                EquipManager.Instance.SendEquipAuthenMsg(this.data.itemId);
                                BagTipsManager.Instance.OnDestoryTipsObj(true);
                            }
                            else
                            {
                                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522304)._CN, Color.red);
                            }
                        });
                });
        }
    }

    /// <summary>
    /// 洗练
    /// </summary>
    /// <param name="btn"></param>
    void OnWashBtnClick(GameObject btn)
    {
        // Wash requires a quality above WHITE, a non-zero randPropertyGenType and, for type 3, at
        // least one random attribute; each failure shows its own red tip and returns.
        Item item = Config.GetItem(data.templateId);
        if (item.quality <= (int)GameDefines.ItemQuality.WHITE)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522305)._CN, Color.red);
            return;
        }
        Equip equip = Config.GetEquip(data.templateId);
        if (equip.randPropertyGenType == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522312)._CN, Color.red);
            return;
        }

        if(equip.randPropertyGenType == 3 && data.randAttrCount <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522306)._CN, Color.red);
            return;
        }
        BagTipsManager.Instance.OnDestoryTipsObj(true);
        if (null != UIControl.GetPanel(Panels.RolePanel))
            UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        if (null != UIControl.GetPanel(Panels.BagPanel))
            UIControl.Instance.PanelManager.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);

        //缓存装备，防止在背包中被合成
        ItemData bodyitem = BagManager.Instance.FindBodyItem(data.itemId);
        // Item not found on the body is cached in the equipment model for the wash panel.
        if (bodyitem == null)
        {
            EquipDataModle.Instance.washTempEquipItem = data;
        }
            

        // Opens the equipment panel on its wash tab after the tips and the role and bag panels are
        // closed.
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Wash);
    }

    

    /// <summary>
    /// 购买装备
    /// </summary>
    /// <param name="button"></param>
    void OnBuyBtnClick(GameObject button)
    {
        // Opens the count selector for the shop entry currently selected in ShopManager, not for
        // this panel's item.
        ShopManager.Instance.ShowItemCountSelectPanel(ShopManager.Instance.CurrentSelectShopIndex);
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    /// <summary>
    /// Returns the parsed int array of the base property for index 1 to 5, or null for other
    /// indices or a null config; entries are [type, calc mode, value].
    /// </summary>
    int[] getEquipAttrConfig(int nIdx, Equip equipCfg)
    {
        if (nIdx <= 0 || nIdx > 5)
        {
            return null;
        }
        if (equipCfg == null)
        {
            return null;
        }
        switch (nIdx)
        {
            case 1:
                return DConfig.GetIntArray(equipCfg.property1);
            case 2:
                return DConfig.GetIntArray(equipCfg.property2);
            case 3:
                return DConfig.GetIntArray(equipCfg.property3);
            case 4:
                return DConfig.GetIntArray(equipCfg.property4);
            case 5:
                return DConfig.GetIntArray(equipCfg.property5);
            case 6:
                return DConfig.GetIntArray(equipCfg.property6);
            case 7:
                return DConfig.GetIntArray(equipCfg.property7);
            case 8:
                return DConfig.GetIntArray(equipCfg.property8);
            default:
                return null;
        }
    }

    /// <summary>
    /// 强化类型属性默认label
    /// </summary>
    /// <param name="index"></param>
    void setDefaltLabel(int index)
    {
    }

    /// <summary>
    /// Clicking the panel itself closes the tips.
    /// </summary>
    void OnClick()
    {
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    /// <summary>
    /// Raises the higher UI camera while the panel is active and restores the normal one when
    /// disabled.
    /// </summary>
    void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }
}
