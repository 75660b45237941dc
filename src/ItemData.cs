/*
 * Holds one item's client-side state, filled by an Init overload from a gem, equipment, bag-item
 * or store message or copied from another ItemData, and returned to defaults by Reset. Each Init
 * returns false and changes nothing when given null, and otherwise returns true. Fields an
 * overload does not write keep whatever they held, so reusing an instance without Reset mixes old
 * and new values.
 */
using SHJXCORE.Util;
using selnero.message;

public class ItemData
{
    public long itemId = 0;					// 22	物品唯一ID
    public int templateId = 0;				// 4	物品模板ID
    /// <summary>
    /// -1 in these three fields means not set, and Reset restores it.
    /// </summary>
    public int inBagOrWareOn = -1;			// 0:装备未使用	1：在背包内 2：在仓库内
    public int bindState = -1;				// 0:不绑定		1：已绑定
    public int isInStore = -1;				// 0:在身上		1：在仓库中
    public int stackCount = 0;				// 4	叠加次数
    public float cdTime = 0;				// 4	可能需要向服务器请求, 如果为0，代表可以使用，如果大于0代表cd中

    public int gemIndex = 0;				// 4	空位信息

    /// <summary>
    /// Each array is fixed at six slots; after an Init only the first randAttrCount entries carry
    /// data.
    /// </summary>
    public int[] randAttrType = new int[6];		// 新随机属性
    public int[] randAttrCal = new int[6];		// 新随机属性
    public int[] randAttrValue = new int[6];	// 新随机属性
    public int[] randAttrQuality = new int[6];	// 新随机属性

    public int strengthLevel = 0;			// 4	强化等级
    public int strengthCurExp = 0;			// 4	强化当前经验值
    public int starLevel = 0;				// 4	星级
    public int currentLucky = 0;            // 2  当前幸运值
    public int randAttrCount = 0;			// 新随机属性数量
    public int washTimes = 0;				// 4	洗练次数

    public ItemData()
    {
    }

    /// <summary>
    /// Gem data fills only the id, the template and gemIndex.
    /// </summary>
    public bool Init(Msg_GemData data) {
        if (null == data) {
            return false;
        }
        itemId = data.ItemId;
        templateId = data.TemplateId;
        gemIndex = data.GemIndex;

        return true;
    }

    // 初始化背包中装备的数据
    public bool Init(Msg_EquipData data)
    {
        if (null == data)
        {
            return false;
        }

        // 基础数据
        itemId = data.ItemId;
        templateId = data.TemplateId;				// 装备模板ID

        // Both the position and the bind flag are derived by ItemHelper from the same State value.
        inBagOrWareOn = ItemHelper.GetItemPos(data.State);
        bindState = ItemHelper.GetItemBind(data.State);

        stackCount = 1;		// 装备不能叠加

        // 额外数据
        starLevel = data.StarLevel;					// 星级
        strengthLevel = data.StrengthLevel;			// 强化等级
        currentLucky = data.CurrentLucky;           // 幸运值
        strengthCurExp = data.StrengthCurExp;		//当前强化值

        //-------新随机属性--------
        randAttrCount = data.RandAttrCount;
        for (int i = 0; i < randAttrCount; ++i) {
            randAttrType[i] = (data.randAttrTypeList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrCal[i] = (data.randAttrCalList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrValue[i] = (data.randAttrValueList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrQuality[i] = (data.randAttrQualityList[i]);
        }

        washTimes = data.WashTimes;

        return true;
    }

    // 初始化背包中物品的数据
    public bool Init(Msg_ItemData data)
    {
        if (null == data)
        {
            return false;
        }

        // 基础数据
        itemId = data.ItemId;
        templateId = data.TemplateId;				// 装备模板ID

        inBagOrWareOn = ItemHelper.GetItemPos(data.State);
        bindState = ItemHelper.GetItemBind(data.State);

        stackCount = data.StackCount;

        // 额外数据
        cdTime = data.HasCD * 0.001f;
        starLevel = data.StarLevel;					// 星级
        strengthLevel = data.StrengthLevel;			// 强化等级
        strengthCurExp = data.StrengthCurExp;       // 当前强化值
        currentLucky = data.CurrentLucky;           // 幸运值

        //-------新随机属性--------
        randAttrCount = data.RandAttrCount;
        for (int i = 0; i < randAttrCount; ++i) {
            randAttrType[i] = (data.randAttrTypeList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrCal[i] = (data.randAttrCalList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrValue[i] = (data.randAttrValueList[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrQuality[i] = (data.randAttrQualityList[i]);
        }

        washTimes = data.WashTimes;

        return true;
    }

    // 初始化仓库中物品的数据
    public bool Init(Msg_StoreItemInfo data)
    {
        if (null == data)
        {
            return false;
        }

        // 基础数据
        itemId = data.ItemGuid;
        templateId = data.ItemId;				// 物品（装备）ID
        // Store items set isInStore to 1 and leave inBagOrWareOn as it was.
        isInStore = 1;							

        bindState = ItemHelper.GetItemBind(data.State);

        stackCount = data.StackCount;

        //-------新随机属性--------
        randAttrCount = data.RandAttrCount;

        return true;
    }

    //初始化（其他数据，此处用于灵魂商店的数据显示）
    public bool Init(ItemData data) {
        if (null == data) {
            return false;
        }

        // 基础数据
        itemId = data.itemId;
        templateId = data.templateId;				// 装备模板ID

        inBagOrWareOn = data.inBagOrWareOn;
        bindState = data.bindState;         
        isInStore = data.isInStore;

        stackCount = data.stackCount;

        // 额外数据
        cdTime = data.cdTime;
        starLevel = data.starLevel;					// 星级
        strengthLevel = data.strengthLevel;			// 强化等级
        strengthCurExp = data.strengthCurExp;       // 当前强化值
        currentLucky = data.currentLucky;           // 幸运值

        //-------新随机属性--------
        randAttrCount = data.randAttrCount;
        for (int i = 0; i < randAttrCount; ++i) {
            randAttrType[i] = (data.randAttrType[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrCal[i] = (data.randAttrCal[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrValue[i] = (data.randAttrValue[i]);
        }

        for (int i = 0; i < randAttrCount; ++i) {
            randAttrQuality[i] = (data.randAttrQuality[i]);
        }

        washTimes = data.washTimes;

        return true;
    }

    /// <summary>
    /// Restores every field to its declared default and clears all six slots of each attribute
    /// array, not just randAttrCount of them; it always returns true.
    /// </summary>
    public bool Reset()
    {
        // 基础数据
        itemId = 0;
        templateId = 0;
        inBagOrWareOn = -1;
        bindState = -1;
        isInStore = -1;
        stackCount = 0; ;
        cdTime = 0;         
        gemIndex = 0;
        strengthLevel = 0;      
        strengthCurExp = 0;
        starLevel = 0;
        currentLucky = 0;

        randAttrCount = 0;
        for (int i = 0; i < 6; ++i) {
            randAttrType[i] = 0;
        }

        for (int i = 0; i < 6; ++i) {
            randAttrCal[i] = 0;
        }

        for (int i = 0; i < 6; ++i) {
            randAttrValue[i] = 0;
        }

        for (int i = 0; i < 6; ++i) {
            randAttrQuality[i] = 0;
        }

        washTimes = 0;

        return true;
    }
}
