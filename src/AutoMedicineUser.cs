/// <summary>
/// Uses health and mana potions automatically and feeds potion cooldown progress to the main panel.
/// AutoUseDrugs compares current to maximum against percentage thresholds from RuntimeSettings.
/// UseDrug then asks GetDrugItem for the best usable potion of that subtype and sends a use message
/// for one item. RefeshDrugCDInMain relies on GetDrugCD, which reports the first eligible potion
/// cell's cooldown as a fill from 0 to 1.
/// </summary>
public class AutoMedicineUser
{
    /// <summary>
    /// Smallest stack a potion cell needs to count as usable.
    /// </summary>
    private const int CostCount = 1;
    private float UseRedPrecent = 0.7f;
    private float UseBluePrecent = 0.7f;


    public void AutoUseDrugs()
    {

        // Below level 5 nothing is used.
        if (PersonControl.Instance.level < 5)
        {
            //作弊器5级未开放，防止报错
            return;
        }

        // A buff that disables items blocks both potions for this tick.
        if (PersonControl.Instance.IsOnStatus((int)BuffID.BUFF_DISABLE_ITEM))
        {
            return;
        }


        // The setting is a whole percentage: 70 becomes 0.7, so with maxhp 1000 a potion is used
        // at curHp 700 or below. Neither check runs in a PK scene instance.
        UseRedPrecent = RuntimeSettings.AutoRedPrecent*0.01f;

        if (PersonControl.Instance.curHp <= PersonControl.Instance.maxhp * UseRedPrecent && SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.PKSceneInstance)
        {
            // The sound plays only when a use message was sent; PlayUseDrugSound gets 1 here and 2
            // for mana.
            if (UseDrug((int)ItemDef.DrugsType.RED) == (int)ItemDef.CostItemState.OK)
            {
                MainPanel panelScript = UIControl.GetPanel("MainPanel") as MainPanel;
                if (null != panelScript)
                    panelScript.PlayUseDrugSound(1);
            }
        }
        // The mana threshold is written into the same field before the mana check.
        UseRedPrecent = RuntimeSettings.AutoBluePrecent*0.01f;
        if (PersonControl.Instance.curMp <= PersonControl.Instance.maxmp * UseRedPrecent && SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.PKSceneInstance)
        {
            if (UseDrug((int)ItemDef.DrugsType.BLUE) == (int)ItemDef.CostItemState.OK)
            {
                MainPanel panelScript = UIControl.GetPanel("MainPanel") as MainPanel;
                if (null != panelScript)
                    panelScript.PlayUseDrugSound(2);
            }
        }
    }

    //直接发送使用物品协议
    public int UseDrug(int itemSubType)
    {
        // Returns GetDrugItem's state as an int, and only on OK is a use message sent for the
        // chosen itemId.
        long itemId = 0;
        ItemDef.CostItemState state=GetDrugItem(itemSubType,CostCount,out itemId);
        if (state != ItemDef.CostItemState.OK)
        {
            
            return (int)state;
        }
        SHJXCORE.Singleton<BagManager>.Instance.SendUseItemMsg(itemId, 1);
        

        return (int)ItemDef.CostItemState.OK;
    }

    /// <summary>
    /// 在背包中查找可用的某种类型药水，输出等级最高的物品ID
    /// </summary>
    public ItemDef.CostItemState GetDrugItem(int itemSubType,int costCount,out long itemId)
    {
        itemId = 0;
        // Keeps the highest template level among usable stacks, so the strongest potion the hero
        // may use wins. Ties keep the earlier cell: usable levels 10, 30, 20 pick the level-30
        // cell.
        int detemplateLevel = 0;
        // A bag with no eligible potion of this subtype returns Lack with itemId 0.
        ItemDef.CostItemState state = ItemDef.CostItemState.Lack;

        int num = SHJXCORE.Singleton<BagManager>.Instance.CurrentCellNum;
        for (int i = 0; i < num; i++)
        {
            ItemData itemData = SHJXCORE.Singleton<BagManager>.Instance.BagList[i];
            if (itemData == null) continue;
            Item table = Config.GetItem(itemData.templateId);
            if (table != null)
            {
                
                if (table.type == (int)ItemDef.ItemType.DRUGS && table.subType == itemSubType)
                {
                    // Potions above the hero's level are ignored and leave the state as it was.
                    if (table.level > PersonControl.Instance.level)
                    {
                        continue;
                    }

                    // Until a usable item is found, each matching cell resets the state. It becomes CD
                    // while cooling, Lack when the stack is short, and OK when the item is usable.
                    if (state != ItemDef.CostItemState.OK)
                        state = ItemDef.CostItemState.CD;
                    if (itemData.cdTime <= 0)
                    {
                        //到此为止道具并没有在CD了
                        if (state != ItemDef.CostItemState.OK)
                            state = ItemDef.CostItemState.Lack;
                        if (itemData.stackCount >= costCount)
                        {
                            //终于找到了OK的道具的
                            state = ItemDef.CostItemState.OK;
                            if (table.level > detemplateLevel)
                            {
                                detemplateLevel = table.level;
                                itemId = itemData.itemId;
                            }
                        }

                    }
                    
                }
            }
        }
        return state;
    }

    public void RefeshDrugCDInMain()
    {
        // Does nothing while the main panel is not open.
        MainPanel panelScript = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panelScript)
        {
            float value=0f;
            ItemDef.CostItemState state=GetDrugCD((int)ItemDef.DrugsType.RED, CostCount, out value);
            panelScript.RefeshHpDrugCD(value);

            state = GetDrugCD((int)ItemDef.DrugsType.BLUE, CostCount, out value);
            panelScript.RefeshMpDrugCD(value);
        }
    }

    /// <summary>
    /// 获取当前某种类型道具的CD状态
    /// 输出值 value 道具的CD比例值 从 0-1
    /// </summary>
    private ItemDef.CostItemState GetDrugCD(int itemSubType,int costCount,out float value)
    {
        value = 0f;

        ItemDef.CostItemState state = ItemDef.CostItemState.Lack;

        int num = SHJXCORE.Singleton<BagManager>.Instance.CurrentCellNum;
        // Returns at the first eligible potion cell, so later cells, even ready ones, never affect
        // the result.
        for (int i = 0; i < num; i++)
        {
            ItemData itemData = SHJXCORE.Singleton<BagManager>.Instance.BagList[i];
            if (itemData == null) continue;
            Item table = Config.GetItem(itemData.templateId);
            if (table != null)
            {
                if (table.type == (int)ItemDef.ItemType.DRUGS && table.subType == itemSubType)
                {
                    if (table.level > PersonControl.Instance.level)
                    {
                        continue;
                    }
                    state = ItemDef.CostItemState.CD;
                    //这个地方是播放CD动画必经的
                    float timelong = ((float)table.cooling) / 1000;
                    value = 1 - (itemData.cdTime / timelong);
                    // Once cooled down, the fill is 1 if the stack is large enough and 0
                    // otherwise.
                    if (itemData.cdTime <= 0)
                    {
                        //到此为止道具并没有在CD了
                        state = ItemDef.CostItemState.Lack;
                        value = 0;
                        if (itemData.stackCount >= costCount)
                        {
                            //终于找到了OK的道具的
                            state = ItemDef.CostItemState.OK;
                            value = 1;
                        }

                    }
                    return state;
                }
            }
        }
        // With no eligible potion, this returns Lack and value 0.
        return state;
    }
}
