/*
 * Builds the item tip panel on top of BagCellTipsPanel. Init registers its child objects by path
 * and caches five ItemCellTipsBtn slots. OnItemTipsShow picks a button layout from the item type
 * or the show mode and then fills the labels through SetCellTipsLabel. OnAwardItemShow hides the
 * buttons and shows a locally built ItemData. For gem items SetCellTipsLabel shows the gem view
 * with its attributes and combat power, and for others the default description. In both cases it
 * sets the price row from the item's sell fields. Enabling and disabling the panel switch between
 * the higher and normal UI cameras.
 */
using UnityEngine;
using ShjxCore;
using SqlConfig;
/// <summary>
/// 描    述： 道具Tips
/// </summary>
public class ItemCellTipsPanel : BagCellTipsPanel
{
    /// <summary>
    /// These paths, relative to the panel, are both registered in Init and looked up again with
    /// FindSubObject, so each pair must stay identical.
    /// </summary>
    const string mDefaultItemTrans = "DefaultItem";
    const string mGemItemTrans = "GemItem";
    const string mDefaultDiscribeLabel = "DefaultItem/ItemDiscribe/DiscribeLabel";
    const string mGemDiscribeLabel = "GemItem/ScrollView/ItemDiscribe/DiscribeLabel";
    const string mGemFightValueLabel = "GemItem/FightValueLabel";
    const string mGemAttr1Label = "GemItem/ScrollView/ItemDiscribe/AttrValue1";
    const string mGemAttr2Label = "GemItem/ScrollView/ItemDiscribe/AttrValue2";
    const string mPriceLabel = "ItemPrice/PriceLabel";
    const string mPriceIcon = "ItemPrice/PriceLabel/PriceIcon";
    const string mPriceTitle = "ItemPrice/0_Price";
    //当前显示的道具数据
    private ItemData data;

    /// <summary>
    /// The path at index i fills mItemCellTipsBtnArray[i]; the loop in Init runs over these paths,
    /// so this array must not grow past the five slots below.
    /// </summary>
    private string[] mFunctionBtnArray = new string[] 
    { 
        "FunctionBtnRoot/Btn1",
        "FunctionBtnRoot/Btn2",
        "FunctionBtnRoot/Btn3",
        "FunctionBtnRoot/Btn4",
        "FunctionBtnRoot/Btn5"
    };
    /// <summary>
    /// Slot order is also display order; the layout methods address slots 0 to 4 directly.
    /// </summary>
    private ItemCellTipsBtn[] mItemCellTipsBtnArray = new ItemCellTipsBtn[5];

    /// <summary>
    /// base.Init runs first. Both description views are then registered and hidden until
    /// SetCellTipsLabel turns one of them on.
    /// </summary>
    public override void Init()
    {
        base.Init();
        AddSubObject<Transform>(mDefaultItemTrans);
        NGUITools.SetActive(FindSubObject<Transform>(mDefaultItemTrans).gameObject, false);
        AddSubObject<Transform>(mGemItemTrans);
        NGUITools.SetActive(FindSubObject<Transform>(mGemItemTrans).gameObject, false);
        AddSubObject<UILabel>(mDefaultDiscribeLabel);
        AddSubObject<UILabel>(mGemDiscribeLabel);
        AddSubObject<UILabel>(mGemFightValueLabel);
        AddSubObject<UILabel>(mGemAttr1Label);
        AddSubObject<UILabel>(mGemAttr2Label);
        AddSubObject<UILabel>(mPriceTitle);
        AddSubObject<UILabel>(mPriceLabel);
        AddSubObject<UISprite>(mPriceIcon);
        for (int i = 0; i < mFunctionBtnArray.Length; i++)
        {
            mItemCellTipsBtnArray[i] = AddSubObject<ItemCellTipsBtn>(mFunctionBtnArray[i]);
        }
    }

    void Awake()
    {
        // Calling Init from Awake makes the sub-objects and buttons ready before any
        // OnItemTipsShow call on an active panel.
        Init();
    }

    void Start()
    {
        UIControl.Instance.SetHigherUILayer(gameObject , transform);
    }

    void OnEnable()
    {
        // Paired with OnDisable, so the higher UI camera is shown only while this tip is enabled.
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    #region OnTipsShow

    /// <summary>
    /// 默认的道具Tips显示方式
    /// </summary>
    /// <param name="data"></param>
    /// <param name="itemShowType"></param>
    public void OnItemTipsShow(ItemData data , int itemShowType = 0)
    {
        // Stored before any button is set up, because InitItemCellTipsBtn passes this field to
        // each button's Init.
        this.data = data;
        // Mode 0 picks buttons by item type, mode 1 hides all five, and mode 2 shows the shop
        // layout. Any other value leaves the buttons as they were but still fills the labels.
        if (itemShowType == 0)
        {
            Item item = Config.GetItem(data.templateId);
            if (item == null)
            {
                // Returns before SetCellTipsLabel, so a missing template leaves the labels from
                // the previous item.
                return;
            }
            switch (item.type)
            {
                case (int)ItemDef.ItemType.GEM: //3宝石类	
                    // A gem with a positive composeId gets the four-button compose layout; other
                    // gems get the three-button one.
                    if (item.composeId > 0) //-- 合成宝石
                    {
                        OnTypeIsGEMCanCompose();
                    }
                    else //宝石
                    {
                        OnTypeIsGEM();
                    }
                    break;
                case (int)ItemDef.ItemType.NOMAL: //7其他	
                    OnTypeIsNOMAL();
                    break;
                case (int)ItemDef.ItemType.DRUGS: //5药剂
                    OnTypeIsDRUGS();
                    break;
                case (int)ItemDef.ItemType.USEABLE: //6消耗品
                    // The item's isBatchUse value decides whether slot 1 is BatchUse, AllUse or
                    // Sale.
                    OnTypeIsUSEABLE(item.isBatchUse);
                    break;
                case (int)ItemDef.ItemType.COMPOSE: //4合成材料	
                    OnTypeIsCOMPOSE();
                    break;
                case (int)ItemDef.ItemType.USEABLE_COMPOSE: //10合成工具	
                    OnTypeIsUseable_Compose();
                    break;
                case (int)ItemDef.ItemType.MISSION: //9任务
                    OnTypeIsMission(item.subType);
                    break;
                // A type not listed here leaves the button slots unchanged.
                default:
                    break;
            }
        }
        else if (itemShowType == 1)
        {
            InitItemCellTipsBtn(0);
            InitItemCellTipsBtn(1);
            InitItemCellTipsBtn(2);
            InitItemCellTipsBtn(3);
            InitItemCellTipsBtn(4);
        }
        else if (itemShowType == 2)   //商城道具Tips
        {
            OnTypeIsShop();
        }

        SetCellTipsLabel(data);
    }
    #endregion

    #region CreateAwardTips
    /// <summary>
    /// 奖励道具Tips显示方式
    /// </summary>
    /// <param name="id"></param>
    public void OnAwardItemShow(int id)
    {
        // The whole button root from the base class is hidden, so an award tip has no actions.
        functionBtnRoot.gameObject.SetActive(false);
        ItemData data = new ItemData();
        // An itemId and bindState of -1 mark an item that is not in the bag; bindState takes the
        // template's bound value when the template exists.
        data.itemId = -1;
        data.templateId = id;
        data.bindState = -1;
        var item = Config.GetItem(id);
        if(item != null)
        {
            data.bindState = item.bound;
        }

        SetCellTipsLabel(data);
    }
    #endregion

    #region OverRide
    protected override void SetCellTipsLabel(ItemData data)
    {
        // A null item shows nothing; base.SetCellTipsLabel fills the shared fields before the
        // type-specific parts below.
        if (data == null)
            return;
        //公共显示方法
        base.SetCellTipsLabel(data);
        Item item = Config.GetItem(data.templateId);
        //道具描述字段的复制
        if (item != null)
        {
            // Type 3, GEM, is ITEM_TYPE_EQUIPMENT_STONE, as noted in OnItemTipsShow.
            if (item.type == (int)ItemDef.ItemType.GEM)
            {
                //选中的道具是强化石
                NGUITools.SetActive(FindSubObject<Transform>(mGemItemTrans).gameObject, true);
                NGUITools.SetActive(FindSubObject<Transform>(mDefaultItemTrans).gameObject, false);

                // Without a gem record, the attribute and description labels keep their old text,
                // but the view switch and combat power below still run.
                Gem gem = Config.GetGem(data.templateId);
                if (gem != null)
                {
                    // gemPara1 holds an attribute id and a value. For example [3, 50] gives
                    // dictionary entry 9203 followed by "+50". With fewer than two entries or an
                    // id of 0 or less, the label is blanked.
                    if (gem.gemPara1.Length >= 2 && gem.gemPara1[0] > 0)
                    {
                        // Attribute labels are only filled when the data is valid, and are
                        // cleared otherwise.
                        FindSubObject<UILabel>(mGemAttr1Label).text = string.Format("{0}+{1}", Config.GetDictionary(9200 + gem.gemPara1[0])._CN, gem.gemPara1[1]);
                    }
                    else
                    {
                        FindSubObject<UILabel>(mGemAttr1Label).text = string.Empty;
                    }
                    if (gem.gemPara2.Length >= 2 && gem.gemPara2[0] > 0)
                    {
                        FindSubObject<UILabel>(mGemAttr2Label).text = string.Format("{0}+{1}", Config.GetDictionary(9200 + gem.gemPara2[0])._CN, gem.gemPara2[1]);
                    }
                    else
                    {
                        FindSubObject<UILabel>(mGemAttr2Label).text = string.Empty;
                    }

                    FindSubObject<UILabel>(mGemDiscribeLabel).text = item.discribe;

                }
                // The combat power is computed for the current player's career and turned into
                // text by concatenating it with an empty string.
                FindSubObject<UILabel>(mGemFightValueLabel).text = AttrUtility.CalGemCombatPower(PersonControl.Instance.careerId , data) + "";
            }
            else
            {
                //非强化石类物品
                NGUITools.SetActive(FindSubObject<Transform>(mDefaultItemTrans).gameObject, true);
                NGUITools.SetActive(FindSubObject<Transform>(mGemItemTrans).gameObject, false);
                FindSubObject<UILabel>(mDefaultDiscribeLabel).text = item.discribe;
            }
            //item的出售道具ID为空时，则为不可出售状态
            if (item.soldItem == -1)
            {
                // A soldItem of -1 means the item cannot be sold: the title changes and the price
                // label is hidden, while the icon keeps its last sprite.
                FindSubObject<UILabel>(mPriceTitle).text = Config.GetDictionary(9715)._CN;
                NGUITools.SetActive(FindSubObject<UILabel>(mPriceLabel).gameObject, false);
            }
            else
            {
                FindSubObject<UILabel>(mPriceTitle).text = Config.GetDictionary(3062)._CN;
                NGUITools.SetActive(FindSubObject<UILabel>(mPriceLabel).gameObject, true);
                // The count is the sell price, and soldItem names the item whose icon shows the
                // currency.
                FindSubObject<UILabel>(mPriceLabel).text = item.soldItemCount.ToString();
                var itemData = Config.GetItem(item.soldItem);
                if (itemData != null)
                {
                    FindSubObject<UISprite>(mPriceIcon).spriteName = itemData.icon;
                }
            }
        }
    }
    #endregion

    #region ItemCellTips按钮状态显示
    /// <summary>
    /// 顺序可合成宝石显示
    /// 三个按钮：合成，镶嵌，出售
    /// </summary>
    private void OnTypeIsGEMCanCompose()
    {
        // Only the Show slot gets the chatShowTrans field, since only that button reveals it; slot
        // 4 is hidden.
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Compose, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.FillIn, null);
        InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(3, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(4);
    }
    /// <summary>
    /// 宝石显示
    /// 两个按钮：镶嵌，出售
    /// </summary>
    private void OnTypeIsGEM()
    {
        // This layout sets slots 0 to 3 only and does not touch slot 4.
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.FillIn, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(3);
    }
    /// <summary>
    /// 普通类道具显示
    /// 出售按钮
    /// </summary>
    private void OnTypeIsNOMAL()
    {
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(2);
        InitItemCellTipsBtn(3);
        InitItemCellTipsBtn(4);
    }

    /// <summary>
    /// 药品显示
    /// 两个按钮：使用，出售
    /// </summary>
    private void OnTypeIsDRUGS()
    {
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Use, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(3);
        InitItemCellTipsBtn(4);
    }

    /// <summary>
    /// 消耗品
    /// 两个按钮：使用，出售
    /// </summary>
    private void OnTypeIsUSEABLE(int batchUseType)
    {
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Use, null);
        // A value of 0 gives Use, Sale and Show; 1 inserts BatchUse; 2 inserts AllUse. Any other
        // value leaves slots 1 to 4 as they were.
        if (batchUseType == 0)
        {
            InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
            InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
            InitItemCellTipsBtn(3);
            InitItemCellTipsBtn(4);
        }
        else if (batchUseType == 1)
        {
            InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.BatchUse, null);
            InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
            InitItemCellTipsBtn(3, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
            InitItemCellTipsBtn(4);

        }
        else if (batchUseType == 2)
        {
            InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.AllUse, null);
            InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
            InitItemCellTipsBtn(3, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
            InitItemCellTipsBtn(4);
        }
    }


    /// <summary>
    /// 显示需要合成且可使用
    /// </summary>
    private void OnTypeIsUseable_Compose()
    {
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Use, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Compose, null);
        InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(3, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(4);
    }


    /// <summary>
    /// 合成材料显示
    /// 按钮：合成，出售，展示
    /// </summary>
    private void OnTypeIsCOMPOSE()
    {
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Compose, null);
        InitItemCellTipsBtn(1, ItemCellTipsBtn.Enum_FunctionBtnType.Sale, null);
        InitItemCellTipsBtn(2, ItemCellTipsBtn.Enum_FunctionBtnType.Show, chatShowTrans);
        InitItemCellTipsBtn(3);
        InitItemCellTipsBtn(4);
    }

    /// <summary>
    /// 任务道具显示
    /// </summary>
    /// <param name="subType">1 ,6 不显示功能按钮；2,4,5,7显示使用按钮</param>
    private void OnTypeIsMission(int subType)
    {
        // Subtypes 1 and 6 hide slots 0 and 1, while 2, 4, 5 and 7 put Use in slot 0. Slots 2 to 4
        // are hidden for every subtype.
        if (subType == 1 || subType == 6)
        {
            InitItemCellTipsBtn(0);
            InitItemCellTipsBtn(1);
        }
        else if (subType == 2 || subType == 4 || subType == 5 || subType == 7)
        {
            InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Use, null);
            InitItemCellTipsBtn(1);
        }
        InitItemCellTipsBtn(2);
        InitItemCellTipsBtn(3);
        InitItemCellTipsBtn(4);
    }

    /// <summary>
    /// 商城类道具显示
    /// 显示购买按钮
    /// </summary>
    private void OnTypeIsShop()
    {
        // Shop tips offer only Buy in slot 0; the button later reads the selected shop index from
        // ShopManager.
        InitItemCellTipsBtn(0, ItemCellTipsBtn.Enum_FunctionBtnType.Buy , null);
        InitItemCellTipsBtn(1);
        InitItemCellTipsBtn(2);
        InitItemCellTipsBtn(3);
        InitItemCellTipsBtn(4);
    }

    /// <summary>
    /// 设置指定序号的按钮
    /// </summary>
    /// <param name="index">按钮序号</param>
    /// <param name="btnType">按钮类型</param>
    private void InitItemCellTipsBtn(int index , ItemCellTipsBtn.Enum_FunctionBtnType btnType , Transform chatShowTrans = null)
    {
        // An empty slot is skipped. A slot is activated only when inactive and is then given its
        // type, the panel's current data and the chat transform.
        if (null != mItemCellTipsBtnArray[index])
        {
            if (!mItemCellTipsBtnArray[index].gameObject.activeSelf)
            {
                mItemCellTipsBtnArray[index].gameObject.SetActive(true);
            }
            mItemCellTipsBtnArray[index].Init(btnType , data , chatShowTrans);
        }
    }

    /// <summary>
    /// This one-argument overload hides the slot instead of configuring it.
    /// </summary>
    private void InitItemCellTipsBtn(int index)
    {
        if (null != mItemCellTipsBtnArray[index])
        {
            mItemCellTipsBtnArray[index].gameObject.SetActive(false);
        }
    }
    #endregion
}
