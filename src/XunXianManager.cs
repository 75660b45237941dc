/*
 * Client-side store and message hub for 寻仙 treasures. It holds a fixed 100-slot bag array whose
 * first CurrentTreasureNum entries are live items, a dictionary of worn treasures keyed by slot
 * 1–12, and the current and previous 寻仙 position. Send* methods build requests and send them to
 * the game server; only the lock request also changes local state at once. The matching On*
 * handlers apply the server's reply to the local lists, then refresh the cell managers and any
 * open panels. InitBagList and InitBodyList must run before the handlers, because the handlers
 * write into existing slot objects rather than create them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class XunXianManager : SHJXCORE.Singleton<XunXianManager>
{
    /// <summary>
    /// Used in this file only as the base of the comparer weights: 10, 100 and, for the lock key,
    /// 10 × 100 = 1000.
    /// </summary>
    private const int MaxEquipCount = 10;
    /// <summary>
    /// Worn slots are keyed EquipPosMin..EquipPosMax inclusive, so InitBodyList creates 12 entries,
    /// and OnPutOnHandle maps slots 1–6 to page 0 and slots 7–12 to page 1.
    /// </summary>
    private const int EquipPosMin = 1;
    private const int EquipPosMax = 12;
    /// <summary>
    /// Gates every panel refresh here; while it is false, RefreshBagUI and OnAskBodyRetHandle
    /// update data only.
    /// </summary>
    public bool BInitUIFinished = false;
    /// <summary>
    /// Cleared by InitBagList and SendAskBagTreasureMsg and set by OnAskBagRetHandle; the body flag
    /// on the next line follows the same cycle with InitBodyList, SendAskBodyTreasureMsg and
    /// OnAskBodyRetHandle.
    /// </summary>
    public bool BInitBagMsgFinished = false;
    public bool BInitBodyMsgFinished = false;
    /// <summary>
    /// Only indexes below CurrentTreasureNum hold live bag items, and RemoveFromTreasureList keeps
    /// them contiguous; GetTreasureByQuality and GetEmptyBagCellCount still scan all 100 slots.
    /// </summary>
    public TreasureData[] TreasureList = new TreasureData[100];
    /// <summary>
    /// Keyed by slot number; OnPutOnHandle indexes it directly, so the keys must already exist
    /// (InitBodyList adds them) or the lookup throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, TreasureData> Wear_EquipList = new Dictionary<int, TreasureData>();
    public int CurrentTreasureNum = 0;
    /// <summary>
    /// Receives currentXunXianPosition on each position broadcast before the new value is stored,
    /// so it holds the position the player moved from.
    /// </summary>
    public int lastXunXianPosition = 0;
    public int currentXunXianPosition = 0;
    public bool bShowTips = false;
    public bool bAlreadyShowTips = false;

    /// <summary> 背包寻仙装备比较方法 </summary>
    private class BagTreasureCompare : IComparer<TreasureData>
    {
        /// <summary>
        /// Routes List.Sort through the singleton's BagTreasureCompareFun, so the ordering rules
        /// live in one method; SwallowTreasureCompare below does the same with
        /// SwallowTreasureCompareFun.
        /// </summary>
        public int Compare(TreasureData data1, TreasureData data2)
        {
            return Singleton<XunXianManager>.Instance.BagTreasureCompareFun(data1, data2);
        }
    }

    /// <summary> 吞噬寻仙装备比较方法 </summary>
    private class SwallowTreasureCompare : IComparer<TreasureData>
    {
        public int Compare(TreasureData data1, TreasureData data2)
        {
            return Singleton<XunXianManager>.Instance.SwallowTreasureCompareFun(data1, data2);
        }
    }

    /// <summary>
    /// 初始化背包列表
    /// </summary>
    public void InitBagList()
    {
        // Cleared because the slots are wiped below and hold no server data until
        // OnAskBagRetHandle runs.
        BInitBagMsgFinished = false;
        // Walks all 100 slots, not just CurrentTreasureNum, so no slot is null afterwards and
        // every slot can be filled later through Init or Reset.
        for (int size = 0; size < TreasureList.Length; size++)
        {
            if (TreasureList[size] == null)
            {
                TreasureList[size] = new TreasureData();
            }
            else
            {
                TreasureList[size].Reset();
            }
        }
    }

    /// <summary>
    /// 初始化身上列表
    /// </summary>
    public void InitBodyList()
    {
        BInitBodyMsgFinished = false;

        // Adds missing slot entries instead of replacing existing ones, so the same slot objects
        // are kept across calls.
        for (int size = EquipPosMin; size <= EquipPosMax; size++)
        {
            if (!Wear_EquipList.ContainsKey(size))
            {
                Wear_EquipList.Add(size, new TreasureData());
            }
            else
            {
                Wear_EquipList[size].Reset();
            }
        }
    }

    /// <summary>
    /// 刷新背包UI
    /// </summary>
    public void RefreshBagUI()
    {
        // Nothing happens until the UI reports ready, even though the bag data may already be
        // updated.
        if (BInitUIFinished)
        {
            XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;

            if (null != panel)
            {
                panel.InitBagInfo();
            }

            XunXianLevelUpPanel levelUpPanel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;

            if (null != levelUpPanel)
            {
                levelUpPanel.InitBagInfo();

                // Bag removal shifts item data between slot objects, so the panel's target object
                // may now hold a different item. Looking it up again by guid, bag first and then
                // body, re-points the panel at the object that now holds that item. If the guid is
                // found nowhere, the old reference is kept.
                TreasureData afterUpdateTreasureData = Singleton<XunXianManager>.Instance.FindTreasure(levelUpPanel.TargetTreasureData.guid);

                if (afterUpdateTreasureData != null)
                {
                    levelUpPanel.TargetTreasureData = afterUpdateTreasureData;
                }
            }
        }
    }

    /// <summary>
    /// 重设寻仙装备列表为空
    /// </summary>
    public void ResetTreasureList()
    {
        // Clears only the two cell managers' lists; TreasureList and Wear_EquipList keep their
        // data.
        Singleton<XunXianCellManager>.Instance.TreasureCellList.Clear();
        Singleton<XunXianEquipCellManager>.Instance.EquipCellList.Clear();
    }

    /// <summary>
    /// 向GameServer请求背包个数拥有的寻仙装备信息
    /// </summary>
    public void SendAskBagTreasureMsg()
    {
        selnero.message.CGAskBagTreasure askBagTreasureMsg = new selnero.message.CGAskBagTreasure();

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(askBagTreasureMsg);

        // Marks the bag data stale until the reply arrives and OnAskBagRetHandle sets the flag
        // again.
        Singleton<XunXianManager>.Instance.BInitBagMsgFinished = false;
    }

    /// <summary>
    /// 向GameServer请求玩家身上的寻仙装备
    /// </summary>
    public void SendAskBodyTreasureMsg()
    {
        selnero.message.CGAskBodyTreasure askBodyTreasureMsg = new selnero.message.CGAskBodyTreasure();

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(askBodyTreasureMsg);

        Singleton<XunXianManager>.Instance.BInitBodyMsgFinished = false;
    }

    /// <summary>
    /// 向GameServer申请穿戴寻仙装备
    /// </summary>
    public void SendPutOnTreasureMsg(long itemId)
    {
        selnero.message.CGEquipTreasure equipTreasureMsg = new selnero.message.CGEquipTreasure();
        equipTreasureMsg.SetTreasureGuid(itemId);

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(equipTreasureMsg);
    }

    /// <summary>
    /// 向GameServer申请卸下寻仙装备
    /// </summary>
    public void SendTakeOffTreasureMsg(long itemId)
    {
        selnero.message.CGTakeOffTreasure takeOffTreasureMsg = new selnero.message.CGTakeOffTreasure();
        takeOffTreasureMsg.SetTreasureGuid(itemId);

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(takeOffTreasureMsg);
    }

    /// <summary>
    /// 向GameServer申请锁住或解锁寻仙装备
    /// </summary>
    public void SendLockTreasureMsg(long itemId, int lockState)
    {
        selnero.message.CGLockTreasure lockTreasureMsg = new selnero.message.CGLockTreasure();
        lockTreasureMsg.SetTreasureGuid(itemId);
        lockTreasureMsg.SetLock(lockState);

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(lockTreasureMsg);

        // 本地先修改状态,通过点击立马反馈
        TreasureData bagTreasure = FindBagTreasure(itemId);
        // The bag is searched first, and the worn list only if the guid is not in the bag; only
        // the matching cell list is refreshed. If neither list holds the guid, just the request is
        // sent.
        if (bagTreasure != null)
        {
            bagTreasure.lockState = lockState;

            Singleton<XunXianCellManager>.Instance.RefreshCellList();
        }
        else
        {
            TreasureData bodyTreasure = FindBodyTreasure(itemId);
            if (bodyTreasure != null)
            {
                bodyTreasure.lockState = lockState;

                Singleton<XunXianEquipCellManager>.Instance.RefeshCellList();
            }
        }
    }

    /// <summary>
    /// 向GameServer申请吞噬寻仙装备,强化寻仙装备
    /// </summary>
    public void SendLevelUpTreasureMsg(long itemId, ref List<TreasureData> otherTreasures)
    {
        // A null list sends nothing, while an empty list still sends a request that names only the
        // target.
        if (otherTreasures != null)
        {
            selnero.message.CGLevelUpTreasure levelUpTreasureMsg = new selnero.message.CGLevelUpTreasure();
            levelUpTreasureMsg.SetTargetGuid(itemId);
            for (int i = 0; i < otherTreasures.Count; i++)
            {
                levelUpTreasureMsg.AddTreasureGuid(otherTreasures[i].guid);
            }
            SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(levelUpTreasureMsg);
        }
    }

    /// <summary>
    /// 向GameServer申请一键吞噬品质小于等于目标装备的寻仙装备
    /// </summary>
    public void SendOneKeyLevelUpTreasureMsg()
    {
        selnero.message.CGOnKeyLevelUpTreasure onKeyLevelUpTreasureMsg = new selnero.message.CGOnKeyLevelUpTreasure();

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(onKeyLevelUpTreasureMsg);
    }

    /// <summary>
    /// 向GameServer申请将寻仙装备转换为灵髓
    /// </summary>
    public void SendDecomposTreasureMsg(long itemId)
    {
        selnero.message.CGDecomposTreasure decomposTreasureMsg = new selnero.message.CGDecomposTreasure();

        decomposTreasureMsg.SetTreasureGuid(itemId);

        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(decomposTreasureMsg);
    }

    /// <summary>
    /// 向GameServer发出兑换寻仙装备请求
    /// </summary>
    public void SendExchangeTreasure(int shopId)
    {
        selnero.message.CGExchangeTreasure exchangeTreasure = new selnero.message.CGExchangeTreasure();
        exchangeTreasure.SetShopId(shopId);
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(exchangeTreasure);
    }

    /// <summary>
    /// 向GameServer请求查看当前寻仙位置
    /// </summary>
    public void SendAskCurrentXunXianPosMsg()
    {
        selnero.message.CGAskXunXianPos curPosMsg = new selnero.message.CGAskXunXianPos();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(curPosMsg);
    }

    /// <summary>
    /// 向GameServer发出突破寻仙点的请求
    /// </summary>
    public void SendAdvanceXunXianMsg()
    {
        // 寻仙位置小于4时，一键突破和单次探寻的操作是一样的，可以通用
        if (currentXunXianPosition < 4)
        {
            selnero.message.CGAskAdvanceXunXian advanceXunXian = new selnero.message.CGAskAdvanceXunXian();
            SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(advanceXunXian);
        }
        else if (currentXunXianPosition == (int)XunXianType.Fairyland || currentXunXianPosition == (int)XunXianType.Cloud)
        {
            // The OK callback builds and sends the request; the cancel callback does nothing.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(307028)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                selnero.message.CGAskAdvanceXunXian advanceXunXian = new selnero.message.CGAskAdvanceXunXian();
                SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(advanceXunXian);
                return;
            }, () =>        // Cancel Button
            {
                return;
            });
        }
        else if (currentXunXianPosition == (int)XunXianType.Netherworld || currentXunXianPosition == (int)XunXianType.Immortal)   // 阴冥&仙灵
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(307029)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                selnero.message.CGAskAdvanceXunXian advanceXunXian = new selnero.message.CGAskAdvanceXunXian();
                SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(advanceXunXian);
                return;
            }, () =>        // Cancel Button
            {
                return;
            });
        }
    }

    /// <summary>
    /// 向GameServer发出普通寻仙请求
    /// </summary>
    public void SendNormalXunXianMsg()
    {
        selnero.message.CGAskXunXian normalXunXian = new selnero.message.CGAskXunXian();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(normalXunXian);
    }

    /// <summary>
    ///  向GameServer发出一键寻仙请求
    /// </summary>
    public void SendOneKeyXunXianMsg()
    {
        selnero.message.CGAskOneKeyXunXian onKeyXunXian = new selnero.message.CGAskOneKeyXunXian();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(onKeyXunXian);
    }

    /// <summary>
    /// 一键吞噬处理方法
    /// </summary>
    public void OneKeySwallow()
    {
        List<TreasureData> whiteTreasures = new List<TreasureData>();
        List<TreasureData> blueTreasures = new List<TreasureData>();
        List<TreasureData> purpleTreasures = new List<TreasureData>();

        // These counts are overwritten once locked items are filtered out. All three lists are
        // filled from all 100 bag slots.
        int whiteCount = GetTreasureByQuality(ItemDef.QualityType.White, ref whiteTreasures);
        int blueCount = GetTreasureByQuality(ItemDef.QualityType.Blue, ref blueTreasures);
        int purpleCount = GetTreasureByQuality(ItemDef.QualityType.Purple, ref purpleTreasures);

        // Removes locked items (lockState 1) in place. i advances only when nothing was removed,
        // so the item that shifts into index i is checked too; the blue and purple loops below
        // work the same way.
        for (int i = 0; i < whiteTreasures.Count;)
        {
            if (whiteTreasures[i].lockState == 1)
            {
                whiteTreasures.Remove(whiteTreasures[i]);
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < blueTreasures.Count;)
        {
            if (blueTreasures[i].lockState == 1)
            {
                blueTreasures.Remove(blueTreasures[i]);
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < purpleTreasures.Count;)
        {
            if (purpleTreasures[i].lockState == 1)
            {
                purpleTreasures.Remove(purpleTreasures[i]);
            }
            else
            {
                i++;
            }
        }

        whiteCount = whiteTreasures.Count;
        blueCount = blueTreasures.Count;
        purpleCount = purpleTreasures.Count;

        //白蓝合计不超过1件且紫色多于1件：以排序后第一件紫色为目标
        //白蓝合计多于1件：以排序后第一件蓝色为目标，没有蓝色时取第一件白色
        TreasureData targetTreasureData = null;
        List<TreasureData> selectedTreasureList = null;

        // Example: 1 white, 0 blue, 3 purple takes this branch. The purples are sorted, and the
        // white list collects the blues and all three purples. The top purple is then removed and
        // becomes the target, which leaves 1 white and 2 purples as materials.
        if (whiteCount + blueCount <= 1 && purpleCount > 1)
        {
            purpleTreasures.Sort(new SwallowTreasureCompare());

            for (int i = 0; i < blueTreasures.Count; i++)
            {
                whiteTreasures.Add(blueTreasures[i]);
            }

            for (int i = 0; i < purpleTreasures.Count; i++)
            {
                whiteTreasures.Add(purpleTreasures[i]);
            }

            // whiteTreasures serves as the material list, so the target must leave it or its exp
            // would be counted twice in IsWastingExpIfSwallow.
            whiteTreasures.Remove(purpleTreasures[0]);

            targetTreasureData = purpleTreasures[0];
            selectedTreasureList = whiteTreasures;
        }
        else if (whiteCount + blueCount > 1)
        {
            // Here whiteCount is above 1, so whiteTreasures[0] exists.
            if (blueCount == 0)
            {
                whiteTreasures.Sort(new SwallowTreasureCompare());

                blueTreasures.Add(whiteTreasures[0]);

                whiteTreasures.Remove(blueTreasures[0]);
            }
            else
            {
                blueTreasures.Sort(new SwallowTreasureCompare());

                for (int i = 0; i < blueTreasures.Count; i++)
                {
                    whiteTreasures.Add(blueTreasures[i]);
                }

                whiteTreasures.Remove(blueTreasures[0]);
            }

            targetTreasureData = blueTreasures[0];
            selectedTreasureList = whiteTreasures;
        }

        // When neither branch chose a target (e.g. 1 white and 1 purple), no check runs and the
        // request is sent directly. The local target only decides whether to warn, because the
        // request itself carries no guids.
        if(targetTreasureData != null && selectedTreasureList != null && IsWastingExpIfSwallow(targetTreasureData, selectedTreasureList))
        {
            // Shows warning text 307017; OK sends the request and cancel does nothing.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(307017)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                SendOneKeyLevelUpTreasureMsg();
                return;
            }, () =>        // Cancel Button
            {
                return;
            });
        }
        else
        { 
            SendOneKeyLevelUpTreasureMsg();
        }
    }

    /// <summary>
    /// Returns true when the combined exp of the target and its materials exceeds the
    /// treasureExpLimit found near the end of the target's level chain.
    /// </summary>
    public bool IsWastingExpIfSwallow(TreasureData targetTreasureData, List<TreasureData> selectedTreasureList)
    {
        Treasure treasure = Config.GetTreasure(targetTreasureData.templateId);
        // The target adds only its own exp, while each material adds its own exp plus its
        // template's treasureExp. Example: target exp 50 and two materials with exp 10 and
        // template treasureExp 100 give 50 + 110 + 110 = 270.
        int sumExp = targetTreasureData.exp;
        for (int i = 0; i < selectedTreasureList.Count; i++)
        {
            sumExp += selectedTreasureList[i].exp;
            Treasure swallowTreasure = Config.GetTreasure(selectedTreasureList[i].templateId);
            if (swallowTreasure != null)
            {
                sumExp += swallowTreasure.treasureExp;
            }
        }

        // 提升至该等级所用经验
        Treasure tempTreasure = treasure;
        Treasure preTemp = treasure;
        Treasure nextTemp = treasure;
        // Follows treasureNextLevel until it reaches null, with nextTemp trailing two steps
        // behind. For a chain A→B→C the loop ends with preTemp = C and nextTemp = B; for A→B or a
        // lone A, nextTemp stays A. The limit checked is therefore that of the level before the
        // last.
        do
        {
            nextTemp = preTemp;
            preTemp = tempTreasure;
            tempTreasure = Config.GetTreasure(tempTreasure.treasureNextLevel);
        }
        while (tempTreasure != null);

        // The comparison is strict, so exp equal to the limit does not count as waste.
        return sumExp > nextTemp.treasureExpLimit;
    }

    /// <summary>
    /// 向GameServer请求查看寻仙背包寻仙装备列表
    /// </summary>
    public void OnAskBagRetHandle()
    {
        // Copies the live prefix into a list, sorts it with the bag comparer and writes it back in
        // order; slots from CurrentTreasureNum upward are not touched.
        List<TreasureData> tempTreasureList = new List<TreasureData>();

        for (int i = 0; i < Singleton<XunXianManager>.Instance.CurrentTreasureNum; i++)
        {
            tempTreasureList.Add(TreasureList[i]);
        }

        tempTreasureList.Sort(new BagTreasureCompare());

        for (int i = 0; i < Singleton<XunXianManager>.Instance.CurrentTreasureNum; i++)
        {
            TreasureList[i] = tempTreasureList[i];
        }

        // The flag is set before the refresh, but RefreshBagUI still needs BInitUIFinished to do
        // anything.
        BInitBagMsgFinished = true;
        RefreshBagUI();
    }

    /// <summary>
    /// 向GameServer请求查看玩家身上已装备的寻仙装备列表
    /// </summary>
    public void OnAskBodyRetHandle()
    {
        BInitBodyMsgFinished = true;
        if (BInitUIFinished)
        {
            XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
            if (null != panel)
            {
                panel.InitBodyInfo();
            }

            XunXianLevelUpPanel levelUpPanel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;
            if (null != levelUpPanel)
            {
                // Refreshes the level-up panel's bag view, then re-points its target by guid as
                // RefreshBagUI does.
                levelUpPanel.InitBagInfo();

                TreasureData afterUpdateTreasureData = Singleton<XunXianManager>.Instance.FindTreasure(levelUpPanel.TargetTreasureData.guid);

                if (afterUpdateTreasureData != null)
                {
                    levelUpPanel.TargetTreasureData = afterUpdateTreasureData;
                }
            }
        }
    }

    /// <summary>
    /// 向GameServer请求穿戴寻仙装备
    /// </summary>
    public void OnPutOnHandle(long ItemId, int pos)
    {
        // Only the bag is searched, so the item must still be in the live prefix when the reply
        // arrives. Otherwise a warning is logged and nothing changes.
        TreasureData newEquip = FindBagTreasure(ItemId);
        if (newEquip == null)
        {
            LogManager.Log("OnPutOnHandle, newEquip Obj is NULL!?", LogType.LogWarning);
            return;
        }

        Treasure treasure = Config.GetTreasure(newEquip.templateId);
        if (treasure == null)
        {
            LogManager.Log("OnPutOnHandle, newEquip Treasure is NULL!?", LogType.LogWarning);
            return;
        }

        // Example: pos 7 gives page (7 − 1) / 6 = 1, and pos 6 gives page 0.
        XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        if (panel != null)
        {
            // 切换到匹配寻仙装备位置的界面页
            panel.SetEquipPage((pos - 1) / 6);
        }

        // 更新纪录
        newEquip.pos = pos;
        // The data is copied into the slot object before the bag removal below.
        // RemoveFromTreasureList shifts later items' data into newEquip's own slot object, so
        // copying afterwards would equip the wrong item. pos must be an existing key from 1 to 12.
        Wear_EquipList[pos].Init(newEquip);

        // 刷新位置列表
        Singleton<XunXianEquipCellManager>.Instance.RefeshCellList();

        // Removal by guid shifts the remaining bag items down and decrements CurrentTreasureNum.
        RemoveFromTreasureList(newEquip.guid);

        Singleton<XunXianCellManager>.Instance.RefreshCellList();
    }

    /// <summary>
    /// 向GameServer请求卸下寻仙装备
    /// </summary>
    public void OnTakeOffHandle(long itemId)
    {
        // With no free bag cell the reply is ignored and the item stays worn locally.
        int emptyNum = GetEmptyBagCellCount();
        if (emptyNum <= 0)
        {
            return;
        }

        TreasureData takeOffEquip = FindBodyTreasure(itemId);
        if (takeOffEquip == null)
        {
            return;
        }

        // The data is copied out first because the Reset below clears the same object that
        // takeOffEquip refers to.
        TreasureData temp = new TreasureData();
        temp.Init(takeOffEquip);

        // 删除记录并刷新
        Wear_EquipList[takeOffEquip.pos].Reset();
        Singleton<XunXianEquipCellManager>.Instance.RefeshCellList();

        // The copy enters the bag through TreasureUtility, which receives both the array and the
        // count by ref.
        TreasureUtility.InsertIntoBagList(temp, ref TreasureList, ref CurrentTreasureNum);

        // 刷新位置列表
        Singleton<XunXianCellManager>.Instance.RefreshCellList();
    }

    /// <summary>
    /// 向GameServer请求锁定寻仙装备
    /// </summary>
    public void OnLockHandle()
    {
    }

    /// <summary>
    /// 接收寻仙点变化广播信息: 0->通天， 1->无尽， 2->登仙, 3->梦境, 4->云端, 5->仙灵, 6->乾坤, 7->幽冥
    /// </summary>
    /// <param name="pos"></param>
    public void OnXunXianPosition(int pos, bool playEffect)
    {
        // Saved before the overwrite, so lastXunXianPosition holds the position from before this
        // broadcast when the panel refreshes.
        lastXunXianPosition = currentXunXianPosition;
        currentXunXianPosition = pos;
        XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        if (null != panel)
        {
            panel.RefreshXunXianInfo();
            if (playEffect)
            {
                panel.MoveXunXianPoint();
            }
        }
    }

    /// <summary>
    /// 向GameServer请求分解寻仙装备
    /// </summary>
    public void OnDecomposTreasureHandle(long ItemId)
    {
        // Drops the item from the bag by guid. A guid not found leaves the list unchanged, but the
        // cells are still refreshed.
        RemoveFromTreasureList(ItemId);

        Singleton<XunXianCellManager>.Instance.RefreshCellList();
    }

    /// <summary>
    /// 从寻仙装备列表中查出对应的寻仙装备
    /// </summary>
    public TreasureData FindTreasure(long itemId)
    {
        // The bag takes precedence, the worn list is searched only on a miss, and null is returned
        // when neither holds the guid.
        TreasureData targetTreasure = FindBagTreasure(itemId);

        if (targetTreasure == null)
        {
            targetTreasure = FindBodyTreasure(itemId);
        }

        return targetTreasure;
    }

    /// <summary> 从背包列表中寻找寻仙装备 </summary>
    public TreasureData FindBagTreasure(long itemId)
    {
        // Scans only the live prefix and skips null slots; the first matching guid wins.
        TreasureData targetTreasure = null;

        // 遍历背包寻仙装备列表查找指定id的寻仙装备
        for (int i = 0; i < CurrentTreasureNum; i++)
        {
            if (TreasureList[i] == null)
            {
                continue;
            }
            if (TreasureList[i].guid == itemId)
            {
                targetTreasure = TreasureList[i];
                break;
            }
        }

        return targetTreasure;
    }

    /// <summary> 从身上列表中寻找寻仙装备 </summary>
    public TreasureData FindBodyTreasure(long itemId)
    {
        // Scans slots 1–12 in order and skips absent keys and null values; the first slot with the
        // guid wins.
        TreasureData targetTreasure = null;

        // 遍历身上寻仙装备列表查找指定id的寻仙装备
        for (int i = EquipPosMin; i <= EquipPosMax; i++)
        {
            if (!Wear_EquipList.ContainsKey(i))
            {
                continue;
            }
            if (Wear_EquipList[i] == null)
            {
                continue;
            }
            if (Wear_EquipList[i].guid == itemId)
            {
                targetTreasure = Wear_EquipList[i];
                break;
            }
        }

        return targetTreasure;
    }

    /// <summary>
    /// 按照寻仙装备品质查找
    /// </summary>
    public int GetTreasureByQuality(ItemDef.QualityType quality, ref List<TreasureData> list)
    {
        // Appends to the caller's list without clearing it and returns the number added by this
        // call. It scans all 100 slots, so entries beyond CurrentTreasureNum also count if their
        // template matches.
        int count = 0;
        for (int i = 0; i < TreasureList.Length; i++)
        {
            if (TreasureList[i] != null)
            {
                Treasure treasure = Config.GetTreasure(TreasureList[i].templateId);
                if (treasure != null && treasure.treasureQuality == (int)quality)
                {
                    list.Add(TreasureList[i]);
                    count++;
                }
            }
        }

        return count;
    }

    /// <summary>
    ///  得到背包空格格数
    /// </summary>
    public int GetEmptyBagCellCount()
    {
        // Counts entries with a positive templateId and pos 0 across all 100 slots, then subtracts
        // that from the player's bag capacity. Example: capacity 40 with 37 such items gives 3.
        // The result goes negative when the count exceeds the capacity.
        int count = 0;
        for (int i = 0; i < TreasureList.Length; i++)
        {
            if (TreasureList[i] == null || TreasureList[i].templateId <= 0)
            {
                continue;
            }
            if (TreasureList[i].pos != 0)
            {
                continue;
            }
            count++;
        }

        return PersonControl.Instance.xunXianBagNum - count;
    }

    /// <summary> 从寻仙装备列表中删除指定id的装备 </summary>
    public bool RemoveFromTreasureList(long itemId)
    {
        // index starts at CurrentTreasureNum, which marks "not found". Every slot in the prefix
        // must be non-null, because guid is read without a check.
        int index = CurrentTreasureNum;
        for (int i = 0; i < CurrentTreasureNum; i++)
        {
            if (TreasureList[i].guid == itemId)
            {
                index = i;
                break;
            }
        }

        if (index < CurrentTreasureNum)
        {
            // Items shift down by copying data with Init, not by moving objects, so each slot
            // object stays in place but may now hold another item. Example: with count 4, removing
            // index 1 copies 2→1 and 3→2, resets slot 3 and leaves the count at 3.
            for (int i = index; i < CurrentTreasureNum - 1; i++)
            {
                Singleton<XunXianManager>.Instance.TreasureList[i].Init(Singleton<XunXianManager>.Instance.TreasureList[i + 1]);
            }
            Singleton<XunXianManager>.Instance.TreasureList[CurrentTreasureNum - 1].Reset();
            CurrentTreasureNum -= 1;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Sign function mapping any difference to -1, 0 or 1, so each sort key adds exactly its weight
    /// however large the difference is.
    /// </summary>
    private int FormatNumber(int number)
    {
        return number > 0 ? 1 : (number < 0 ? -1 : 0);
    }

    /// <summary>
    /// 背包装备排序方法（按锁定->经验->品质->模板id 加权降序排序）
    /// </summary>
    public int BagTreasureCompareFun(TreasureData data1, TreasureData data2)
    {
        // Either item or its template missing makes the pair compare as equal (0).
        if (data1 == null || data2 == null)
        {
            return 0;
        }

        Treasure template1 = Config.GetTreasure(data1.templateId);
        Treasure template2 = Config.GetTreasure(data2.templateId);

        if (template1 == null || template2 == null)
        {
            return 0;
        }

        // gradeWeight (10) scales the quality sign, qualityWeight (100) scales the exp sign, the
        // lock sign gets 1000 and the template id gets 1.
        int posWeight = 1;
        int gradeWeight = MaxEquipCount;
        int qualityWeight = MaxEquipCount * 10;
        int lockWeight = gradeWeight * qualityWeight;

        // Each sign is data2 minus data1, so a positive result sends data2 ahead in List.Sort and
        // the order is descending. Because 1000 > 100 + 10 + 1, a lock difference overrides
        // everything else. Example: data1 locked and data2 unlocked with more exp gives −1000 +
        // 100 = −900, sign −1, so data1 stays first.
        int sortId = FormatNumber(template2.id - template1.id);
        int sortGrade = FormatNumber(template2.treasureQuality - template1.treasureQuality);
        int sortExp = FormatNumber(data2.exp - data1.exp);
        int sortLock = FormatNumber(data2.lockState - data1.lockState);

        int finalSort = FormatNumber(posWeight * sortId + gradeWeight * sortGrade + qualityWeight * sortExp + lockWeight * sortLock);// 加权相加

        return finalSort;
    }

    /// <summary>
    /// 吞噬装备排序方法 (按品质->经验->模板id 加权降序排序）
    /// </summary>
    public int SwallowTreasureCompareFun(TreasureData data1, TreasureData data2)
    {
        if (data1 == null || data2 == null)
        {
            return 0;
        }

        Treasure template1 = Config.GetTreasure(data1.templateId);
        Treasure template2 = Config.GetTreasure(data2.templateId);

        if (template1 == null || template2 == null)
        {
            return 0;
        }

        // The quality sign counts ×100, the exp sign ×10 and the template id ×1, so items sort by
        // higher quality, then more exp, then higher id. Example: data2 with lower quality but
        // more exp and a higher id gives −100 + 10 + 1 = −89, which becomes −1, so data1 stays
        // first.
        int posWeight = 1;
        int gradeWeight = MaxEquipCount;
        int qualityWeight = MaxEquipCount * 10;

        int sortPos = FormatNumber(template2.id - template1.id);
        int sortGrade = FormatNumber(data2.exp - data1.exp);
        int sortQuality = FormatNumber(template2.treasureQuality - template1.treasureQuality);

        int finalSort = FormatNumber(posWeight * sortPos + gradeWeight * sortGrade + qualityWeight * sortQuality);// 加权相加

        return finalSort;
    }

    /// <summary>
    /// 得到所有已装备的寻仙的战力加成
    /// </summary>
    /// <returns></returns>
    public int GetEquipCombatPower()
    {
        int power = 0;
        // Sums power over slots 1–12, and empty slots that were reset are passed to the
        // calculation as they stand.
        for (int i = EquipPosMin; i <= EquipPosMax; i++)
        {
            if (!Wear_EquipList.ContainsKey(i) || Wear_EquipList[i] == null)
            {
                continue;
            }

            // Each slot's power comes from AttrUtility, computed with the player's careerId.
            power += AttrUtility.CalTreasureCombatPower(PersonControl.Instance.careerId, Singleton<XunXianManager>.Instance.Wear_EquipList[i]);
        }
        return power;
    }

    /// <summary>
    /// 开启寻仙主界面按钮自动寻仙，再次点击寻仙主界面按钮将停止自动寻仙
    /// </summary>
    public void StartAutoXunXian()
    {
        // Hands SendOneKeyXunXianMsg to GameTimer with 0.5f and -1, so each time the timer fires a
        // one-key request goes out. StopAutoXunXian removes it by naming the same method.
        GameTimer.GetMe().AddTimer(SendOneKeyXunXianMsg, 0.5f, -1);
    }

    /// <summary>
    /// 停止
    /// </summary>
    public void StopAutoXunXian()
    {
        GameTimer.GetMe().DelTimer(SendOneKeyXunXianMsg);
    }

    /// <summary>
    /// 得到寻仙开启等级
    /// </summary>
    public static int GetOpenLevel()
    {
        // The open level is the first element of constant7 under the key "xing_yun"; 100 is
        // returned when that constant is missing.
        Constant constant = Config.GetConstant( "xing_yun" );
        if (constant != null)
        {
            return constant.constant7[0];
        }
        return 100;
    }

    private static System.Action ShowXunXianOnOpenPanelEvent;
    private static System.Action HideXunXianOnOpenPanelEvent;

    private static System.Action ShowExchangeOnOpenPanelEvent;
    private static System.Action UpdateExchangeOnOpenPanelEvent;
    private static System.Action HideExchangeOnOpenPanelEvent;
}
