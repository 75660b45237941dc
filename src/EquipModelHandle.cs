/*
 * Handles server replies for equipment operations: disassembly, strengthening, star refining,
 * inheritance, resolving (smelting), authentication and washing. Init registers each reply message
 * ID with its handler on the base class, so Init must run before replies can be dispatched. Each
 * handler casts the packet's payload to its reply type and branches on RetCode. Zero means
 * success; any other code is used as a config dictionary key and its text is shown as a red
 * floating tip. On success a handler either updates shared item data held by BagManager and
 * EquipDataModle, or passes the reply to the matching sub-panel of the equipment panel, which it
 * fetches through UIControl.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

/// <summary>
/// 装备消息回应逻辑
/// </summary>
public class EquipModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared instance; its handlers are registered when Init is called on it.
    /// </summary>
    public static EquipModelHandle instance = new EquipModelHandle();

    /// <summary>
    /// Maps each reply message ID to its handler. The strengthening request reply goes to a handler
    /// with an empty body, so that message is received but changes nothing.
    /// </summary>
    public override void Init()
    {
        //装备分解―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipDisassemble, BackEquipDisassembleHandle);

        //装备强化―――――――――――――――――
        this.RegisterHandle(MessageID.GCAskEquipStrengthRet, BackAskEquipStrengthHandle);
        this.RegisterHandle(MessageID.GCEquipStrengthRet, BackEquipStrengthHandle);

        //装备提升―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipStarRet, BackEquipRefineHandle);

        //装备传承―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipInheritRet, BackEquipInheritHandle);

        //装备熔炼―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipResolveRet, BackEquipResolveHandle);

        //装备鉴定―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipAuthenRet, BackEquipAuthenHandle);

        //装备洗练―――――――――――――――――
        this.RegisterHandle(MessageID.GCEquipWashRet, BackEquipWashHandle);
        this.RegisterHandle(MessageID.GCEquipWashSaveRet, BackEquipWashSaveHandle);
    }

    //后台传回来的装备回收――――――――――――――――
    public void BackEquipDisassembleHandle(Packet packet)
    {
        // Disassembly only shows a tip; no bag, data model or panel state is touched here on
        // either success or failure.
        GCEquipDisassemble msg = packet.mObject as GCEquipDisassemble;

        if (msg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9562)._CN, Color.green);	// 装备分解成功			
        }
        else
        {
            // A nonzero RetCode doubles as the dictionary key for the error text.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备强化――――――――――――――――
    public void BackAskEquipStrengthHandle(Packet packet)
    {

    }

    public void BackEquipStrengthHandle(Packet packet)
    {
        GCEquipStrengthRet msg = packet.mObject as GCEquipStrengthRet;

        // The equipment panel and its strengthen sub-panel are cast directly and used without null
        // checks, so this handler expects both to exist when a strengthening reply arrives.
        EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
        EquipStrengthenPanel equipPanel = (EquipStrengthenPanel)panel.GetSubPanel(EquipSmelterType.Strength);

        // The branch depends on the static StrengthCount set on the strengthen panel: 1 for a
        // single strengthen, 10 for a batch of ten.
        if (msg.RetCode == 0 && EquipStrengthenPanel.StrengthCount == 1)
        {
            equipPanel.DealWithStengthResult(msg);
        }
        else if (msg.RetCode == 0 && EquipStrengthenPanel.StrengthCount == 10)
        {
            equipPanel.DealWithStengthResult(msg);
        }
        else if (msg.RetCode != 0 && EquipStrengthenPanel.StrengthCount == 10)
        {
            // In a ten-times batch a failure both shows the error and is passed to the panel's
            // result handling, unlike a failed single strengthen.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);

            equipPanel.DealWithStengthResult(msg);
        }
        else
        {
            // Any remaining case only clears the in-progress flag and shows a tip, without calling
            // the panel's result handling. That includes a failed single strengthen and a success
            // when StrengthCount is neither 1 nor 10.
            equipPanel.StrengthNow = false;

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备升星――――――――――――――――
    public void BackEquipRefineHandle(Packet packet)
    {
        // The panel and refine sub-panel are fetched before RetCode is checked and used without
        // null checks.
        EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
        GCEquipStarRet msg = packet.mObject as GCEquipStarRet;
        EquipRefinePanel equipPanel = (EquipRefinePanel)panel.GetSubPanel(EquipSmelterType.Refine);

        if (msg.RetCode == 0)
        {
            // A WeaStarLevel of zero or more triggers a weapon update: the player's stored weapon
            // star level is set from StarLevel, and the bag's weapon effect is refreshed with
            // WeaStarLevel.
            if (msg.WeaStarLevel >= 0)
            {
                PersonControl.Instance.weaponStarLevel = msg.StarLevel;
                SHJXCORE.Singleton<BagManager>.Instance.RefeshWeaponEffect(msg.WeaStarLevel);
            }

            // The sub-panel receives the whole reply and updates its own display from it.
            equipPanel.SetCurrentGCEquipStarRet(msg);
        }
        else
        {
            // On failure only the in-progress flag is reset and the error is shown; the sub-panel
            // never receives the reply.
            equipPanel.refineNow = false;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备传承――――――――――――――――
    private void BackEquipInheritHandle(Packet packet)
    {
        EquipPanel panel = (EquipPanel)UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel);
        GCEquipInheritRet msg = packet.mObject as GCEquipInheritRet;

        if (msg.RetCode == 0)
        {
            //播放 装备传承成功！特效 
            SHJXCORE.Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.equipInheritSuccess);
            // The success effect plays before the inherit sub-panel processes the reply.
            EquipInheritPanel equipInherit = panel.GetSubPanel(EquipSmelterType.Inherit) as EquipInheritPanel;
            equipInherit.DealWithInherit(msg);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备熔炼――――――――――――――――
    private void BackEquipResolveHandle(Packet packet)
    {
        GCEquipResolveRet msg = packet.mObject as GCEquipResolveRet;

        if (msg.RetCode == 0)
        {
            // Unlike the handlers above, this one checks the panel for null. If the equipment
            // panel is absent, a successful resolve shows no tip and leaves the data model
            // untouched.
            EquipPanel m_Panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

            if (m_Panel != null)
            {
                // One green tip is shown for each entry in the data model's resultDic, and the
                // entries' keys and values are not read. For example, three entries give three
                // identical tips, and an empty dictionary gives none.
                foreach (KeyValuePair<int, int> d in EquipDataModle.Instance.resultDic)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9562)._CN, Color.green);  // 装备熔炼成功
                }

                //清空数据  刷新背包|嵌入板
                EquipDataModle.Instance.SetDefaultValue(1);
                // Both default slots (1 and 2) of the data model are reset before RefreshAll, so
                // the panel redraws from the cleared state.
                EquipDataModle.Instance.SetDefaultValue(2);
                m_Panel.RefreshAll();

                EquipResolvePanel Resolve = (EquipResolvePanel)m_Panel.GetSubPanel(EquipSmelterType.Resolve);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备鉴定――――――――――――――――
    private void BackEquipAuthenHandle(Packet packet)
    {
        GCEquipAuthenRet msg = packet.mObject as GCEquipAuthenRet;

        if (msg.RetCode == 0)
        {
            // The success tip comes first. The item from the reply then replaces the local copy,
            // which is searched for in the bag first and among worn items second.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522303)._CN, Color.green);  // 鉴定完毕，装备已绑定

            ItemData itemdata = SHJXCORE.Singleton<BagManager>.Instance.FindBagItem(msg.ItemData.ItemId);
            if (itemdata != null)
            {
                // For a bag item, a fresh ItemData is built from the reply and handed to
                // BagManager's update handler instead of changing the found instance in place.
                ItemData item = new ItemData();
                item.Init(msg.ItemData);
                SHJXCORE.Singleton<BagManager>.Instance.OnUpdateBagListHandle(item);

            }
            else
            {
                itemdata = SHJXCORE.Singleton<BagManager>.Instance.FindBodyItem(msg.ItemData.ItemId);

                if (itemdata != null)
                {
                    // A worn item is updated in place and the equipment cell list is redrawn. If
                    // the ID is in neither place, nothing changes besides the tip.
                    itemdata.Init(msg.ItemData);
                    SHJXCORE.Singleton<EquipCellManager>.Instance.RefeshEquipCellList();
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备洗练――――――――――――――――
    private void BackEquipWashHandle(Packet packet)
    {
        GCEquipWashRet msg = packet.mObject as GCEquipWashRet;

        if (msg.RetCode == 0)
        {
            EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

            if (panel != null)
            {
                // Only the wash sub-panel receives the new item data here; bag and worn-item data
                // are updated in the save reply handler below.
                EquipWashPanel washPanel = (EquipWashPanel)panel.GetSubPanel(EquipSmelterType.Wash);
                if (null != washPanel)
                {
                    washPanel.OnRecvWashRet(msg.ItemData);
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的装备洗练保存――――――――――――――――
    private void BackEquipWashSaveHandle(Packet packet)
    {
        GCEquipWashSaveRet msg = packet.mObject as GCEquipWashSaveRet;

        if (msg.RetCode == 0)
        {
            // The saved item is updated in each local copy that holds its ID. Those copies are the
            // bag entry (replaced through BagManager) or worn item (in place), then the body
            // equipment cell list, then the temporary wash item.
            ItemData itemdata = SHJXCORE.Singleton<BagManager>.Instance.FindBagItem(msg.ItemData.ItemId);
            if (itemdata != null)
            {
                ItemData item = new ItemData();
                item.Init(msg.ItemData);
                SHJXCORE.Singleton<BagManager>.Instance.OnUpdateBagListHandle(item);
            }
            else
            {
                itemdata = SHJXCORE.Singleton<BagManager>.Instance.FindBodyItem(msg.ItemData.ItemId);
                if (itemdata != null)
                {
                    itemdata.Init(msg.ItemData);
                }
            }

            // i holds the list count taken once before the loop, and j counts up from 0. The first
            // entry whose itemId matches is re-initialised and becomes itemdata.
            for (int i = EquipDataModle.Instance.bodyEquipCellItemsList.Count, j = 0; j < i; ++j)
            {
                ItemData where = EquipDataModle.Instance.bodyEquipCellItemsList[j];
                if (where != null && where.itemId == msg.ItemData.ItemId)
                {
                    where.Init(msg.ItemData);
                    itemdata = where;
                    break;
                }
            }

            // The temporary wash item is re-initialised too, so it matches the saved data.
            if (EquipDataModle.Instance.washTempEquipItem != null && EquipDataModle.Instance.washTempEquipItem.itemId == msg.ItemData.ItemId)
            {
                EquipDataModle.Instance.washTempEquipItem.Init(msg.ItemData);

            }

            // The wash panel is told only if some copy was found. It receives whichever item was
            // set last: the bag's existing instance, the worn item, or the matching body cell
            // entry.
            if (itemdata != null)
            {
                EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

                if (panel != null)
                {
                    EquipWashPanel washPanel = (EquipWashPanel)panel.GetSubPanel(EquipSmelterType.Wash);
                    if (null != washPanel)
                    {
                        washPanel.OnWashSaved(itemdata);
                    }
                }
            }
        }
        else if (msg.RetCode == -1)
        {
            // RetCode -1 is kept apart from other errors: no tip is shown, and the wash panel is
            // told the result was not saved.
            EquipPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

            if (panel != null)
            {
                EquipWashPanel washPanel = (EquipWashPanel)panel.GetSubPanel(EquipSmelterType.Wash);
                if (null != washPanel)
                {
                    washPanel.OnWashNotSaved();
                }
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }
}
