/*
 * Keeps the client's social data and turns player actions into requests to the game server. It
 * covers the friend, blocked, enemy and recommended lists, sworn-group (jieYi) and marriage
 * membership, flower gifts, and pathfinding to the NPCs involved. Server results are applied
 * through ModifyInfoListRefresh and ModifyFriendInfo, which edit the cached lists and redraw the
 * social panel's friend view when it shows the affected tab. A gift to a non-friend is held in
 * GiveFlowerCacheDic after a friend request is sent. DelCacheFlowerInfo sends it once that player
 * is added through ModifyInfoListRefresh. Sequence playback events gate the received-flower tip
 * and effect through lastReceiveFlower.
 */
using selnero.message;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using System;

public class FriendManager
{
    /// <summary>
    /// One flower gift held back for a player who must first become a friend. AddCacheFlowerInfo
    /// stores it and DelCacheFlowerInfo sends it.
    /// </summary>
    public class CacheFlowerInfo
    {
        public int flowerId;
        public int giveCount;
    }
    private static FriendManager instance = null;
    /// <summary>
    /// Methods such as isFriend, GetFriendInfo and AddFirend read state through Instance rather
    /// than this, so they rely on there being this one shared object.
    /// </summary>
    public static FriendManager Instance
    {
        get
        {
            if (instance == null)
            {
                // The first access builds the manager, and the constructor hooks the sequence
                // playback events and reads the intimacy titles.
                instance = new FriendManager();
            }
            return instance;
        }
    }
    /// <summary>
    /// NotifyFriendApplyInfo reads this flag. Both of its dialog buttons and AutoHideTipPanel reset
    /// it to false.
    /// </summary>
    private bool bWaitingOptApply = false;
    /// <summary>
    /// Filled from the constant7 array of the "friend_intimacy_info" constant in InitIntimacyInfo.
    /// It stays null if that constant is missing.
    /// </summary>
    public int[] IntimacyGroup = null;
    public string[] IntimacyTitleArray = null;
    /// <summary>
    /// Indexed by relationType minus one in GetIntimacySpriteName.
    /// </summary>
    private string[] IntimacySpriteNameArry = new string[] { "heart1_1", "heart1_2", "heart1" };
    /// <summary>
    /// Keyed by the target player's guid. AddCacheFlowerInfo overwrites an existing entry, so a
    /// player has at most one pending gift.
    /// </summary>
    public Dictionary<long, CacheFlowerInfo> GiveFlowerCacheDic = new Dictionary<long, CacheFlowerInfo>();
    /// <summary>
    /// Cleared by Instance_OnTvStart and read, but not cleared, by Instance_OnTvStop.
    /// </summary>
    public GCReceiveFlowerRet lastReceiveFlower = null;
    /// <summary>
    /// Indexed by career id minus one in GetMainTexure: career 1 loads the first path and career 4
    /// loads the last.
    /// </summary>
    public string[] mPrefabList = new string[] {
            "Textures/PlayerHalfPhoto/qingming",
            "Textures/PlayerHalfPhoto/yumo",
            "Textures/PlayerHalfPhoto/pojun",
            "Textures/PlayerHalfPhoto/xuanji"
    };

    public Vector3[] mPrefabLocaPosition = new Vector3[] {
            new Vector3(6.3f,41f,0f),
            new Vector3(30f,41f,0f),
            new Vector3(-15.3f,41f,0f),
            new Vector3(5f,41f,0f)
    };
    /// <summary>
    /// Subscribing in the constructor means the playback handlers are attached, and the intimacy
    /// arrays filled, as soon as Instance is first read.
    /// </summary>
    public FriendManager()
    {
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStart += new ValvaLor.SequenceManager.PlaybackStart(Instance_OnTvStart);
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStop += new ValvaLor.SequenceManager.PlaybackStop(Instance_OnTvStop);
        InitIntimacyInfo();
    }

    /// <summary>
    /// Drops any stored message when a sequence starts. The stop handler then acts only on a
    /// message stored after the latest start.
    /// </summary>
    void Instance_OnTvStart(int seqId)
    {
        if (lastReceiveFlower != null)
        {
            lastReceiveFlower = null;
        }
    }

    /// <summary>
    /// Runs when playback ends. The two marked flower ids get a received tip built from dictionary
    /// entry 7036. Every stored message then plays its effect with isNewPlayerGuide true, which
    /// skips the early return for ids 1 and 2 in ShowUIEffect_Flower.
    /// </summary>
    void Instance_OnTvStop(int seqId)
    {
        if (lastReceiveFlower != null)
        {
            if (lastReceiveFlower.FlowerId == (int)FlowerIdMark.CHICHI_FLOWER ||
               lastReceiveFlower.FlowerId == (int)FlowerIdMark.MAOMAO_FLOWER)
            {
                FriendManager.Instance.ShowFlowerTip(lastReceiveFlower.FlowerId, lastReceiveFlower.GiveCount, lastReceiveFlower.IncIntimacy, lastReceiveFlower.PlayerGuid, lastReceiveFlower.PlayerName, 7036, true);
            }

            ShowUIEffect_Flower(lastReceiveFlower.FlowerId, true, lastReceiveFlower.PlayerGuid, lastReceiveFlower.TargetPlayerGuid);
        }
    }

    //------------------------------------------
    private List<Msg_FriendInfo> friendList = new List<Msg_FriendInfo>();
    //结义信息
    private Dictionary<long, Msg_FriendInfo> jieYiList = new Dictionary<long, Msg_FriendInfo>();
    //婚姻信息
    private Dictionary<long, Msg_FriendInfo> marriageList = new Dictionary<long, Msg_FriendInfo>();
    private List<Msg_FriendInfo> maskPlayerList = new List<Msg_FriendInfo>();
    private List<Msg_FriendInfo> enemyPlayerList = new List<Msg_FriendInfo>();
    private List<Msg_FriendInfo> friendPerList = new List<Msg_FriendInfo>();
    private List<Msg_FriendInfo> friendAppList = new List<Msg_FriendInfo>();
    private List<Msg_FriendInfo> friendRecList = new List<Msg_FriendInfo>();

    /// <summary>
    /// These properties return the live collections. A caller that adds to or removes from them
    /// changes the manager's state directly, and a setter replaces the collection that later
    /// lookups such as isFriend scan.
    /// </summary>
    public List<Msg_FriendInfo> FriendList
    {
        get { return friendList; }
        set { friendList = value; }
    }

    public Dictionary<long, Msg_FriendInfo> JieYiList
    {
        get { return jieYiList; }
        set { jieYiList = value; }
    }

    public Dictionary<long, Msg_FriendInfo> MarriageList
    {
        get { return marriageList; }
        set { marriageList = value; }
    }

    public List<Msg_FriendInfo> MaskPlayerList
    {
        get { return maskPlayerList; }
        set { maskPlayerList = value; }
    }

    public List<Msg_FriendInfo> EnemyPlayerList
    {
        get { return enemyPlayerList; }
        set { enemyPlayerList = value; }
    }

    public List<Msg_FriendInfo> FriendPerList
    {
        get { return friendPerList; }
        set { friendPerList = value; }
    }

    public List<Msg_FriendInfo> FriendRecList
    {
        get { return friendRecList; }
        set { friendRecList = value; }
    }
    //---------------------------------------
    public string GetIntimacySpriteName(int relationType)
    {
        if (relationType - 1 < 0 || relationType - 1 >= IntimacySpriteNameArry.Length)
        {
            return IntimacySpriteNameArry[0];
        }

        return IntimacySpriteNameArry[relationType - 1];
    }

    /// <summary>
    /// Titles come from splitting constant1 on commas, so "a,b,c" gives three titles. Empty pieces
    /// stay as empty strings.
    /// </summary>
    public void InitIntimacyInfo()
    {
        Constant intimacyInfo = Config.GetConstant("friend_intimacy_info");
        if (null != intimacyInfo)
        {
            IntimacyTitleArray = intimacyInfo.constant1.Split(',');
            IntimacyGroup = intimacyInfo.constant7;
        }
    }
    //---------------------------------------
    public void UpdateFriendList(Enum_FriendType type)
    {
        // Only the four cases in the switch map to a list. Any other type leaves tList null and
        // nothing is loaded. Unlike ModifyInfoListRefresh, this does not check whether the social
        // panel is shown.
        SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
        if (null != socialPanel)
        {
            FriendPanel friendPanel = socialPanel.GetFriendPanel();
            IList<Msg_FriendInfo> tList = null;
            switch (type)
            {
                case Enum_FriendType.ft_friend:
                    tList = FriendList;
                    break;
                case Enum_FriendType.ft_mask:
                    tList = MaskPlayerList;
                    break;
                case Enum_FriendType.ft_enemyPlayer:
                    tList = EnemyPlayerList;
                    break;
                case Enum_FriendType.ft_recommend:
                    tList = FriendRecList;
                    break;
            }

            if (null != tList)
            {
                friendPanel.LoadItems(type, tList);
            }
        }

    }

    public void AskFriendList(int askType)
    {
        // The int is sent as given, with no check against Enum_FriendType.
        CGAskFriendList askMsg = new CGAskFriendList();
        askMsg.Type = askType;
        NetManager.Instance.SendToGameServer(askMsg);
    }
    //--------------------------------------------------------------------------
    /**
     * bTip: 添加好友操作返回的时候如果要进行提示则为true
     *       其他情况为false
     */
    public void AddFriend(long friendGuid, string friendName, Enum_FriendType addType = Enum_FriendType.ft_friend, Enum_FriendSubType subType = Enum_FriendSubType.fst_normal, bool bTip = true)
    {
        //添加好友
        if (addType == Enum_FriendType.ft_friend && isFriend(friendGuid))
        {
            // A normal friend request for a player already in FriendList shows the repeat error
            // and returns before the closing bTip tip. Blocking a player who is not a friend goes
            // to the plain send in the last branch.
            string guiStr = string.Format(NetModuleError.Instance.GetErrorInfo(NetModuleError.FRIEND_REPEAT_ERROR, NetModuleError.ErrorType.GameError), friendName);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, guiStr, Color.green);
            return;
        }
        //屏避别人
        else if (addType == Enum_FriendType.ft_mask && isFriend(friendGuid))
        {
            // Blocking a current friend needs confirmation, and the request is sent only from the
            // OK handler. The closing bTip tip still appears as soon as the dialog opens, before
            // the choice is made.
            string strTip = string.Format(Config.GetDictionary(500257)._CN, friendName);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, strTip,
                ConfirmTipsType.Cancel_Ok_Button,
                delegate
                {
                    CGAddFriend addMsg = new CGAddFriend();
                    addMsg.FriendGuid = friendGuid;
                    addMsg.Type = (int)addType;
                    addMsg.SubType = (int)subType;
                    addMsg.PlayerName = friendName;
                    NetManager.Instance.SendToGameServer(addMsg);
                },
                delegate
                {

                });
        }
        else
        {
            //正常请求声请添加好友，则走到这里
            CGAddFriend addFriendMsg = new CGAddFriend();
            addFriendMsg.FriendGuid = friendGuid;
            addFriendMsg.Type = (int)addType;
            addFriendMsg.SubType = (int)subType;
            addFriendMsg.PlayerName = friendName;
            NetManager.Instance.SendToGameServer(addFriendMsg);
        }
        // Reached by the block-a-friend branch and the plain-send branch, but never by the
        // repeat-friend branch.
        if (bTip == true)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4042)._CN, Color.green);
        }
    }

    public void NotifyFriendApplyInfo(long targetId, string targetName)
    {
        // The whole prompt is skipped while the flag is true. The buttons and the timer below set
        // it back to false.
        if (bWaitingOptApply)
        {
            return;
        }
        string strTip = string.Format(Config.GetDictionary(7026)._CN, targetName);
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", strTip, ConfirmTipsType.Cancel_Ok_Button,
                delegate
                {
                    bWaitingOptApply = false;
                    // Accepting or refusing stops the pending 10-second auto-hide. Otherwise it could
                    // hide a later tip shown in the same panel.
                    GameTimer.GetMe().DelTimer(AutoHideTipPanel);
                    // Accepting sends a normal friend request with bTip false, so no extra float
                    // tip follows the accept.
                    AddFriend(targetId, targetName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, false);
                },
                delegate
                {
                    bWaitingOptApply = false;
                    GameTimer.GetMe().DelTimer(AutoHideTipPanel);
                });
        // Paired with the DelTimer calls in both button handlers, so only an unanswered prompt
        // reaches AutoHideTipPanel.
        GameTimer.GetMe().AddTimer(AutoHideTipPanel, 10, 1);
    }

    /// <summary>
    /// Hides whatever the TipsPanel is showing when the timer fires and resets the waiting flag.
    /// </summary>
    void AutoHideTipPanel()
    {
        bWaitingOptApply = false;
        TipsPanel p = UIControl.GetPanel("TipsPanel") as TipsPanel;
        if (p != null)
        {
            p.HideEx();
        }
    }

    public void DeleteFriend(long friendId, Enum_FriendType delType = Enum_FriendType.ft_friend, Enum_FriendSubType subType = Enum_FriendSubType.fst_normal)
    {
        // Only the request is sent. No cached list is changed here.
        CGDeleteFriend delMsg = new CGDeleteFriend();
        delMsg.FriendGuid = friendId;
        delMsg.Type = (int)delType;
        delMsg.SubType = (int)subType;
        NetManager.Instance.SendToGameServer(delMsg);
    }

    public void ApplyEnemy(long playerGuid, string playerName, bool bTip = true, bool bDead = false)
    {
        // The scene check applies only to deaths. If the current scene has no config entry, the
        // enemy is still added.
        if (bDead)
        {
            SceneBase sceneConfig = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            if (sceneConfig != null)
            {
                if (sceneConfig.addEnemy == 0)
                {
                    return;//非战斗区域死亡不加仇人
                }
            }
        }
        // Marking a current friend as an enemy asks first, and AddFriend runs only on OK.
        // Otherwise the enemy request goes out at once. Either way bTip is passed on to AddFriend.
        if (isFriend(playerGuid))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(500266)._CN, playerName),
                ConfirmTipsType.Cancel_Ok_Button,
                delegate
                {
                    FriendManager.Instance.AddFriend(playerGuid, playerName, Enum_FriendType.ft_enemyPlayer, Enum_FriendSubType.fst_normal, bTip);
                }, null);
        }
        else
        {
            FriendManager.Instance.AddFriend(playerGuid, playerName, Enum_FriendType.ft_enemyPlayer, Enum_FriendSubType.fst_normal, bTip);
        }
    }

    /// <summary>
    /// A linear scan of FriendList only. A guid held only in JieYiList or MarriageList counts as
    /// not a friend here.
    /// </summary>
    public bool isFriend(long friendGuid)
    {
        bool result = false;
        foreach (Msg_FriendInfo item in FriendManager.Instance.FriendList)
        {
            if (item.FriendGuid == friendGuid)
            {
                result = true;
                break;
            }
        }
        return result;
    }

    public bool isJeiYi(long friendGuid)
    {
        return jieYiList.ContainsKey(friendGuid);
    }

    public bool isMarriage(long friendGuid)
    {
        return marriageList.ContainsKey(friendGuid);
    }

    /// <summary>
    /// Returns the stored object for the first matching guid, or null. Changes made through the
    /// result change the cached list.
    /// </summary>
    public Msg_FriendInfo GetFriendInfo(long friendGuid)
    {
        Msg_FriendInfo result = null;
        foreach (Msg_FriendInfo item in FriendManager.Instance.FriendList)
        {
            if (item.FriendGuid == friendGuid)
            {
                result = item;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Applies one add or delete result to targetList, using the guid as identity. index ends at
    /// the position of the match and is used by RemoveAt. The friend panel is refreshed only when
    /// the social panel is shown and its current tab equals optType. A delete for a guid not in the
    /// list does nothing.
    /// </summary>
    public void ModifyInfoListRefresh(int flag, Msg_FriendInfo friendInfo, List<Msg_FriendInfo> targetList, Enum_FriendType optType)
    {
        bool isExist = false;
        int index = 0;
        // The lock is taken on the list object itself, so any other lock on that same list waits
        // while it is searched and changed.
        lock (targetList)
        {
            Msg_FriendInfo curFriendInfo = null;
            foreach (var item in targetList)
            {
                if (item.FriendGuid == friendInfo.FriendGuid)
                {
                    isExist = true;
                    curFriendInfo = item;
                    break;
                }
                index++;
            }

            SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
            FriendPanel friendPanel = null;
            if (socialPanel != null && socialPanel.IsShown) {
                friendPanel = socialPanel.GetFriendPanel();
            }

            if (flag == (int)Enum_FriendOpt.FO_ADD)
            {
                if (!isExist)
                {
                    targetList.Add(friendInfo);
                    // A newly added player may have a gift waiting from SendGiveFlowerMsg. This
                    // sends it now, with the friend check skipped.
                    DelCacheFlowerInfo(friendInfo.FriendGuid, friendInfo.FriendName, friendInfo.SexId);
                }
                else
                {
                    // An add for a player already in the list copies only RelationSubType. All
                    // other stored fields keep their old values.
                    curFriendInfo.RelationSubType = friendInfo.RelationSubType;
                }
                if (friendPanel != null && friendPanel.tabOperFlag == optType)
                {
                    friendPanel.LoadItems(optType, targetList);
                }
            }

            if (flag == (int)Enum_FriendOpt.FO_DEL && isExist)
            {
                // A friend entry whose RelationSubType is not 1 is kept and only takes the new
                // subtype. For example, a friend with subtype 0 stays listed, while a friend with
                // subtype 1, or any non-friend entry, is removed.
                if (curFriendInfo.RelationType == (int)Enum_FriendType.ft_friend &&
                    curFriendInfo.RelationSubType != 1)
                {
                    curFriendInfo.RelationSubType = friendInfo.RelationSubType;
                }
                else
                {
                    targetList.RemoveAt(index);
                }

                if (friendPanel != null && friendPanel.tabOperFlag == optType)
                {
                    friendPanel.RefreshAfterDelFriend(friendInfo.FriendGuid);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the whole stored entry with the new object at the same position, then reloads the
    /// friend tab. A guid not already in FriendList is ignored, not added.
    /// </summary>
    public void ModifyFriendInfo(Msg_FriendInfo friendInfo)
    {
        bool isExist = false;
        int index = 0;

        foreach (var item in FriendManager.Instance.FriendList)
        {
            if (item.FriendGuid == friendInfo.FriendGuid)
            {
                isExist = true;
                break;
            }
            index++;
        }

        if (isExist)
        {
            FriendManager.Instance.FriendList[index] = friendInfo;
            UpdateFriendList(Enum_FriendType.ft_friend);
        }
    }

    public void CancelAllTips()
    {
        SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
        if (null != socialPanel)
        {
            FriendPanel friendPanel = socialPanel.GetFriendPanel();
        }
    }

    public void SearchFriendByName(string name)
    {
        CGSearchFriendByName searchMsg = new CGSearchFriendByName();
        searchMsg.Name = name;
        NetManager.Instance.SendToGameServer(searchMsg);
    }
    //---------------------------------------------
    public void ShowGiveFlowerPanel(long guid, string pName, int careerId, int sexId)
    {
        // Sending flowers to oneself is refused before any panel is created.
        if (guid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.FLOWER_MYSELF_ERROR, NetModuleError.ErrorType.GameError), Color.red);
            return;
        }
        GiveFlowerPanel giveFlowerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerPanel) as GiveFlowerPanel;
        // The panel is created on first use through UIControl.Init, then fetched again.
        if (giveFlowerPanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.FlowerPanel);
            giveFlowerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerPanel) as GiveFlowerPanel;
        }
        giveFlowerPanel.Show(true);
        giveFlowerPanel.SetTargetPlayerInfo(guid, pName, careerId, sexId);
    }

    /// <summary>
    /// Checks run in order: self target, owned count, same-sex rule, friendship. bCheckFriend false
    /// skips only the last two. That is how DelCacheFlowerInfo resends a cached gift without asking
    /// again.
    /// </summary>
    public void SendGiveFlowerMsg(long playerGuid, string playerName, FlowerItem flowerBase, int giveCount, int sexId, bool bCheckFriend = true)
    {
        if (playerGuid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.FLOWER_MYSELF_ERROR, NetModuleError.ErrorType.GameError), Color.red);
            return;
        }
        // Owning fewer flower items than giveCount stops the gift. This count is taken again when
        // a cached gift is resent.
        if (ItemHelper.GetItemCount(flowerBase.itemId, true) < giveCount)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.FLOWER_COUNT_ERROR, NetModuleError.ErrorType.GameError), Color.red);
            return;
        }
        if (bCheckFriend && flowerBase.targetType == (int)FlowerTargetType.NO_WOMEN_PEOPLE && sexId == PersonControl.Instance.sexId)
        {
            string strTip = string.Format(Config.GetDictionary(500216)._CN, flowerBase.name);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strTip, Color.red);
            return;
        }
        // Flowers whose targetType is not ALL_PEOPLE need a friend. For a non-friend nothing is
        // sent now: OK sends a friend request, with its default tip, and caches the gift to be
        // sent after the add arrives.
        if (bCheckFriend && flowerBase.targetType != (int)FlowerTargetType.ALL_PEOPLE && !FriendManager.Instance.isFriend(playerGuid))
        {
            string strTip = string.Format(Config.GetDictionary(7037)._CN, playerName, flowerBase.name);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", strTip, ConfirmTipsType.Cancel_Ok_Button,
                delegate
                {
                    FriendManager.Instance.AddFriend(playerGuid, playerName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal);
                    AddCacheFlowerInfo(playerGuid, flowerBase.id, giveCount);
                }, null);
        }
        else
        {
            CGGiveFlower cGGiveFlower = new CGGiveFlower();
            cGGiveFlower.PlayerGuid = playerGuid;
            cGGiveFlower.FlowerId = flowerBase.id;
            cGGiveFlower.GiveCount = giveCount;
            NetManager.Instance.SendToGameServer(cGGiveFlower);
        }
    }

    /// <summary>
    /// A later gift for the same guid replaces the earlier one. Only the newest flower id and count
    /// are kept.
    /// </summary>
    public void AddCacheFlowerInfo(long playerGuid, int flowerId, int giveCount)
    {
        CacheFlowerInfo cInfo = new CacheFlowerInfo();
        cInfo.flowerId = flowerId;
        cInfo.giveCount = giveCount;
        if (GiveFlowerCacheDic.ContainsKey(playerGuid))
        {
            GiveFlowerCacheDic[playerGuid] = cInfo;
        }
        else
        {
            GiveFlowerCacheDic.Add(playerGuid, cInfo);
        }
    }

    /// <summary>
    /// Sends the pending gift through SendGiveFlowerMsg with bCheckFriend false, then removes the
    /// entry. The entry is removed even if that call stops early, for example on a low item count.
    /// </summary>
    public void DelCacheFlowerInfo(long playerGuid, string playerName, int sexId)
    {
        if (GiveFlowerCacheDic.ContainsKey(playerGuid))
        {
            CacheFlowerInfo cInfo = GiveFlowerCacheDic[playerGuid];
            FlowerItem flowerBase = Config.GetFlowerItem(cInfo.flowerId);

            SendGiveFlowerMsg(playerGuid, playerName, flowerBase, cInfo.giveCount, sexId, false);
            GiveFlowerCacheDic.Remove(playerGuid);
        }
    }

    /// <summary>
    /// JieYiList, MarriageList and GiveFlowerCacheDic are not cleared here.
    /// </summary>
    public void ClearAllFriendInfo()
    {
        FriendList.Clear();
        MaskPlayerList.Clear();
        FriendRecList.Clear();
        FriendPerList.Clear();
        EnemyPlayerList.Clear();
    }
    //--------------------------------结义-------------------------------------------------

    //寻找结义NPC
    public void GoToJieYiNpc()
    {
        Constant jie_yi_info = Config.GetConstant("jie_yi");
        if (null != jie_yi_info)
        {
            // Index 1 of the "jie_yi" constant's constant7 array is looked up as a scene NPC id.
            // Pathing runs from the current scene to that NPC's scene, with a zero position.
            SceneNpcInfo SN = Config.GetSceneNpcInfo(jie_yi_info.constant7[1]);
            if (null != SN)
            {
                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, SN.sceneId, PathFindingType.CNpc, 0, SN.id, new Vector3());
            }
        }
    }

    //寻找婚姻NPC
    public void GoToMarriageNpc()
    {
        Constant marriage_info = Config.GetConstant("marriage");
        if (null != marriage_info)
        {
            // Same path as GoToJieYiNpc, but reads index 2 of the "marriage" constant's constant7
            // array.
            SceneNpcInfo SN = Config.GetSceneNpcInfo(marriage_info.constant7[2]);
            if (null != SN)
            {
                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, SN.sceneId, PathFindingType.CNpc, 0, SN.id, new Vector3());
            }
        }
    }

    //请求金兰列表数据，区别于OnMess其中function的写法
    public void SendAskYiJieJinLan()
    {
        CGAskJieYi msg = new CGAskJieYi();
        NetManager.Instance.SendToGameServer(msg);
    }

    //设置金兰团队的名字
    public void SendSetJieYiJinLanTeamName(string name)
    {
        CGSetJieYiTeamName msg = new CGSetJieYiTeamName();
        msg.SetName(name);
        NetManager.Instance.SendToGameServer(msg);
    }

    public void QuitJieYi()
    {
        // Only a positive jieYiTime opens the quit confirmation. Otherwise a tip is shown and
        // nothing is sent.
        if (PersonControl.Instance.jieYiTime <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500236)._CN, Color.red);
            return;
        }
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(500237)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate()
            {
                SendAskQuitJieYi();
            }, null);
    }

    public void SendAskQuitJieYi()
    {
        CGQuitJieYi msg = new CGQuitJieYi();
        NetManager.Instance.SendToGameServer(msg);
    }

    //请求锁定自己的名字
    public void SendGetJieYiJinLanPersonalName()
    {
        CGGetJieYiPersonalName msg = new CGGetJieYiPersonalName();
        NetManager.Instance.SendToGameServer(msg);
    }

    //设置自己的名字
    public void SendSetJieYiJinLanPersonalName(string name)
    {
        CGSetJieYiPersonalName msg = new CGSetJieYiPersonalName();
        msg.SetName(name);
        NetManager.Instance.SendToGameServer(msg);
    }

    //同意拒绝
    public void SendAgreeJieYiJinLan(bool agree)
    {
        CGReplyInvateJieYi msg = new CGReplyInvateJieYi();
        // The reply flag goes over the wire as 1 for agree and 0 for refuse.
        int tInt = agree ? 1 : 0;
        msg.SetAccepted(tInt);
        NetManager.Instance.SendToGameServer(msg);
    }

    /*--------------------婚姻--------------------------------------------------------------------*/
    public void SendPropose()
    {
        // Each failed check shows its own tip and stops. Nothing is sent if the "marriage"
        // constant is missing. Within constant7, index 0 is the level threshold for both players
        // and index 3 the intimacy threshold. Index 7 is the ring item id, index 8 the ring count,
        // and index 1 the cost offered when rings run short.
        Constant constTbl = Config.GetConstant("marriage");
        if (null != constTbl)
        {
            if (PersonControl.Instance.level < constTbl.constant7[0])
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(500304)._CN, constTbl.constant7[0]), Color.red);
                return;
            }
            if (PersonControl.Instance.marriageTime > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500305)._CN, Color.red);
                return;
            }
            if (!Singleton<TeamModel>.Instance.IsInTeam)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500306)._CN, Color.red);
                return;
            }

            if (!Singleton<TeamModel>.Instance.isLeader)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500307)._CN, Color.red);
                return;
            }
            // The team must hold exactly two members: the local leader and the partner.
            if (Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount != 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500308)._CN, Color.red);
                return;
            }
            // The partner is the first member whose IsLeader is 0. If none is found, playerGuid
            // stays 0 and the sprite lookup below decides the outcome.
            int playerGuid = 0;
            int count = Singleton<TeamModel>.Instance.TeamInfo.teamMemberListList.Count;
            for (int i = 0; i < count; i++)
            {
                Msg_TeamMemberInfo member = Singleton<TeamModel>.Instance.TeamInfo.teamMemberListList[i];
                if (member.IsLeader == 0)
                {
                    playerGuid = member.PlayerId;
                    break;
                }
            }

            // With no loaded sprite for the partner, the method returns with no tip.
            SpritePlayer p = Singleton<SpriteManager>.Instance.GetOtherPlayer(playerGuid);
            if (null == p)
            {
                return;
            }
            if (p.sexId == PersonControl.Instance.sexId)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500309)._CN, Color.red);
                return;
            }
            if (p.level < constTbl.constant7[0])
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500310)._CN, Color.red);
                return;
            }
            if (p.marriageTime > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500311)._CN, Color.red);
                return;
            }
            if (!isFriend(p.guid))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500311)._CN, Color.red);
                return;
            }
            else
            {
                // Intimacy must reach constant7[3]. For example, with a threshold of 100, an
                // intimacy of 99 is refused.
                if (GetFriendInfo(p.guid).Intimacy < constTbl.constant7[3])
                {
                    string strInfo = string.Format(Config.GetDictionary(500314)._CN, constTbl.constant7[3]);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, strInfo, Color.red);
                    return;
                }
                // The friend entry's RelationSubType must be exactly 1.
                if (GetFriendInfo(p.guid).RelationSubType != 1)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500315)._CN, Color.red);
                    return;
                }

                int itemCount = ItemHelper.GetItemCount(constTbl.constant7[7], true);
                // Too few rings turns the request into a paid confirmation. CGPropose is sent only
                // from the callback given to CheckCostBankMoneyTip, after OK.
                if (itemCount < constTbl.constant7[8])//戒指不够
                {
                    Item item = Config.GetItem(constTbl.constant7[7]);
                    // The ring name is wrapped in its quality color code and followed by a white
                    // color tag.
                    string str = string.Format(Config.GetDictionary(500418)._CN, UIUtility.GetEncodeColor(item.quality) + item.name + "" + "[FFFFFF]", constTbl.constant7[1]);
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", str, ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        GameUtility.CheckCostBankMoneyTip(constTbl.constant7[1], () =>
                        {
                            CGPropose msg = new CGPropose();
                            NetManager.Instance.SendToGameServer(msg);
                        });
                    }, null);
                    return;
                }
                else
                {
                    CGPropose msg = new CGPropose();
                    NetManager.Instance.SendToGameServer(msg);
                }
            }
        }
    }

    public void SendAgreePropose(bool agree)
    {
        CGReplyPropose msg = new CGReplyPropose();
        int tInt = agree ? 1 : 0;
        msg.SetAccepted(tInt);
        NetManager.Instance.SendToGameServer(msg);
    }

    public bool CanDivorce()
    {
        // Returns true exactly when marriageTime is greater than zero.
        if (PersonControl.Instance.marriageTime <= 0)
        {
 
            return false;
        }
        else
        {
            return true;
        }
    }

    //请求离婚
    public void SendAskDivorce()
    {
        CGDivorce msg = new CGDivorce();
        NetManager.Instance.SendToGameServer(msg);
    }

    //同意离婚
    public void SendAgreeDivorce(bool agree)
    {
        CGReplyDivorce msg = new CGReplyDivorce();
        int tInt = agree ? 1 : 0;
        msg.SetAccepted(tInt);
        NetManager.Instance.SendToGameServer(msg);
    }

    //索求推荐名额信息
    public void AskPlayerListForFlower()
    {
        CGGetFlowerRecommendList cGGetFlowerRecommendList = new CGGetFlowerRecommendList();
        NetManager.Instance.SendToGameServer(cGGetFlowerRecommendList);
    }

    public Texture2D GetMainTexure(int carrerId)
    {
        // Career ids outside 1 to 4 return null. The texture is loaded from Resources on every
        // call, and Resources.Load gives null for a missing path.
        if (carrerId - 1 < 0 || carrerId - 1 >= mPrefabList.Length)
        {
            return null;
        }
        return Resources.Load(mPrefabList[carrerId -1]) as Texture2D;
    }

    public void ShowUIEffect_Flower(int flowerId, bool isNewPlayerGuide, long fromGuid, long targetGuid)
    {
        // Ordinary calls skip flower ids 1 and 2. Instance_OnTvStop passes true, so those ids can
        // reach the checks below.
        if (!isNewPlayerGuide)
        {
            if (flowerId == 1
                || flowerId == 2)
            {
                return;
            }
        }

        // Only flower ids known to Config play anything, and only the two marked ids and id 4 have
        // an effect.
        FlowerItem fitem = Config.GetFlowerItem(flowerId);
        if (fitem != null)
        {
            if (flowerId == (int)FlowerIdMark.CHICHI_FLOWER
                || flowerId == (int)FlowerIdMark.MAOMAO_FLOWER)
            {
                Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.flower, -1);
            }
            else if (flowerId == 4)//加特林特效不全屏显示，目前先开放20级以上的玩家才能看到
            {
                // For id 4, the effect is skipped on quality level 2 or higher and while riding.
                // It is also skipped during loading, and for a player under level 20 who is
                // neither sender nor target.
                if (PersonControl.Instance == null)
                    return;
                if (RuntimeSettings.GetGlobalQualityLevel >= 2)//不是很好的清晰度不播放此效果
                    return;
                if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_RIDE))//骑马不播特效
                    return;
                if (PersonControl.Instance.level < 20 && PersonControl.Instance.guid != targetGuid && PersonControl.Instance.guid != fromGuid)
                    return;
                if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOADING)
                    return;


                Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.flowerEx, -1);
            }
        }
    }
    /// <summary>
    /// Sends a friend request, with no tip, only when the guid is not already in FriendList.
    /// </summary>
    public void AddFirend(long playerGuid,string friendName)
    {
        Msg_FriendInfo friendInfo = FriendManager.Instance.GetFriendInfo(playerGuid);
        if (friendInfo == null)
        {
            instance.AddFriend(playerGuid, friendName, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, false);
        }
    }
    //显示花朵tips
    public void ShowFlowerTip(int flowerId,int giveCount,int incIntimacy,long playerGuid,string playerName, int tipDicId, bool isReceived)
    {
        // A sender who is not a friend gets the recommend panel, offering to add them. A friend
        // gets float tips instead. Every path ends by refreshing the flower count in the give
        // panel if it exists.
        FlowerItem fitem = Config.GetFlowerItem(flowerId);
        Msg_FriendInfo friendInfo = FriendManager.Instance.GetFriendInfo(playerGuid);
        if (friendInfo == null)
        {
        // The item name is prefixed with its quality color when the item is found, and always
        // closed with the "[-]" reset tag.
        Item nameItem = Config.GetItem(fitem.itemId);
            string itemNameStr = string.Empty;
            if(nameItem != null)
            {
                itemNameStr = UIUtility.GetEncodeColor(nameItem.quality);
            }
            itemNameStr = itemNameStr + fitem.name + "[-]";
            string strTip = string.Format(Config.GetDictionary(tipDicId)._CN, playerName,itemNameStr);
            FlowerRecommendTipsPanel p = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerRecommendTipsPanel) as FlowerRecommendTipsPanel;
            if (p != null)
            {
                // An existing panel hides the other second-level UI, but not itself, before it is
                // filled and shown.
                UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.FlowerRecommendTipsPanel);
                p.setInfo(playerGuid, playerName, strTip);
                p.Show(true);
            }
            else
            {
                // While the flower effect is playing, UIEffectPanel is left open so the effect is
                // not cut off when the recommend panel is created.
                if (Singleton<UIEffectManager>.Instance.curType == UI_effect_Type.flower)
                {
                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.UIEffectPanel);
                }
                else
                {
                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
                }
                UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.FlowerRecommendTipsPanel);
                p = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerRecommendTipsPanel) as FlowerRecommendTipsPanel;
                p.setInfo(playerGuid, playerName, strTip);
                p.Show(true);
            }
        }else//如果是好友的则提示好友送了什么花
        {
            string Str = string.Empty;
            if (isReceived)
            {
                // Charm is the flower's charmValue times giveCount: a charmValue of 5 with 3
                // flowers shows 15. The text goes both to the chat system and to a float tip.
                Str = string.Format(Config.GetDictionary(7039)._CN, playerName, fitem.name, fitem.charmValue * giveCount);
                Singleton<IChatManager>.Instance.CreateSystemMsg(Str);
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Str, Color.green);

                // A positive incIntimacy shows the gained amount. Zero or less shows the no-gain
                // text.
                if (incIntimacy > 0)
                {
                    Str = string.Format(Config.GetDictionary(7040)._CN, playerName, incIntimacy);
                }
                else
                {
                    Str = string.Format(Config.GetDictionary(7042)._CN, playerName);
                }
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Str, Color.green);
            }
            else
            {
                // For the giver, only the intimacy result is shown, with no charm line and no chat
                // message.
                if (incIntimacy > 0)
                {
                    Str = string.Format(Config.GetDictionary(7038)._CN, playerName, incIntimacy);
                }
                else
                {
                    Str = string.Format(Config.GetDictionary(7041)._CN, playerName);
                }
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Str, Color.green);
            }

        }
        // Refreshes the owned count so the give panel reflects flowers just spent or received.
        GiveFlowerPanel giveFlowerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.FlowerPanel) as GiveFlowerPanel;
        if(giveFlowerPanel != null)
        {
            giveFlowerPanel.RefreshItemCount();
        }
    }

}
