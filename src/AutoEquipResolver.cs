/// <summary>
/// Disassembles bound equipment with no upgrades from the bag, following the white, blue and purple
/// auto-dismiss settings. Below level 20 or below VIP 12, it writes 1 to each enabled dismiss
/// setting and returns without scanning the bag.
/// </summary>
public class AutoEquipResolver
{
    public void AutoWork()
    {
        // Either condition alone is enough, so level 25 with VIP 11 still takes this branch.
        if (PersonControl.Instance.level < 20 || PersonControl.Instance.VipLevel < 12)
        {
            //小于20级 把白装 蓝装 紫装重置为不炼化

            if (RuntimeSettings.AutoDismissWhite)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissWhite, 1);
            }
            if (RuntimeSettings.AutoDismissBlue)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissBlue, 1);
            }
            if (RuntimeSettings.AutoDismissPurple)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissPurple, 1);
            }
            return;
        }
        int num = SHJXCORE.Singleton<BagManager>.Instance.CurrentCellNum;
        // Scans cells 0 to CurrentCellNum-1 and skips empty cells and templates that have no
        // config entry.
        for (int i = 0; i < num; i++)
        {
            ItemData itemData = SHJXCORE.Singleton<BagManager>.Instance.BagList[i];
            if (itemData == null) continue;
            Item itemTypeTable = Config.GetItem(itemData.templateId);
            if (itemTypeTable != null)
            {
                // Only items of equipment type whose bindState is nonzero can be disassembled.
                if (itemTypeTable.type == (int)ItemDef.ItemType.EQUIP && itemData.bindState != 0)
                {
                    //强化等级 升星数 精炼等级等 >0 的都不炼化
                    if (itemData.starLevel > 0 || itemData.strengthCurExp > 0
                        || itemData.strengthLevel > 0)
                        continue;

                    // A disassemble message is sent for each matching item on every call, with
                    // soldItemCount as the count. Quality is one value, so at most one of these
                    // three branches fires for an item.
                    if(RuntimeSettings.AutoDismissWhite && itemTypeTable.quality == (int)GameDefines.ItemQuality.WHITE)
                    {
                        SHJXCORE.Singleton<EquipManager>.Instance.SendEquipDisassembleMsg(itemData.itemId, itemTypeTable.soldItemCount);
                    }
                    if(RuntimeSettings.AutoDismissBlue && itemTypeTable.quality == (int)GameDefines.ItemQuality.BLUE)
                    {
                        SHJXCORE.Singleton<EquipManager>.Instance.SendEquipDisassembleMsg(itemData.itemId, itemTypeTable.soldItemCount);
                    }
                    if(RuntimeSettings.AutoDismissPurple && itemTypeTable.quality == (int)GameDefines.ItemQuality.PURPLE)
                    {
                        SHJXCORE.Singleton<EquipManager>.Instance.SendEquipDisassembleMsg(itemData.itemId, itemTypeTable.soldItemCount);
                    }
                    

                }
            }
        }
    }
}
