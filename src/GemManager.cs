/*
 * Holds the player's gem state on the client and builds the gem requests to the game server.
 * BodyGemList has 51 slots: positions 0 to 9 use slots p*5+1 to p*5+5, which leaves index 0 apart.
 * GetCanInlayDataList and InitGemsNotUse filter bag items by their item and gem configs. The Send
 * methods send messages and set the busy flags isOnInlay and isOnLevelUp, which ResetGemInlay
 * clears. The handler methods apply replies to BodyGemList and refresh the open GemPanel, and
 * GemLevelUp chooses between a confirm tip and a GemObtionPanel by counting materials and gold.
 */
using System;
using System.Collections.Generic;
using type_Boss;
using selnero.message;
using SHJXCORE;
using UnityEngine;

public class GemManager : Singleton<GemManager>
{
    // 角色身上最大可镶嵌宝石个数 （50+1）
    public const int ROLE_GEM_NUM = 51;
    // 角色每个位置孔数
    public const int ROLR_POSITION_GEM_NUM = 5;
    // 角色每个位置可打开孔数
    public const int ROLR_POSITION_OPEN_GEM_NUM = 5;
    // 宝石类型名称的开始索引
    public const int GEM_TYPE_START_INDEX = 8800;

    /// <summary>
    /// SendGemInlayMsg sets isOnInlay, which then refuses further single and recommended inlays
    /// with a tip until ResetGemInlay clears it.
    /// </summary>
    public bool isOnInlay = false;
    public bool isOnLevelUp = false;

    /// <summary>
    /// curGuid, together with curIndex, holds the last inlay request so that Inlay can build its
    /// message from them.
    /// </summary>
    public long curGuid = 0;

    public ItemData itemDataBag = null;
    public ItemData itemDataInlay = null;
    // 身上穿的宝石数组 ，按位置划分，特殊槽（51）
    public ItemData[] BodyGemList = new ItemData[ROLE_GEM_NUM];
    // 未镶嵌的宝石列表
    public List<ItemData> gemsNotUse = new List<ItemData>();
    // 当前操作的宝石索引，0下标为特殊槽
    public int curIndex = -1;

    public int currentPosIndex = -1;
    public int currentSlotIndex = -1;

    /// <summary>
    /// Clears EquipDataModle's shared bodyEquipCellItemsList along with this manager's selection
    /// and busy flags; BodyGemList and gemsNotUse are left as they are.
    /// </summary>
    public void ResetGemInlay()
    {
        EquipDataModle.Instance.bodyEquipCellItemsList.Clear();

        currentPosIndex = -1;
        currentSlotIndex = -1;
        itemDataBag = null;
        itemDataInlay = null;
        isOnInlay = false;
        isOnLevelUp = false;
    }

    //一键镶嵌，需要接收一个列表
    public List<selnero.message.Msg_InlayData> recommendGemList = new List<selnero.message.Msg_InlayData>();

    #region Data
    /// <summary>
    /// Existing ItemData objects are reset in place rather than replaced, so references to a slot
    /// held elsewhere stay attached to it. Only UnityException is caught; other exceptions
    /// propagate.
    /// </summary>
    public void InitBodyGemList()
    {
        try
        {
            for (int i = 0; i < ROLE_GEM_NUM; i++)
            {
                if (BodyGemList[i] == null)
                {
                    BodyGemList[i] = new ItemData();
                }
                else
                {
                    BodyGemList[i].Reset(); //重置
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:InitBodyGemList, " + e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Checks positions 0 to 9 and returns true at the first position that reports a tip.
    /// </summary>
    public bool IsGemOutTipActive()
    {
        for (int i = 0; i <= 9; i++)
        {
            if (IsGemInTipActive(i))
                return true;
        }
        return false;
    }

    /// <summary>
    /// For each candidate gem, scans the five slots of pos (for pos 2, slots 11 to 15). A slot
    /// whose templateId has no gem config sets flag, and a slot holding the same gem type clears it
    /// and ends that gem's scan. flag is not reset between gems, so a later gem can overwrite an
    /// earlier gem's result.
    /// </summary>
    public bool IsGemInTipActive(int pos)
    {
        bool flag = false;
        List<ItemData> alist = new List<ItemData>();
        alist = Singleton<GemManager>.Instance.GetCanInlayDataList(pos);
        if (alist.Count == 0) { return false; }
        foreach (ItemData it in alist)
        {
            int count = 0;
            int index = pos * 5 + 1;
            for (int i = index; i < index + 5; i++)
            {
                if (i >= index + 5) { break; }
                ItemData itData = Singleton<GemManager>.Instance.BodyGemList[i];
                if (itData == null)
                {
                    Debug.LogError("未找到gameobject");
                    // A null slot object counts as a tip at once, after logging an error.
                    return true;
                }
                Gem gemold = Config.GetGem(itData.templateId);
                Gem gemnew = Config.GetGem(it.templateId);
                if (gemold == null)
                {
                    flag = true;
                }
                else if (gemold.gemType == gemnew.gemType)
                {
                    flag = false;
                    break;
                }
                ++count;
            }
        }
        return flag;
    }

    /// <summary>
    /// Looks up the GemInlay row for the player's career and PosID, then collects the bag gems
    /// whose gemType appears in that row's inlayList.
    /// </summary>
    public List<ItemData> GetCanInlayDataList(int PosID)
    {
        List<ItemData> ItemDataList = new List<ItemData>();

        GemInlay gemInlay = null;
        foreach (KeyValuePair<int, GemInlay> itemDic in GemInlay.m_dicValues)
        {
            gemInlay = itemDic.Value;
            if (null != gemInlay)
            {
                if (PersonControl.Instance.careerId == gemInlay.careerId)
                {
                    if (PosID == gemInlay.posId)
                    {
                        break;
                    }
                }
            }
        }

        if (null == gemInlay)
        {
            Debug.LogError(" GemInlay is NULL!");
            return ItemDataList;
        }

        // Only the first CurrentCellNum bag cells are scanned. Null cells, items without an item
        // config, and gems without a gem config are skipped.
        for (int i = 0; i < Singleton<BagManager>.Instance.CurrentCellNum; i++)
        {
            ItemData item = Singleton<BagManager>.Instance.BagList[i];
            if (null == item)
            {
                continue;
            }

            Item item_conf = Config.GetItem(item.templateId);
            if (null == item_conf)
            {
                continue;
            }

            if (item_conf.type == (int)ItemDef.ItemType.GEM)
            {
                Gem gem_conf = Config.GetGem(item.templateId);
                if (gem_conf == null)
                {
                    continue;
                }

                for (int j = 0; j < gemInlay.inlayList.Length; j++)
                {
                    if (gemInlay.inlayList[j] == gem_conf.gemType)
                    {
                        ItemDataList.Add(item);
                    }
                }
            }
        }

        return ItemDataList;
    }

    /// <summary>
    /// Rebuilds the list from scratch with every bag item that is typed as a gem and also has a gem
    /// config, regardless of position or career.
    /// </summary>
    public void InitGemsNotUse()
    {
        // 装载判断可以装载的背包宝石
        gemsNotUse.Clear();

        for (int i = 0; i < Singleton<BagManager>.Instance.CurrentCellNum; i++)
        {
            ItemData item = Singleton<BagManager>.Instance.BagList[i];
            if (null == item)
            {
                continue;
            }

            Item item_conf = Config.GetItem(item.templateId);
            if (null == item_conf)
            {
                continue;
            }

            if (item_conf.type == (int)ItemDef.ItemType.GEM)
            {
                Gem gem_conf = Config.GetGem(item.templateId);
                if (gem_conf == null)
                {
                    continue;
                }

                gemsNotUse.Add(item);
            }
        }
    }
    #endregion

    #region Protocol
    //请求最新装备栏宝石数据
    public void SendAskGemMsg()
    {
        CGAskGem msg = new CGAskGem();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    // 镶嵌宝石
    public void SendGemInlayMsg(int gemIndex, long gemGuid)
    {
        try
        {
            // These values are stored before the busy check, so they change even when the request
            // is then refused with the tip.
            curIndex = gemIndex;
            curGuid = gemGuid;
            if (isOnInlay)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red, 0f);
                return;
            }
            // The request goes out before isOnInlay is set. Whether PlayerGemInlayAnim finds an
            // open panel does not affect what is sent.
            Inlay();

            isOnInlay = true;

            PlayerGemInlayAnim();
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:SendGemInlayMsg, " + e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Builds its message only from curIndex and curGuid, so those must be set first, as
    /// SendGemInlayMsg does.
    /// </summary>
    public void Inlay()
    {
        CGGemInlay msg = new CGGemInlay();
        Msg_InlayData InlayData = new Msg_InlayData();
        InlayData.GemIndex = curIndex;
        InlayData.ItemId = curGuid;
        msg.InlayData = InlayData;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    //宝石移除
    public void SendGemRemoveMsg(int gemIndex)
    {
        CGGemRemove msg = new CGGemRemove();
        msg.GemIndex = gemIndex;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    // 播放动画
    private bool PlayerGemInlayAnim()
    {
        GemPanel gemPanel = EquipPanel.gemPanel;
        if (null != gemPanel)
        {
            gemPanel.StartCoroutine("playAnima", 1);
            return true;
        }
        return false;
    }

    //一键镶嵌
    public void SendGemRecommendInlayMsg(List<selnero.message.Msg_InlayData> gemList)
    {
        try
        {
            // The list is copied before the busy check, so recommendGemList always holds the
            // latest list passed in, even when the request is refused.
            recommendGemList.Clear();

            for (int i = 0; i < gemList.Count; i++)
            {
                recommendGemList.Add(gemList[i]);
            }

            if (isOnInlay)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red, 0f);
                return;
            }

            // With a panel open, only the animation starts and this method sends nothing; the
            // request goes out when RecommendInlay is called. This path never sets isOnInlay.
            if (false == PlayerGemInlayAnim())
            {
                RecommendInlay();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:SendGemRecommendInlayMsg, " + e.ToString(), LogType.Error);
        }
    }

    public void RecommendInlay()
    {
        CGGemRecommendInlay msg = new CGGemRecommendInlay();
        for (int i = 0; i < recommendGemList.Count; i++)
        {
            msg.AddInlayData(recommendGemList[i]);
        }
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// isOnLevelUp is set after sending; ResetGemInlay clears it.
    /// </summary>
    public void SendGemLevelUpMsg(long guid)
    {
        CGGemLevelUp msg = new CGGemLevelUp();
        msg.ItemGuid = guid;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);

        isOnLevelUp = true;
    }
    #endregion

    #region Protocol Handle
    // The body gem list came anew (after a level-up or a recommended inlay): the open panel shows
    // it, its choice dropped as after a removal.
    public void OnAskGemHandle()
    {
        try
        {
            GemPanel gemPanel = EquipPanel.gemPanel;
            if (null != gemPanel)
            {
                gemPanel.RefreshGem_Toggles();
                gemPanel.RefreshGemPanel(2);
            }
        }
        catch (Exception e)
        {
            LogManager.Log("GemManager:OnAskGemHandle, " + e.ToString(), LogType.Error);
        }
    }

    // 镶嵌宝石
    public void OnGemInlayHandle(Msg_GemData data)
    {
        try
        {
            // GemIndex is used directly as the array position, so it must be 0 to 50. An index
            // outside that range throws and is caught below, which skips the refresh.
            if (BodyGemList[data.GemIndex] != null)
            {
                BodyGemList[data.GemIndex].Init(data);
            }

            //刷新UI
            GemPanel gemPanel = EquipPanel.gemPanel;
            if (null != gemPanel)
            {
                gemPanel.RefreshGem_Toggles();
                gemPanel.RefreshGemPanel(1);
            }

        }
        catch (Exception e)
        {
            LogManager.Log("GemManager:OnGemInlayHandle, " + e.ToString(), LogType.Error);
        }
    }

    // 宝石移除
    public void OnGemRemoveHandle(int gemIndex)
    {
        try
        {
            // Here gemIndex is matched against each slot's stored gemIndex instead of being used
            // as the position, and only the first match is reset. Every slot must be non-null
            // (InitBodyGemList fills them); a null slot throws, is caught, and the refresh is
            // skipped.
            for (int i = 0; i < ROLE_GEM_NUM; i++)
            {
                if (BodyGemList[i].gemIndex == gemIndex)
                {
                    BodyGemList[i].Reset();
                    break;
                }
            }

            //刷新UI
            GemPanel gemPanel = EquipPanel.gemPanel;
            if (null != gemPanel)
            {
                gemPanel.RefreshGem_Toggles();
                gemPanel.RefreshGemPanel(2);
            }
        }
        catch (Exception e)
        {
            LogManager.Log("GemManager:OnGemRemoveHandle, " + e.ToString(), LogType.Error);
        }
    }

    // The gems it took have left the bag (an inlaid gem's new level follows in GCAskGemRet): the open
    // panel shows the bag's gems as after the list's reply.
    public void OnGemLevelUpHandle()
    {
        OnAskGemHandle();
    }

    #endregion

    #region UI OP
    // 宝石升级
    public void GemLevelUp(ItemData data)
    {
        try
        {
            // A missing gem config does nothing. A gem whose nextLevelGem is -1 only shows a red
            // tip.
            Gem gemConf = Config.GetGem(data.templateId);
            if (gemConf != null)
            {
                if (gemConf.nextLevelGem == -1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8826)._CN, Color.red, 0f);
                }
                else
                {
                    int gemPrice = 0;
                    int backGemMax = 0;
                    //判断是否穿戴有宝石
                    if (data.gemIndex > 0 && BodyGemList[data.gemIndex] != null)
                    {
                        gemPrice = gemConf.gemPrice;
                        backGemMax += 1;
                    }

                    // gemLevelUpCost[0] is the material template and [1] the count needed.
                    // Example: cost [g, 3] with one g in the bag plus the inlaid gem gives 1 + 1 =
                    // 2, which is below 3, so the shortfall branch runs.
                    if (ItemHelper.GetItemCount(gemConf.gemLevelUpCost[0], true) + backGemMax >= gemConf.gemLevelUpCost[1])
                    {
                        Gem tmpOldGem = Config.GetGem(gemConf.gemLevelUpCost[0]);
                        Gem tmpNewGem = Config.GetGem(gemConf.nextLevelGem);
                        if (tmpOldGem != null && tmpNewGem != null)
                        {
                            //材料足够
                            string content = string.Format(
                            Config.GetDictionary(8827)._CN,
                            Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX + gemConf.gemType)._CN,
                            gemConf.gemLevel,
                            tmpNewGem.gemLevel,
                            gemConf.gemLevelUpCost[1] - 1,
                            Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX + tmpOldGem.gemType)._CN);

                            // Confirming sends the level-up request for data.itemId; cancelling
                            // sends nothing.
                            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button,
                                () => { GemManager.Instance.SendGemLevelUpMsg(data.itemId); }, null);
                        }
                    }
                    else
                    {
                        //材料不足
                        int tmpMoney = 0;
                        // Adds price times stack count for every bag gem of the same type at or
                        // below this gem's level.
                        for (int i = 0; i < Singleton<BagManager>.Instance.CurrentCellNum; i++)
                        {
                            ItemData item = Singleton<BagManager>.Instance.BagList[i];
                            if (null != item && item.itemId != 0)
                            {
                                Item item_conf = Config.GetItem(item.templateId);
                                if (null == item_conf)
                                {
                                    continue;
                                }

                                if (item_conf.type == (int)ItemDef.ItemType.GEM)
                                {
                                    Gem gem_conf = Config.GetGem(item.templateId);
                                    if (gem_conf != null)
                                    {
                                        if (gem_conf.gemType == gemConf.gemType)
                                        {
                                            if (gem_conf.gemLevel <= gemConf.gemLevel)
                                            {
                                                tmpMoney += gem_conf.gemPrice * item.stackCount;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        Gem tmpNewGem = Config.GetGem(gemConf.nextLevelGem);
                        if (tmpNewGem != null)
                        {
                            // Gold still needed is the price of the needed count minus the bag
                            // gems' value and the inlaid gem's price. Example: price 100, 3
                            // needed, bag gems worth 150 and an inlaid gem give 300 - 150 - 100 =
                            // 50. A negative result shows as 0 in the text only.
                            int tmpMoney2 = gemConf.gemPrice * gemConf.gemLevelUpCost[1] - tmpMoney - gemPrice;
                            string str1 = string.Format(Config.GetDictionary(8828)._CN, gemConf.gemLevel, Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX + tmpNewGem.gemType)._CN);
                            string str2 = string.Format(Config.GetDictionary(8829)._CN, Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX + tmpNewGem.gemType)._CN, tmpMoney, tmpMoney2 > 0 ? tmpMoney2 : 0);

                            // A new panel is instantiated under the tips root each time;
                            // GemObtionPanel destroys itself when either of its buttons is
                            // clicked.
                            var root = GameObject.Find(Panels.TipsRoot);
                            var perfab = Resources.Load(Panels.GemObtionPanel) as GameObject;
                            var obj = NGUITools.AddChild(root, perfab);
                            if (null != obj)
                            {
                                GemObtionPanel gemObtionPanel = obj.GetComponent<GemObtionPanel>();
                                if (null != gemObtionPanel)
                                {
                                    // hasMoney is the player's gold plus tmpMoney, and it is
                                    // compared in the panel against the unclamped shortfall.
                                    gemObtionPanel.Init(str1, str2, PersonControl.Instance.GetPlayerGold(true) + tmpMoney, gemConf.gemPrice * gemConf.gemLevelUpCost[1] - tmpMoney - gemPrice, data.itemId);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:GemLevelUp, " + e.ToString(), LogType.Error);
        }
    }
    #endregion

    #region 其他
    // 获取该孔位开启状态及开启等级
    public bool GetInlaySlotOpen(int posIndex, int slotIndex, out int level)
    {
        // level is written from each row matching the career and position. It returns true only
        // when that level is positive and already reached, so a false result leaves the last
        // matching row's level. An out-of-range slotIndex throws an exception that is not a
        // UnityException, so it reaches the caller.
        level = 0;

        try
        {
            foreach (KeyValuePair<int, GemInlay> itemDic in GemInlay.m_dicValues)
            {
                GemInlay gemInlay = itemDic.Value;
                if (null == gemInlay)
                {
                    continue;
                }

                if (gemInlay.careerId == PersonControl.Instance.careerId
                    && posIndex == gemInlay.posId)
                {
                    level = gemInlay.inlayOpenLevel[slotIndex];
                    if (level > 0 && level <= PersonControl.Instance.level)
                    {
                        return true;
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:GetInlaySlotOpen, " + e.ToString(), LogType.Error);
        }
        return false;
    }

    // 根据位置索引获取一键镶嵌到高开启等级的宝石数量
    public int GetNeedGemCount(int posIndex)
    {
        // Sums, over every matching row, the slots with a positive opening level the player has
        // reached. Example: levels [10, 20, 0, 40] at player level 25 give 2.
        int count = 0;

        try
        {
            foreach (KeyValuePair<int, GemInlay> itemDic in GemInlay.m_dicValues)
            {
                GemInlay gemInlay = itemDic.Value;
                if (null == gemInlay)
                {
                    continue;
                }

                if (gemInlay.careerId == PersonControl.Instance.careerId
                    && gemInlay.posId == posIndex)
                {
                    for (int i = 0; i < gemInlay.inlayOpenLevel.Length; i++)
                    {
                        if (PersonControl.Instance.level >= gemInlay.inlayOpenLevel[i]
                            && gemInlay.inlayOpenLevel[i] > 0)
                        {
                            count += 1;
                        }

                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:GetNeedGemCount, " + e.ToString(), LogType.Error);
        }

        return count;
    }

    /// <summary>
    /// A slot counts as filled when its itemId is above 0 and its gemIndex is 0 or more; the scan
    /// stops at the first such slot.
    /// </summary>
    public bool GetHasGemOnBody()
    {
        bool flag = false;
        try
        {
            for (int i = 0; i < ROLE_GEM_NUM; i++)
            {
                if ((null != BodyGemList[i]) && (BodyGemList[i].itemId > 0) && (BodyGemList[i].gemIndex >= 0))
                {
                    flag = true;
                    break;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemManager:GetNeedGemCount, " + e.ToString(), LogType.Error);
        }

        return flag;
    }

    /// <summary>
    /// Falls back to level 1 when the "gem" constant is missing; otherwise it returns the first
    /// value of constant7.
    /// </summary>
    public int GetOpenLevel()
    {
        int level = 1;
        Constant gem_const = Config.GetConstant("gem");
        if (gem_const != null)
        {
            level = gem_const.constant7[0];
        }
        return level;
    }
    #endregion
}
