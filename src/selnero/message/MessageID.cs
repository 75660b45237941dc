namespace selnero.message
{
    //消息ID
    public enum MessageID : int
    {
        //-------------------------------------服务器---------------------------
        SSConnectRegist = 101,     //GameServer连接注册
        /// <summary>
        /// The numbers in this enum are the wire codes that tell packets apart, so both ends must
        /// agree on each one. Renumbering or reusing a value breaks any client or server still
        /// built with the old number, so add new entries with unused values and leave existing ones
        /// as they are. The values are grouped in numeric ranges by subsystem: 101-150 server and
        /// shared structures, 501-538 mail, 601-617 login, 1001-1079 scene and item structures,
        /// 1201-1222 combat, 1301-1315 player panels, 1401-1429 connection and scene sync,
        /// 1501-1546 missions, 1601-1644 arena, 1701-1773 teams, 2001-2067 game server, 3001-3219
        /// skills and features, 4001-4281 chat, social and guild, 5001-5130 items and trading.
        /// </summary>
        Msg_ServerInfo = 102,     //服务器状态信息 服务器->服务器

         /// <summary>
         /// The enum is backed by int, so casting a received code that has no entry does not throw.
         /// It yields an unnamed MessageID value, and a switch over this enum must handle that case
         /// in its default branch.
         /// </summary>
         Msg_ChatMessage = 103,    //聊天信息
        Msg_FullChatMessage = 104,    //聊天信息(世界聊天)
        Msg_ChatUrlMessage = 105,    //超链聊天信息
        Msg_ChatUrlInfo = 106,     //聊天超链接

        //帮派
        Msg_GangBaseInfo = 107,     //帮派基础信息
        Msg_MyGangDetailInfo = 108,     //帮派详细信息
        Msg_GangMember = 109,     //帮派成员信息
        Msg_gangApplyMembers = 110,     //帮派申请信息
        Msg_gangFihtFinishMembers = 111,     //帮派战奖励信息

        Msg_PlayerRank = 112,     //玩家排名信息
        Msg_RankData = 113,     //排行数据
        Msg_ChallengerInfo = 114,     //挑战者信息
        Msg_WuKuiInfo = 115,     //群英会挑战排行信息
        /// <summary>
        /// The GW/WG prefixes mark the two directions of one exchange. This value and the next
        /// carry the same description, so each direction has its own code and a handler can tell
        /// which way the prompt is travelling.
        /// </summary>
        GWCommonPrompt = 116,     //全服飘条提示
        WGCommonPrompt = 117,     //全服飘条提示
        /// <summary>
        /// This is the result for the prompt pair above. It takes the next value in the run, so the
        /// pair and its result stay in sequence.
        /// </summary>
        GCCommonPromptRet = 118,     //飘条处理结果

        Msg_PlayerData = 119,     //玩家数据
        Msg_GmMailInfo = 120,     //gm的游戏通知以系统邮件发送
        Msg_StandData = 121,     //排行榜点赞等信息
        Msg_GMARewardInfo = 122,     //领取GM的奖励通知
        Msg_GMActivityInfo = 123,     //GM活动
        Msg_GMSubActivity = 124,     //GM活动子活动
        Msg_GangFightInfo = 125,     //帮派战信息
        Msg_GangFightEndRewardInfo = 126,     //帮派战结束奖励
        Msg_GMGoodsList = 127,     //元宝商品列表
        Msg_TeamPublishInfo = 128,     //组队招募信息

        Msg_CurActInfo = 129,               //当前活动信息

        /// <summary>
        /// The robot entries use the same 101-150 server block as the data structures around them,
        /// even though their prefixes mark them as client/server messages.
        /// </summary>
        GCRobotStateChange              = 130,          //机器人状态变化

        CGRobotAsk                      = 131,          //机器人版本检查

        Msg_MatchBetInfo = 132,     //比赛下注信息
        Msg_BetInfo = 133,     //下注信息

        Msg_GangDailyFightInfo = 134,     //帮派战图片信息

        Msg_PreFightInfo = 135,     //分配战力系数信息

        /// <summary>
        /// This code sits in the server block and is announced between servers, not sent to
        /// clients.
        /// </summary>
        GWGameSeverFullOpen             = 136,          //游戏服务器开启状态通知
        Msg_RedpacketOneInfo = 137,     //红包基本信息
        Msg_RedpacketInfo = 138,     //红包具体信息
        Msg_ManorInfo = 139,     //庄园基本信息
        Msg_ManorFlag = 140,     //庄园旗帜信息
        Msg_ManorScore = 141,     //庄园积分信息
        Msg_TimeLimitActivity = 142,     //疯狂活动
        Msg_BagItems = 143,     //礼包物品
        Msg_ActivityInfo = 144,     //活动精彩信息
        Msg_SubActivity = 145,     //活动精彩子活动
        Msg_LimitGood = 146,     //限购商品信息
        Msg_SevenActInfo = 147,     //限时活动
        /// <summary>
        /// This is a synchronisation structure between services. It sits in the low block with the
        /// other shared structures, not in a feature range.
        /// </summary>
        Msg_DBParam = 148,  //DBParam同步消息
        /// <summary>
        /// This is the game server's connection registration to the gate. It pairs with
        /// SSConnectRegist at 101, which is the registration for GameServer connections.
        /// </summary>
        S2GateConnectRegist             = 149,          //游戏服到Gate的连接

        /// <summary>
        /// This is the last value used in the 101-150 block. An addition to the block would take
        /// 151 onward, and it must stay clear of 501, where mail begins.
        /// </summary>
        Msg_PlayerInfo                  = 150,          //玩家信息数据

        /// <summary>
        /// The login block starts at 601 but is declared above the mail block at 501. Declaration
        /// order does not matter to the compiler, so find entries by value, not by position in the
        /// file. Enum.GetValues returns members sorted by value, not in source order.
        /// </summary>
        CLLogin                         = 601,          //客户端请求登陆 C->L //CL17

        CLActiveGame                    = 602,          //激活游戏 C->L

        /// <summary>
        /// The C and L letters give the direction, client to login server or login server to
        /// client. Each request in this block is followed by its Ret code one value higher.
        /// </summary>
        LCLoginRet                      = 603,          //客户端请求登陆返回 L -> C

        LCRoleInfoRet                   = 604,          //返回角色列表 L -> C

        CLCreateRole                    = 605,          //创建角色 C->L

        LCCreateRoleRet                 = 606,          //创建角色返回 L->C
        CLDeleteRole                    = 607,          //删除角色 C->L

        LCDeleteRoleRet                 = 608,          //删除角色返回 L - >C
        CLRecoverRole                   = 609,          //恢复角色 C->L

        LCRecoverRoleRet                = 610,          //恢复角色返回 L->C
        CLBeginGame                     = 611,          //开始游戏 C->L

        LCBeginGameRet                  = 612,          //开始游戏返回 L ->C
        /// <summary>
        /// This code and 616 are pushed by the login server without a matching request, so nothing
        /// waits on them as replies.
        /// </summary>
        LCLoginQueueIndex               = 613,          //登陆排队排名

        CLCancelWaitLogin               = 614,          //取消等待登陆 C->L

        LCCancelWaitLoginRet            = 615,          //取消等待登陆返回 L->C

        LCPushWaitLoginNumRet           = 616,          //推送排队人数 L->C

        /// <summary>
        /// This is the last login code. Values 618 and above are free within this range.
        /// </summary>
        LCErrorMessage                  = 617,          //信息

        //------------------------邮件系统----------------------------
        Msg_MailInfo                    = 501,          //邮件信息

        /// <summary>
        /// The "Excute" spelling is used as it stands by every entry for this mail kind, including
        /// GMSendExcuteMail and GMTakeExcuteMail.
        /// </summary>
        Msg_ExcuteMailInfo              = 502,          //剧情邮件信息

        Msg_MailAttachments             = 503,          //邮件附件信息


        /// <summary>
        /// The CG codes in this block come from the client to the game server. The GM codes further
        /// down forward the same operations from the game server to the mail side. For example, a
        /// read is CGReadMail at 506 from the client, then GMReadMail at 516 onward.
        /// </summary>
        CGSendPrivateMail               = 504,          //发送私人邮件

        CGGetListMails                  = 505,          //游戏服获取邮件列表

        CGReadMail                      = 506,          //阅读邮件

        CGDeleteMail                    = 507,          //删除邮件

        CGDeleteAllMail                 = 508,          //删除所有邮件

        CGTakeAttachment                = 509,          //领取单个邮件附件

        CGTakeAllAttachment             = 510,          //领取所有邮件附件

        GMSendPrivateMail               = 511,          //GM服发送私人邮件

        GCSendMailRet                   = 512,          //GM服回复发送邮件

        GMGetListMails                  = 513,          //GM服获取邮件列表

        /// <summary>
        /// This shares its description with GMGetListMails at 513, but it is the reply code.
        /// GCGetMailsRet carries the list back.
        /// </summary>
        GCGetMailsRet                   = 514,          //GM服获取邮件列表

        GCNotifyNewMail                 = 515,          //GM服通知游戏服新邮件



        GMReadMail                      = 516,          //GM服读取邮件

        GMDeleteMail                    = 517,          //GM服删除邮件

        GMDeleteAllMail                 = 518,          //删除全部邮件



        GMTakeAttachment                = 519,          //GM服领取附件

        GMTakeAllAttachment             = 520,          //GM服领取全部附件

        /// <summary>
        /// This single-attachment result pairs with GMTakeAttachment at 519. The batch result at
        /// 522 pairs with GMTakeAllAttachment at 520.
        /// </summary>
        GCTakeAttachmentsResult         = 521,          //通知游戏服附件领取结果


        GCBatchTakeAttachmentsResult    = 522,          //通知游戏服批量附件领取结果

        GMChangeMailStatus              = 523,          //GM服修改邮件状态



        Msg_SystemMail                  = 524,          //系统邮件信息的结构
        /// <summary>
        /// Three codes send system mail, split by who receives it. This one targets given roles,
        /// WMSendSystemMail at 526 is world-wide to every game server, and GMSendGroupMail at 527
        /// targets a batch of roles.
        /// </summary>
        GMSendSystemMail                = 525,          //GM通知玩家发送系统邮件（指定角色）
        WMSendSystemMail                = 526,          //GM开启的世界服向所有游戏服下发系统邮件（全服）
        GMSendGroupMail                 = 527,          //GM通知玩家发送系统邮件（批量角色）

        GMSendExcuteMail                = 528,          //GM服发送剧情邮件

        GMTakeExcuteMail                = 529,          //游戏服通知GM服领取剧情邮件

        GMDeleteExcuteMail              = 530,          //游戏服通知删除剧情邮件





        /// <summary>
        /// The MC/MG prefixes mark replies and notifications coming back from the mail side,
        /// separate from the GC replies above. For example, MCSendMailRet at 536 and GCSendMailRet
        /// at 512 both report on a send.
        /// </summary>
        MCRespMails                     = 531,          //邮件服响应邮件列表

        MCMailUpdate                    = 532,          //同步邮件信息到游戏服



        MGTakeAttachment                = 533,          //游戏服通知GM服领取邮件附件

        MGRespExcuteMailList            = 534,          //GM服响应剧情邮件列表

        MCNewMailNotify                 = 535,          //邮件服通知游戏服新邮件


       MCSendMailRet                    = 536,          //邮件服回复发送邮件



        /// <summary>
        /// This code and 538 run a request/result cycle for client packets that need to go out in
        /// bulk. The GM side posts the packets, and the other side fetches the result.
        /// </summary>
        GMSyncPostInnerPacket           = 537,          //GM服向通知GameServer处理需要批量发送的clientpacket

        MGSyncGetInnerPacket            = 538,          //通知GM服获取批量发送的ClientPacket结果


        /// <summary>
        /// Arena codes occupy 1601-1644. A request is usually followed by its reply at the next
        /// value. For example, CGArenaSignUp is 1605 and GCArenaSignUpRet is 1606.
        /// </summary>
        CGCreatePKCopyScene             = 1601,         //请求创建竞技场副本场景 C->S

        GCCreatePKCopySceneRet          = 1602,         //创建竞技场副本返回  S->C

        CGOutLineArena                  = 1603,         //发送请求离线挑战 C->S

        GCOutLineArenaRet               = 1604,         //发送请求离线挑战返回 S->C

        CGArenaSignUp                   = 1605,         //竞技场报名 C->S

        GCArenaSignUpRet                = 1606,         //竞技场报名返回 S->C

        CGOnlineArenaMatch              = 1607,         //请求PVP匹配 C->S

        GCOnlineArenaMatchRet           = 1608,         //请求PVP匹配返回

        /// <summary>
        /// This code has no paired return. The next value, 1610, is an unrelated push of the
        /// remaining challenge count.
        /// </summary>
        CGChallengeGiveUp               = 1609,         //挑战者挑战者超时放弃 C->S

        GCPlayerArenaAmount             = 1610,         //玩家竞技场可挑战的次数 S->C

        CGReqArenaAward                 = 1611,         //玩家请求排名匹配奖励 C->S

        GCRetArenaAward                 = 1612,         //玩家请求排名匹配奖励返回 S->C

        /// <summary>
        /// This code has no Ret of its own. The reward reply travels on GCRetArenaAward at 1612.
        /// </summary>
        CGGetArenaAward                 = 1613,         //是否可以领取排名匹配的奖励 C->S

        CGBuyPKCount                    = 1614,         //玩家购买PK次数 C->S

        GCBuyPKCountRet                 = 1615,         //玩家购买PK次数返回 S->C

        /// <summary>
        /// Giving up matching has no Ret entry, so a sender cannot expect a reply on its own code.
        /// </summary>
        CGPVPMatchGiveUp                = 1616,         //放弃PVP匹配 C->S

        CGAskRobotDetail                = 1617,         //玩家查询机器人详情 C->S

        GCAskRobotDetailRet             = 1618,         //玩家查询机器人详情返回  S->C

        CGCleanUpArenaCD                = 1619,         //玩家清除竞技场的CD C->S

        GCCleanUpArenaCDRet             = 1620,         //玩家清除竞技场的CD返回 S->C

        /// <summary>
        /// The GC prefix marks this as server to client, although the description refers to a
        /// player clicking ready.
        /// </summary>
        GCArenaReadyOK                  = 1621,         //竞技场12，玩家点击准备

        CGRankList                      = 1622,         //请求排名信息数据 C->S

        GCRankListRet                   = 1623,         //请求排名信息数据返回 S->C

        CGReflushRank                   = 1624,         //请求刷新排名数据   C->S

        /// <summary>
        /// This reply uses the same name stem as its request at 1624 but without a Ret suffix. The
        /// two are told apart only by the CG/GC prefix and their values.
        /// </summary>
        GCReflushRank                   = 1625,         //请求刷新排名数据返回到指定等级区间的玩家 S->C

        GCWukuiNotice                   = 1626,         //通知当前是否为群英会活动期限   S->C

        CGWuKuiFinalInit                = 1627,         //群英会决赛信息  C->S

        /// <summary>
        /// This uses the same name as 1627 except for the prefix. Code that looks up handlers by
        /// name has to include the prefix.
        /// </summary>
        GCWuKuiFinalInit                = 1628,         //群英会决赛信息返回 S->C

        CGGetWuKuiInfo                  = 1629,         //获取群英会挑战排行信息  C->S

        GCGetWuKuiInfo                  = 1630,         //获取群英会挑战排行信息返回  S->C

        CGWuKuiRegister                 = 1631,         //群英会报名  C->S

        GCWuKuiRegisterRet              = 1632,         //群英会报名返回  S->C

        CGCreateWuKuiFinalScene         = 1633,         //请求创建群英会8强场景 C->S

        GCCreateWuKuiFinalScene         = 1634,         //创建群英会8强场景     S->C

        GCWuKuiFinalDareResult          = 1635,         //群英会8强对战结果（广播） S->C

        CGWatchBattle                   = 1636,         //观战群英会对战  C->S

        GCWatchBattle                   = 1637,         //观战群英会对战  S->C

        CGWuKuiBet                      = 1638,         //群英会下注  C->S //CL17

        GCWuKuiBet                      = 1639,         //群英会下注  S->C

        /// <summary>
        /// This code has no request of its own. It notifies matched players.
        /// </summary>
        GCArenaReport                   = 1640,         //通知匹配到的玩家数据高房间中

        CGStandList                     = 1641,         //排行榜点赞列表  C->S

        GCStandListRet                  = 1642,         //排行榜点赞列表返回  S->C

        CGStandLike                     = 1643,         //排行榜点赞  C->S

        GCStandLikeRet                  = 1644,         //排行榜点赞返回  S->C

        //------------------------观察玩家面板---------------------------

        CGAskPlayerBaseInfo             = 1301,         //请求玩家基础信息 C->S

        GCAskPlayerBaseInfoRet          = 1302,         //请求玩家基础信息返回 S->C

        CGAskPlayerList                 = 1303,         //请求玩家列表 C->S

        GCAskPlayerListRet              = 1304,         //请求玩家列表返回 S->C

        GCRefreshPlayerBaseInfo         = 1305,         //刷新玩家基础信息 S->C

        GCOtherPlayerInfoRet            = 1306,         //返回对方人物信息 S->C

        GCUpdatePlayerCurInfo           = 1307,         //角色战斗信息变化通知和同步  S->C

        GCSyncRTCharInfo                = 1308,         //同步角色战斗即时的属性

        CGAskPlayerDetail               = 1309,         //请求玩家属性详情 C->S

        GCAskPlayerDetailRet            = 1310,         //请求玩家属性详情返回 S->C

        GCBaseAttrUpdate                = 1311,         //通知角色属性变化

        /// <summary>
        /// This is a combined form of the other-player reply at 1306. Both stay defined, so a
        /// receiver may see either code.
        /// </summary>
        GCOtherPlayerInfoTotalRet       = 1312,         //返回对方玩家信息(3代礼包这样合并)

        GCCombatPowerRet                = 1313,         //战力数据变化通知

        GCOtherPlayerGemInfo            = 1314,         //返回其他玩家宝石信息

        GCGainExpTips                   = 1315,         //增加经验飘条

        //-----------------------------------------------功能模块----------------------------------------------

        //------------------战斗---------------

        CGAttack                        = 1201,         //请求普通攻击  C->S

        /// <summary>
        /// Combat codes occupy 1201-1222. This one is pushed by the server without a request.
        /// </summary>
        GCGiveupPursuit                 = 1202,         //放弃追咬 S->C

        CGUpdateSkill                   = 1203,         //升级技能

        GCUpdateSkillRet                = 1204,         //升级技能返回

        CGBreakSkill                    = 1205,         //打断技能

        GCBreakSkill                    = 1206,         //打断技能S->C

        GCAutoSkill                     = 1207,         //自动寻路开战斗寻路点

        CGEquipSkill                    = 1208,         //技能装备

        GCEquipSkillRet                 = 1209,         //技能装备返回

        CGTakeOffSkill                  = 1210,         //技能拆卸

        GCTakeOffSkill                  = 1211,         //技能拆卸返回

        GCTimeCountDown                 = 1212,         //倒数开始、完成

        CGChangeSkill                   = 1213,         //技能替换

        GCChangeSkillRet                = 1214,         //技能替换返回

        /// <summary>
        /// The add and remove codes for a status effect are adjacent, 1215 and 1216, and a receiver
        /// handles both to keep its effect list in step.
        /// </summary>
        GCNewImpact                     = 1215,         //新增状态

        GCDelImpact                     = 1216,         //消失状态

        //注意，这个定义不要使用字符串类
        GCDamageDetail                  = 1217,         //打伤者伤害描述

        GCSkillCDStart                  = 1218,         //开始技能CD

        CGAskMonsterOwner               = 1219,         //请求怪物的归属 C->S

        GCAskMonsterOwnerRet            = 1220,         //请求怪物的归属返回 S->C

        GCPaoPao                        = 1221,         //NPC头顶的冒泡信息

        GCFightCampSync                 = 1222,         //势力等级变化

        //--------------------------------场景绘制相关(可以提供服务器相关的数据结构)
        //可见Postion
        Msg_Pos                         = 1001,         //Pos.cs定义
        //可见Block
        Msg_Block                       = 1002,
        //可见Player
        Msg_Player                      = 1003,      //人物定义
        //可见Truck
        Msg_Truck                       = 1004,      //圈定义
        //角色信息
        Msg_CharInfo                    = 1005,       //角色信息数据
        //玩家人物基础信息
        Msg_HumanBaseInfo = 1006,    //人物角色基础信息
        //机器人信息
        Msg_RobotPlayerInfo             = 1007, //玩家机器人信息
        //其他玩家的简单信息
        Msg_OtherPlayerInfo = 1008,    // 描述玩家其他玩家信息
        //角色基本信息(心跳时候同步)
        Msg_PlayerBaseInfoForTick       = 1009,
        //角色信息数据
        Msg_PlayerBaseInfo              = 1010,
        //角色技能列表
        Msg_PlayerSkillInfo             = 1011,

        //---------------------------- 道具相关的同步消息 ----------------------------
        //道具相关
        Msg_ItemData                    = 1012,
        //装备相关
        Msg_EquipData                   = 1013,
        //宝石相关
        Msg_GemData                     = 1014,
        //镶嵌相关
        Msg_InlayData                   = 1015,
        //已穿戴道具
        Msg_BodyData                    = 1016,
        //提及背包
        Msg_BagData                     = 1017,
        //宝石数据
        Msg_BodyGemData                 = 1018,

        //NPC爆落物品消息体
        Msg_DropItem                    = 1019,

        //游戏物件ID
        Msg_DropIndex                   = 1020,

        //角色副本信息和结算信息
        Msg_CopyInfo                    = 1021,

        //玩家属性信息
        Msg_AttrInfo                    = 1022,
        //任务信息
        Msg_MissionInfo                 = 1023,
        //已完成任务信息
        Msg_CompleteMissionInfo         = 1024,
        //当前揪到目标信息
        Msg_TargetInfo                  = 1025,
        //在线礼包信息
        Msg_OnlineGift                  = 1026,

        //坐骑信息 
        Msg_RideInfo                    = 1027,

        //三门之塔奖励数据
        Msg_SMZTRewardData              = 1028,

        //法宝数据信息
        Msg_FabaoInfo                   = 1029,

        //变身技能信息
        Msg_ChangeSkillInfo             = 1030,

        //商品信息(npc商店)
        Msg_BuyItem                     = 1031,

        //装备强化数据            
        Msg_StrengthData                = 1032,

        //翅膀基本信息           
        Msg_WingInfo                    = 1033,

        //拍售物品信息（正在拍卖的物品信息）
        Msg_PutOnSaleItem               = 1034,

        //玩家发出的拍卖记录信息
        Msg_SaleItemInfo                = 1035,

        //竞拍列表的物品信息
        Msg_AskSaleItemInfo             = 1036,

        //寄售行搜索物品信息
        Msg_SearchSaleItemInfo          = 1037,

        //仓库物品信息
        Msg_StoreItemInfo               = 1038,

        //排行榜物品展示信息
        Msg_RankItemInfo                = 1039,

        //激活码
        CGActiveCode                    = 1040,    //激活码验证 C->S

        /// <summary>
        /// The activation-code request and reply sit inside the 1001-1079 structure block, not in a
        /// feature range. They must not be reused when extending that block.
        /// </summary>
        GCActiveCodeRet                 = 1041,    //激活码验证返回 S->C

        Msg_TreasureData                = 1042,

        /// <summary>
        /// These two codes split the same kind of record by where it is held: worn on the body at
        /// 1043 or kept in the bag at 1044.
        /// </summary>
        Msg_BodyTreasure                = 1043,    //玩家穿戴的寻仙记录

        Msg_BagTreasure                 = 1044,    //放在背包的寻仙记录

        //刷新公会状态通知(本人)
        GCRefeshGangInfo                = 1045,

        //翅膀进阶状态改变通知
        GCRefeshWingInfo                = 1046,

        //称号激活状态改变通知
        GCRefeshTitleShowId             = 1047,

        //队伍信息改变通知
        GCRefeshTeamInfo                = 1048,

        //pk模式改变通知
        GCRefeshPkMode                  = 1049,

        //称号激活信息
        Msg_TitleData                   = 1050,

        //元宝商城道具信息
        Msg_IngotShopItem               = 1051,

        //魅力值改变通知
        GCRefeshCharm                   = 1052,

        //鲜花次数刷新通知
        GCRefeshCharmFlowerCount        = 1053,

        //启蒙历练信息
        Msg_QmlwData                    = 1054,

        //元宝商会商品信息（各个档次商品）
        Msg_GoodsInfo                   = 1055,

        //充值完成通知
        GCRechargeRet                   = 1056,

        /// <summary>
        /// From here to 1070 the structure block also holds request/reply pairs for activities and
        /// guild fights.
        /// </summary>
        CGActivityValidAsk              = 1057,    //询问活动升级礼包

        GCActivityValidAskRet           = 1058,    //询问活动升级礼包返回

        CGLevelUpGangSkill              = 1059,    //提升帮派技能

        GCLevelUpGangSkillRet           = 1060,    //提升帮派技能返回

        /// <summary>
        /// These four structures, 1061-1064, are the payload types carried by the guild-fight
        /// replies at 1065-1068.
        /// </summary>
        Msg_GangFightSumRank            = 1061,    //帮派战排名信息
        Msg_GangFightPrize              = 1062,    //帮派战奖励信息
        Msg_GangFightMvp                = 1063,    //帮派战MVP信息
        Msg_GangFightCurSelf            = 1064,    //帮派战结算数据

        GCGangFightSumRankRet           = 1065,    //帮派战排名返回

        GCGangFightSumSelfRet           = 1066,    //帮派战结算自己的数据返回

        CGGangFightViewSelf             = 1067,    //查看帮派战结算自己的数据

        GCGangFightViewSelfRet          = 1068,    //查看帮派战结算自己的数据返回

        CGGangFightSumAssistant         = 1069,    //助威

        GCGangFightSumAssistantRet      = 1070,    //助威返回

        //筑宝卡牌信息数据
        Msg_CardItem                    = 1071,

        //筑宝卡牌组(翻牌)数据
        Msg_CardGroupItem               = 1072,

        //筑宝商店信息数据
        Msg_CardShopItem                = 1073,

        //魂魄信息
        Msg_SoulInfo                    = 1074,

        //时装信息
        Msg_FashionData                 = 1075,

        /// <summary>
        /// This value and the two after it are map-building structures. GCAddCellBrickDefine at
        /// 1429 sends the structure defined here.
        /// </summary>
        Msg_CellBrickDefine             = 1076,        //单元块定义

        Msg_LogData                     = 1077,       //日志

        Msg_PositionDef                 = 1078,       //方位定义

        /// <summary>
        /// This is the last value used in the 1001-1079 block. The next block starts at 5001.
        /// </summary>
        Msg_NewTcgCardItem			    = 1079,			//新的牌信息（新卡牌系统）            
        //-------------------------------------------存盘---------------------------------------------
        //请求背包
        CGAskBag                        = 5001,

        //请求装备
        CGAskBody                       = 5002,

        //请求宝石
        CGAskGem                        = 5003,

        //请求背包返回
        GCAskBagRet                     = 5004,

        //请求装备返回
        GCAskBodyRet                    = 5005,

        //请求宝石返回
        GCAskGemRet                     = 5006,

        //穿戴的装备局部刷新数据
        GCRefreshWearedList             = 5007,

        //使用道具
        CGUseItem                       = 5008,

        //使用道具返回
        GCUseItemRet                    = 5009,

        //使用道具临时属性加成数据 
        GCUseItemAttrVO                 = 5010,

        //使用道具的cd组cd时间
        GCUseItemCDVO                   = 5011,

        //道具相关的MSG定义
        GCItemMsg                       = 5012,

        //穿装备
        CGDressEquip                    = 5013,

        //物品交换
        GCExchangeItem                  = 5014,

        //脱掉装备
        CGTakeOffEquip                  = 5015,

        //物品到格子
        GCMoveItem                      = 5016,

        //扩充背包
        CGExpandBag                     = 5017,

        //扩充背包返回
        GCExpandBagRet                  = 5018,

        //物品掉落(物品随机出现的动画)  S->C
        GCItemDrop                      = 5019,

        //玩家捡取物品  C->S
        CGDropPickUp                    = 5020,

        //玩家捡取物品返回 S->C
        GCDropPickUpRet                 = 5021,

        //装备合成
        CGEquipSynthesis                = 5022,

        //装备合成返回
        GCEquipSynthesisRet             = 5023,

        //宝石镶崁
        CGGemInlay                      = 5024,

        //宝石镶崁返回
        GCGemInlayRet                   = 5025,

        //宝石摘除
        CGGemRemove                     = 5026,

        //宝石摘除返回
        GCGemRemoveRet                  = 5027,

        //宝石推荐镶崁
        CGGemRecommendInlay             = 5028,

        //宝石推荐镶崁返回
        GCGemRecommendInlayRet          = 5029,

        //宝石升级
        CGGemLevelUp                    = 5030,

        //宝石升级返回
        GCGemLevelUpRet                 = 5031,

        //------------------------------交易--------------------------------
        CGSaleItem                      = 5032,    //NPC系统出售物品       C->S

        /// <summary>
        /// Trading codes take part of the 5001-5130 range. CG/GC pairs go between client and game
        /// server, and GW/WG pairs between the game server and the world server.
        /// </summary>
        GCSaleItemRet                   = 5033,    //NPC系统出售物品返回   S->C

        CGBuyItem                       = 5034,    //玩家购买物品          C->S

        GCRetBuyItem                    = 5035,    //玩家购买物品返回      S->C

        CGBuySaleItem                   = 5036,    //购买拍卖行的物品      C->S

        GCRetBuySaleItem                = 5037,    //购买拍卖行的物品返回  S->C  

        CGAskShopItem                   = 5038,    //请求商城物品          C->S

        GCRetShopItem                   = 5039,    //请求商城物品返回      S->C

        GCRetBuySaleItemShop            = 5040,    //通信GW服购买拍卖行返回的NPC商店数据

        CGPutOnSale                     = 5041,    //上架物品              C->S

        GCPutOnSaleRet                  = 5042,    //上架物品返回          S->C

        /// <summary>
        /// The auction operations are chained. For example, a client listing goes CGPutOnSale at
        /// 5041 to GWPutOnSale at 5043, then WGPutOnSaleRet at 5044 comes back, and GCPutOnSaleRet
        /// at 5042 closes the request. The client reply depends on the world reply arriving first.
        /// </summary>
        GWPutOnSale                     = 5043,    //GW上架               GW->W

        WGPutOnSaleRet                  = 5044,    //GW上架返回            W->GW

        CGPutOffSale                    = 5045,    //下架物品              C->S

        GCPutOffSaleRet                 = 5046,    //下架物品返回          S->C

        GWPutOffSale                    = 5047,    //GW下架               GW->W

        WGPutOffSaleRet                 = 5048,    //GW下架返回            W->GW

        CGPutOnSaleList                 = 5049,    //寄售列表              C->S

        GCPutOnSaleListRet              = 5050,    //寄售列表返回          S->C

        GWPutOnSaleList                 = 5051,    //GW寄售列表           GW->W

        WGPutOnSaleListRet              = 5052,    //GW寄售列表返回        W->GW

        CGBuyAuctionItem                = 5053,    //请求竞拍              C->S

        GCBuyAuctionItemRet             = 5054,    //请求竞拍返回          S->C

        GWBuyAuctionItem                = 5055,    //GW竞拍               GW->W

        WGBuyAuctionItemRet             = 5056,    //GW竞拍返回            W->GW

        /// <summary>
        /// A successful bid has a second round trip, 5057 and 5058, after the bid itself at 5055
        /// and 5056. A bid is only final once the confirm pair completes.
        /// </summary>
        GWBuyAuctionItemConfirm         = 5057,    //GW竞拍成功           GW->W

        WGBuyAuctionItemConfirmRet      = 5058,    //GW竞拍成功返回        W->GW

        CGAskAuctionSaleList            = 5059,    //请求竞拍列表          C->S

        GCAskAuctionSaleListRet         = 5060,    //请求竞拍列表返回      S->C

        GWAskAuctionSaleList            = 5061,    //GW请求竞拍列表       GW->W

        WGAskAuctionSaleListRet         = 5062,    //GW请求竞拍列表返回    W->GW

        CGSearchAuctionList             = 5063,    //搜索物品              C->S

        GCSearchAuctionListRet          = 5064,    //搜索物品返回          S->C

        GWSearchAuctionList             = 5065,    //GW搜索物品           GW->W

        WGSearchAuctionListRet          = 5066,    //GW搜索物品返回        W->GW

        //------------------------------强化--------------------------------
        CGEquipDisassemble              = 5067,    //物品分解

        /// <summary>
        /// This reply has no Ret suffix. It is the reply to 5067 only because of its GC prefix and
        /// its position next to the request.
        /// </summary>
        GCEquipDisassemble              = 5068,    //物品分解返回

        CGComposeItem                   = 5069,    //碎片合成物品  C->S

        GCComposeItemRet                = 5070,    //碎片合成返回  S->C

        CGAskEquipStrength              = 5071,    //请求装备强化  C->S

        GCAskEquipStrengthRet           = 5072,    //请求装备强化返回

        CGEquipStrength                 = 5073,    //强化装备  C->S

        GCEquipStrengthRet              = 5074,    //强化装备返回

        CGEquipStar                     = 5075,    //升星装备  C->S

        GCEquipStarRet                  = 5076,    //升星装备返回  S->C

        CGEquipInherit                  = 5077,    //转移装备

        GCEquipInheritRet               = 5078,    //转移装备返回

        CGEquipResolve                  = 5079,    //分解装备

        GCEquipResolveRet               = 5080,    //分解装备返回

        CGEquipAuthen                   = 5081,    //鉴定装备

        GCEquipAuthenRet                = 5082,    //鉴定装备返回

        CGEquipWash                     = 5083,    //装备洗炼  C->S

        GCEquipWashRet                  = 5084,    //装备洗炼返回

        CGEquipWashSave                 = 5085,    //装备洗炼保存属性  C->S

        GCEquipWashSaveRet              = 5086,    //装备洗炼保存属性返回

        //仓库
        CGAskStoreData                  = 5087,    //请求仓库数据

        GCAskStoreDataRet               = 5088,    //请求仓库数据返回

        CGMoveToStore                   = 5089,    //转移到仓库

        GCMoveToStoreRet                = 5090,    //转移到仓库返回

        CGMoveToBag                     = 5091,    //移动到背包

        GCMoveToBagRet                  = 5092,    //移动到做背包返回

        CGExpandStore                   = 5093,    //扩充仓库

        GCExpandStoreRet                = 5094,    //扩充仓库返回

        //-------------------------------寻宝---------------------------------

        CGOpenFuncAward                 = 5095,

        /// <summary>
        /// This pair has no descriptions, but it follows the usual request-then-Ret numbering.
        /// </summary>
        GCOpenFuncAwardRet              = 5096,

        CGAskBagTreasure                = 5097,    //请求背包寻仙物品

        GCAskBagTreasureRet             = 5098,    //请求背包寻仙物品返回

        CGAskBodyTreasure               = 5099,    //请求身上寻仙物品

        GCAskBodyTreasureRet            = 5100,    //请求身上寻仙物品返回

        CGEquipTreasure                 = 5101,    //装备寻仙物品

        /// <summary>
        /// This is a broadcast, not a reply to the sender. Its request at 5101 has no Ret code, and
        /// the same holds for the take-off pair at 5103 and 5104.
        /// </summary>
        GCEquipTreasure                 = 5102,    //装备寻仙物品广播

        CGTakeOffTreasure               = 5103,    //脱下寻仙物品

        GCTakeOffTreasure               = 5104,    //脱下寻仙物品广播

        CGLockTreasure                  = 5105,    //寻仙物品加锁解锁

        GCLockTreasureRet               = 5106,    //寻仙物品加锁解锁返回

        CGLevelUpTreasure               = 5107,    //升级寻仙物品

        GCLevelUpTreasureRet            = 5108,    //升级寻仙物品返回

        CGOnKeyLevelUpTreasure          = 5109,    //一键升级寻仙物品

        GCOnKeyLevelUpTreasureRet       = 5110,    //一键升级寻仙物品返回

        CGDecomposTreasure              = 5111,    //分解寻仙物品

        GCDecomposTreasureRet           = 5112,    //分解寻仙物品返回

        CGExchangeTreasure              = 5113,    //寻仙物品优化特技属性

        GCExchangeTreasureRet           = 5114,    //寻仙物品优化特技属性返回

        CGAskXunXianPos                 = 5115,    //请求寻仙物品特技属性当前值

        GCAskXunXianPosRet              = 5116,    //请求寻仙物品特技属性当前值返回

        CGAskXunXian                    = 5117,    //请求寻仙

        GCAskXunXianRet                 = 5118,    //请求寻仙返回

        CGAskOneKeyXunXian              = 5119,    //请求一键寻仙

        GCAskOneKeyXunXianRet           = 5120,    //请求一键寻仙返回

        CGAskAdvanceXunXian             = 5121,    //请求高级寻仙

        GCAskAdvanceXunXianRet          = 5122,    //请求高级寻仙返回

        CGBuyIngotShopItem              = 5123,    //购买元宝商城道具

        GCBuyIngotShopItemRet           = 5124,    //购买元宝商城道具返回

        CGAskIngotShopItem              = 5125,    //请求元宝商会道具信息

        GCAskIngotShopItemRet           = 5126,    //请求元宝商会道具信息返回

        CGChangeRoleName                = 5127,    //改名字

        GCChangeRoleNameRet             = 5128,    //改名字返回

        CGAskRmbBagBuyState             = 5129,    //请求冲过的栏位

        /// <summary>
        /// This is the last value used in the 5001-5130 range.
        /// </summary>
        GCAskRmbBagBuyStateRet          = 5130,    //请求冲过的栏位返回

        //-------------------------------------------GameServer------------------------------------

        //玩家位置同步
        CGSyncPosition                  = 2001,    //C->S

        //玩家位置同步返回
        GCSyncPositionRet               = 2002,    //S->C

        /// <summary>
        /// Game server codes occupy 2001-2067. This push carries truck movement for the guild fight
        /// and reuses the position-sync reply family.
        /// </summary>
        GCSyncGangTruckPositionRet      = 2003,    //广播帮派战保护卡车移动 S->C

        CGLogout                        = 2004,    //注销  C->S

        /// <summary>
        /// This code and GCLogoutSuccess at 2026 both end a session from the server side. Only this
        /// one is described as forced.
        /// </summary>
        GCForceLogout                   = 2005,    //角色死亡被强制注销(准备取消) S->C

        CGCreateCopyScene               = 2006,    //创建副本场景 C->S

        GCCreateCopySceneRet            = 2007,    //创建副本场景返回 S->C

        GCFinishCopyScene               = 2008,    //请求副本完成 S->C

        CGCopyFlop                      = 2009,    //副本领取翻牌奖励 C->S

        GCCopyFlop                      = 2010,    //副本领取翻牌奖励返回 S->C

        CGGetCopyList                   = 2011,    //请求副本列表 C->S

        /// <summary>
        /// The direction note here reads C-&gt;S, but the GC prefix and the pairing with 2011 make
        /// this the server's reply.
        /// </summary>
        GCGetCopyListRet                = 2012,    //请求副本列表 C-> S

        CGCopyTimeOut                   = 2013,    //请求副本超时 C->S

        CGCopyExit                      = 2014,    //离开副本  C->S

        /// <summary>
        /// This reply uses a CG prefix although its description marks it as server to client. A
        /// handler is chosen by this value, not by the prefix.
        /// </summary>
        CGCopyExitRet                   = 2015,    //离开副本返回 S->C

        GCSyncCopyBaseData              = 2016,    //公共副本基础信息(时间等) S->C

        CGVipBuySingleTimes             = 2017,    //vip购买单人副本次数 C->S

        GCVipBuySingleTimesRet          = 2018,    //vip购买单人副本次数返回 S->C

        CGBrushMonsterAfterDialog       = 2019,    //对话后恢复副本进程或者进入下一阶段

        GCOneTriggerActive              = 2020,    //副本3星协助格激活信息

        CGResurgence                    = 2021,    //原地复活  C->S

        GCResurgenceRet                 = 2022,    //原地复活返回 S->C

        GCNoticeMsg                     = 2023,    //地图公告信息 (包括拾取物品和帮派掷骰子)

        CGSetPlayerHosted               = 2024,    //设置玩家是否托管 C->S

        GCChangeServerScene             = 2025,    //服务器场景发生切换

        GCLogoutSuccess                 = 2026,    //注销成功  S->C

        CGAskKillMonsterNum             = 2027,    //请求副本个人杀怪数,评价信息 C->S

        GCAskKillMonsterNumRet          = 2028,    //请求副本个人杀怪数,评价信息返回 S->C

        CGBreakMusic                    = 2029,    //中断播放音乐

        CGAskEnterPVPScene              = 2030,    //请求进入PVP场景  C->S

        GCAskEnterPVPSceneRet           = 2031,    //请求进入PVP场景返回  S->C

        CGAskSelfQmlwNum                = 2032,    //请求个人启蒙历练信息  C->S

        GCAskSelfQmlwNumRet             = 2033,    //请求个人启蒙历练信息返回  S->C

        GCRefreshQmlwRankData           = 2034,    //刷新启蒙历练排行榜数据  S->C

        GCNoticeQmlwStart               = 2035,    //启蒙历练开始

        CGComeIntoBuff                  = 2036,    //进入buff区域  C->S

        CGCollectTreasure               = 2037,    //采集矿石  C->S

        GCCollectTreasureRet            = 2038,    //采集矿石返回  S->C

        CGRecoverRedAndBlue             = 2039,    //精力增加  C->S

        CGAskGoodsList                  = 2040,    //请求元宝商会商品信息  C->S 

        GCRetGoodsList                  = 2041,    //请求元宝商会商品信息返回  S->C

        CGRechargeOver                  = 2042,    //充值完成通知  C->S

        CGAskMyIngot                    = 2043,    //请求自己的余额  C->S

        GCRetMyIngot                    = 2044,    //请求自己的余额返回  S->C  

        CGGoodsCanBuy                   = 2045,    //某档元宝商会商品可购买  C->S

        GCGoodsCanBuyRet                = 2046,    //某档元宝商会商品可购买返回  S->C

        CGAskExpLimit                   = 2047,    //请求系统分配的经验值  C->S

        GCAskExpLimitRet                = 2048,    //请求系统分配的经验值返回 S->C

        /// <summary>
        /// This is a structure code placed in the game server range. The codes at 2050-2053 use it
        /// as their payload.
        /// </summary>
        Msg_LivenessInfo                = 2049,    //活跃度信息

        CGAskLivenessInfo               = 2050,    //请求活跃度信息 C->S

        GCRetLivenessInfo               = 2051,    //请求活跃度信息返回 S->C

        CGAskLivenessReward             = 2052,    //请求领取活跃度奖励  C->S

        GCRetLivenessReward             = 2053,    //请求领取活跃度奖励返回  S->C

        /// <summary>
        /// This is the structure behind the requests and replies at 2055 and 2056.
        /// </summary>
        Msg_DailyFightInfo              = 2054,    //帮派QQ军团每日战信息

        CGAskDailyFightInfo             = 2055,    //请求QQ军团每日战信息 C -> S

        GCRetDailyFightInfo             = 2056,    //请求QQ军团每日战信息 S -> C

        CGAskExchangeItem               = 2057,    //兑换道具请求  C->S

        GCRetExchangeItem               = 2058,    //兑换道具请求返回  S->C

        CGAskDragonMission              = 2059,    //请求打开屠龙任务界面 C->S

        GCRetDragonMission              = 2060,    //请求打开屠龙任务界面返回 S->C

        CGAskSweepCopy                  = 2061,    //扫荡副本  C->S

        GCAskSweepCopyRet               = 2062,    //扫荡副本返回  S->C

        CGAskNpcDoTalk                  = 2063,    //请求NPC进行对话

        GCRetNpcDoTalk                  = 2064,    //请求NPC进行对话返回

        CGAskNpcMenu                    = 2065,    //请求NPC菜单

        CGIsChatGm                      = 2066,    //问是否是CHat.gm命令

        GCIsChatGmRet                   = 2067,    //是Chat.gm命令的返回
        //-----------------------------------------------任务系统-------------------

        //传送地图
        CGMissionTransfer               = 1501,
        //请求任务列表
        CGMissionList                   = 1502,
        //任务列表返回
        GCMissionListRet                = 1503,
        //任务状态修改
        CGMissionUpdate                 = 1504,
        //任务状态返回
        GCMissionUpdateRet              = 1505,
        //立即完成任务
        CGMissionQuickGo                = 1506,
        //立即完成任务返回
        GCMissionQuickRet               = 1507,
        //播放剧情动画  
        GCStoryStart                    = 1508,
        //停止播放剧情动画 
        CGStoryStop                     = 1509,
        //请求每日任务列表
        CGDailyMissionList              = 1510,
        //发送每日任务列表
        GCDailyMissionListRet           = 1511,
        //刷新全部任务签
        CGDailyRefreshAllTask           = 1512,
        //刷新相应品质任务
        CGDailyRefreshMissionQuality    = 1513,
        //刷新相应品质任务返回
        GCDailyRefreshMissionQualityRet = 1514,
        //领取全部奖励
        CGDailyReceiveAllReward         = 1515,
        //领取全部奖励返回
        GCDailyReceiveAllRewardRet      = 1516,
        //立即完成任务
        CGDailyMissionFinishImmediately = 1517,
        //立即完成返回
        GCDailyMissionFinishImmediatelyRet = 1518,
        //打开活跃度宝箱
        CGOpenActivityBox               = 1519,
        /// <summary>
        /// This code has no comment line of its own, but it falls among the online-gift codes, just
        /// before the CG/GC pair at 1521 and 1522.
        /// </summary>
        GCOnlineGift                    = 1520,
        //Registplayer领取在线礼包
        CGGetOnlineGift                 = 1521,
        //Registplayer领取在线礼包返回 
        GCGetOnlineGift                 = 1522,
        //剧情反馈
        CGJuQingDone                    = 1523,
        //剧情反馈
        CGJDQXInvate                    = 1524,
        //剧情反馈
        GCJDQXInvateRet                 = 1525,
        //剧情反馈
        GCJDQXInvate                    = 1526,
        //剧情反馈
        CGJDQXReplyInvate               = 1527,
        //剧情答案
        GCJDQXAcceptRet                 = 1528,
        //剧情答案
        GCJDQXBeginPlayMusicRet         = 1529,
        //剧情答案
        GCJDQXEndPlayMusicRet           = 1530,
        //剧情对话
        CGJDQXPersonalChat              = 1531,
        //剧情广播
        GCJDQXPersonalChat              = 1532,
        //剧情进入副本
        CGJDQXEnterCopy                 = 1533,
        //剧情进入副本返回
        GCJDQXEnterCopyRet              = 1534,
        //剧情进入副本
        CGChaoDuEnterCopy               = 1535,
        //剧情进入副本返回
        GCChaoDuEnterCopyRet            = 1536,
        //超度玩家是否使用道具返回
        GCChaoDuUseItemRet              = 1537,
        //超度过期
        GCChaoMissionOutOfDate          = 1538,
        //请求超度任务ID
        CGAskGangCircleMissionId        = 1539,
        //返回帮派圈任务ID
        GCAskGangCircleMissionIdRet     = 1540,
        //周常任务信息
        CGWeeklyMissionInfo             = 1541,
        //周常任务信息返回
        GCWeeklyMissionInfoRet          = 1542,
        //周常任务刷新
        CGWeeklyMissionRefresh          = 1543,
        //周常任务刷新返回
        GCWeeklyMissionRefreshRet       = 1544,
        //立即完成周常任务
        CGWeeklyMissionFinishImmediately    = 1545,
        //立即完成周常任务返回
        GCWeeklyMissionFinishImmediatelyRet = 1546,


        //-------------------------------技能消息-------------------------
        GCSkillStart                    = 3001,         //技能开始  S->C

        /// <summary>
        /// Skill and feature codes run from 3001 to 3219, the largest range in the file. Many of
        /// them are server pushes that have no request.
        /// </summary>
        GCMotionEmpty                   = 3002,         //玩家的动作结束了 S->C

        /// <summary>
        /// This code has no description. It is a server-to-client status change going by its GC
        /// prefix.
        /// </summary>
        GCStatusChanged                 = 3003,

        GCSpeedDetail                   = 3004,         //速度详情 S->C

        CGClearCoolTime                 = 3005,         //发送清除主角技能CD的消息 C->S

        GCClearCoolTimeRet              = 3006,         //发送清除主角技能CD消息后的返回 S->C

        GCCopyBattleInfoRet             = 3007,         //发送副本结算数据 S->C

        CGActiveRide                    = 3008,         //请求激活坐骑

        GCActiveRideRet                 = 3009,         //请求激活返回 激活成功或者失败 S->C

        /// <summary>
        /// A broadcast goes to other players and a Ret goes to the requester, so one activation can
        /// produce both 3009 and 3010.
        /// </summary>
        GCBroadcastRide                 = 3010,         //广播激活坐骑成功
        GCDeleteRideRet                 = 3011,         //删除坐骑 S->C

        CGSetRideDef                    = 3012,         //请求设置坐骑      C->S

        GCSetRideDefRet                 = 3013,         //设置坐骑返回      S->C

        CGRideLevelUp                   = 3014,         //请求坐骑丹        C->S

        GCRideLevelUpRet                = 3015,         //坐骑丹返回        S->C

        CGAskRideData                   = 3016,         //请求坐骑数据      C->S

        GCRetRideData                   = 3017,         //请求坐骑数据返回  S->C

        CGGetSMZTCleanOutReward         = 3018,         //请求领取3Z扫荡奖励

        GCGetSMZTCleanOutRewardtRet     = 3019,         //请求领取3Z扫荡奖励返回

        // 魂魄
        CGAddFirstSoul                  = 3020,         //直接激活第一条魂魄信息

        /// <summary>
        /// Activating the first soul needs no separate request ahead of it. This reply answers
        /// 3020.
        /// </summary>
        GCAddFirstSoulRet               = 3021,

        CGAskActiveSoul                 = 3022,         //请求激活魂魄 

        GCRetActiveSoul                 = 3023,         //激活魂魄返回

        GCBroadcastActiveSoul           = 3024,         //广播激活魂魄

        CGAskSoulData                   = 3025,         //请求魂魄数据

        GCRetSoulData                   = 3026,         //请求魂魄数据返回

        CGAskSoulRank                   = 3027,         //魂魄排名

        GCRetSoulRank                   = 3028,         //魂魄排名返回

        CGSoulUpgradeSkill              = 3029,         //魂魄技能升级

        GCRetSoulUpgradeSkill           = 3030,         //魂魄技能升级返回

        CGAskActiveDefencePos           = 3031,         //请求一个防御位

        GCRetSoulDefencePos             = 3032,         //解锁防御位返回

        CGAskChangeSoulPos              = 3033,         //请求变更魂魄防御位

        /// <summary>
        /// The attribute-point flow has a check step and a commit step, 3034/3035 and then
        /// 3036/3037. A client is expected to send the check before the commit.
        /// </summary>
        CGAskSoulCheckUpgradeAttr       = 3034,         //请求魂魄属性加点

        GCRetSoulCheckUpgradeAttr       = 3035,         //魂魄属性加点返回

        CGSoulUpgradeAttr               = 3036,         //请求魂魄属性加点

        GCRetSoulUpgradeAttr            = 3037,         //魂魄属性加点返回

        /// <summary>
        /// This is a general-purpose code. Its receiver has to tell the payload kinds apart from
        /// inside the message.
        /// </summary>
        GCCommonData                    = 3038,         //公用消息

        GCSetSoulAttr                   = 3039,         //魂魄属性加点

        CGSoulUseExpItem                = 3040,         //魂魄使用经验道具

        GCSoulUseExpItemRet             = 3041,         //魂魄使用经验道具返回

        /// <summary>
        /// This sits in the soul run but belongs to the magic-item codes that start at 3043.
        /// </summary>
        GCActiveFabaoRet                = 3042,

        //法宝
        CGGetFabaoInfo                  = 3043,         //请求我的法宝信息

        GCGetFabaoInfoRet               = 3044,         //请求法宝信息返回

        CGFabaoLevelUpOrEvolution       = 3045,         //请求法宝升级,升阶

        GCFabaoLevelUpOrEvolutionRet    = 3046,         //升级 升阶返回

        CGFabaoShow                     = 3047,         //切换当前法宝

        GCFabaoShowRet                  = 3048,         //切换当前法宝返回

        GCBroadcastFabao                = 3049,         //广播当前法宝

        CGActiveOrLevelUpFabaoSkill     = 3050,         //激活或者升级法宝技能

        GCActiveOrLevelUpFabaoSkillRet  = 3051,         //激活或者升级法宝技能返回

        CGSetShowWingId                 = 3052,         //发送当前翅膀ID

        GCBroadcastWing                 = 3053,         //广播当前翅膀ID  

        GCActiveWingRet                 = 3054,         //激活翅膀成功返回

        CGGetWingInfo                   = 3055,         //请求我的翅膀信息

        GCGetWingInfoRet                = 3056,         //请求我的翅膀信息返回

        GCDeleteWing                    = 3057,         //清除当前翅膀

        CGWingLevelUpOrEvolution        = 3058,         //翅膀进阶升级请求

        GCWingLevelUpOrEvolutionRet     = 3059,         //翅膀进阶 升级返回

        CGGetMoneyMakerInfo             = 3060,         //请求打开摇钱树界面

        GCGetMoneyMakerInfoRet          = 3061,         //请求摇钱树信息返回

        CGMoneyMaker                    = 3062,         //请求摇钱

        GCMoneyMakerRet                 = 3063,         //摇钱返回

        CGRewardMoneyMaker              = 3064,         //请求领取奖励

        GCRewardMoneyMakerRet           = 3065,         //领取奖励返回

        /// <summary>
        /// This is a structure code placed in the feature range, used by the money-maker replies.
        /// </summary>
        Msg_MoneyMakerInfo              = 3066,

        GCBroadcastVipLevel             = 3067,         //广播当前角色vip等级

        CGGetVipRewardInfo              = 3068,         //请求vip奖励按钮显示状态

        GCGetVipRewardInfoRet           = 3069,         //请求vip奖励按钮显示状态返回  

        CGVipLevelReward                = 3070,         //请求领取vip等级奖励

        GCVipLevelRewardRet             = 3071,         //领取vip等级奖励返回

        CGGetSignInfo                   = 3072,         //请求签到福利信息

        GCGetSignInfoRet                = 3073,         //请求签到福利信息返回

        CGAskSign                       = 3074,         //请求签到

        GCAskSignRet                    = 3075,         //请求签到返回

        CGAskSignInReward               = 3076,         //请求领取签到奖励预览信息

        GCAskSignInRewardRet            = 3077,         //请求领取签到奖励预览信息返回

        CGAskVipReward                  = 3078,         //领取vip奖励

        GCAskVipRewardRet               = 3079,         //领取vip奖励返回

        CGAskAccumulateReward           = 3080,         //领取累积签到奖励

        GCAskAccumulateRewardRet        = 3081,         //领取累积签到奖励返回

        CGAskRewardNow                  = 3082,         //领取补签奖励

        GCAskRewardNowRet               = 3083,         //领取补签奖励返回

        CGGetOnLineRewardInfo           = 3084,         //请求在线奖励信息

        /// <summary>
        /// The online-reward request at 3084 gets its reply at 3088, not at the next value. Codes
        /// 3085-3087 come in between.
        /// </summary>
        CGGetChildRewardInfo            = 3085,         //请求子界面奖励信信息

        GCGetChildRewardInfoRet         = 3086,         //请求子界面奖励信息返回

        CGAskChildReward                = 3087,         //领取子界面奖励 C->S

        GCGetOnLineRewardInfoRet        = 3088,         //请求在线奖励信息返回

        CGAskTitleList                  = 3089,         //请求称号列表 C->S

        GCAskTitleListRet               = 3090,         //请求称号列表返回 S->C

        GCChangeTitleRet                = 3091,         // 激活称号变化通知S->C

        CGEquipTitle                    = 3092,         //请求使用称号C->S

        GCEquipTitleRet                 = 3093,         //请求使用称号返回S->C

        CGBugSubmit                     = 3094,         //请求发送自主提bug数据

        GCBugSubmitRet                  = 3095,         //请求发送自主提bug数据 返回

        GCNotifyAvtivityReward          = 3096,         //通知玩家领取参与活动奖励 怪物攻城活动

        GCNotifyAvtivityRewardForCharge = 3097,         //通知玩家领取参与活动奖励 充值活动 (不广播)

        CGGetWildBossPos                = 3098,         //请求野外boss坐标

        GCGetWildBossPosRet             = 3099,         //野外boss坐标返回

        CGGetWildBossList               = 3100,         //请求野外boss列表

        /// <summary>
        /// This is a structure for one entry in the list reply at 3102. The request is 3100.
        /// </summary>
        Info_SingleWildBoss             = 3101,         //单个野外boss信息

        GCWildBosList                   = 3102,         //野外boss列表返回

        GCEnterRandCopy                 = 3103,         //进入随机副本

        GCEnterRandCopyRet              = 3104,         //进入随机副本返回

        GCBeforeEnterRandCopyRet        = 3105,         //进入随机副本之前返回，判断是否可以进入

        CGEnterBossScene                = 3106,         //请求进入世界boss场景

        CGWorldBossInfo                 = 3107,         //请求世界boss信息

        /// <summary>
        /// From 3108 to 3114 the structure codes and reply codes are mixed together. Msg_ entries
        /// are payload types, not messages with handlers.
        /// </summary>
        Msg_BossInfo                    = 3108,         //boss本身信息

        GCWorldBossInfo                 = 3109,         //世界boss信息返回

        Msg_DamageInfo                  = 3110,

        GCWBDamageList                  = 3111,         //伤害列表

        /// <summary>
        /// This has no description. It is an unqualified damage list kept next to the world-boss
        /// list at 3111.
        /// </summary>
        GCDamageList                    = 3112,

        Msg_GangResultInfo              = 3113,         //结算详情（全服帮派的boss公告）

        Msg_PerosnResultInfo            = 3114,         //结算详情（自己伤害，名次等）

        GCWildBossResultRet             = 3115,         //副本结算

        GCWorldBossResultRet            = 3116,         //世界结算

        CGFindWorldBoss                 = 3117,         //请求找世界boss

        GCFindWorldBossRet              = 3118,         //请求找世界boss返回

        GCSyncBossHp                    = 3119,         //boss血量同步

        CGBeKillByWorldBoss             = 3120,         //在世界boss副本中，玩家死亡

        GCBeKillByWorldBoss             = 3121,         //在世界boss副本中，玩家死亡返回

        CGAskReliveInBossScene          = 3122,         //在boss场景玩家请求原地复活

        GCAskReliveInBossSceneRet       = 3123,         //在boss场景玩家请求原地复活

        CGAskJieYi                      = 3124,         //请求结义界面信息

        GCAskJieYiRet                   = 3125,         //请求结义界面信息返回

        CGSetJieYiTeamName              = 3126,         //设置结义队伍名称

        GCSetJieYiTeamNameRet           = 3127,         //设置结义队伍名称返回

        GCInvateJieYi                   = 3128,         //结义邀请

        CGReplyInvateJieYi              = 3129,         //回答结义邀请

        GCReplyInvateJieYiRet           = 3130,         //结义邀请返回

        GCJieYiInfo                     = 3131,         //通知玩家自己的结义信息

        CGQuitJieYi                     = 3132,         //离开结义帮会

        GCQuitJieYiRet                  = 3133,         //离开结义帮会返回

        CGGetJieYiPersonalName          = 3134,         //请求结义个人称号

        GCGetJieYiPersonalNameRet       = 3135,         //结义个人称号返回

        CGSetJieYiPersonalName          = 3136,         //设置结义个人称号

        GCSetJieYiPersonalNameRet       = 3137,         //设置结义个人称号返回

        /// <summary>
        /// The proposal flow has three codes: the proposer's request, the reply to the proposer,
        /// and a notice to the other player at 3140. The answer comes back on 3141.
        /// </summary>
        CGPropose                       = 3138,         //男性求婚

        GCProposeRet                    = 3139,         //男性求婚返回

        GCPropose                       = 3140,         //求婚通知

        CGReplyPropose                  = 3141,         //女性答复求婚

        GCReplyProposeRet               = 3142,         //女性答复求婚返回

        CGDivorce                       = 3143,         //请求离婚

        GCDivorceRet                    = 3144,         //请求离婚返回

        GCDivorce                       = 3145,         //离婚通知

        CGReplyDivorce                  = 3146,         //配偶答复离婚

        GCReplyDivorceRet               = 3147,         //配偶答复离婚返回

        GCMarriageInfo                  = 3148,         //婚姻信息通知

        CGGetFlowerRecommendList        = 3149,         //请求鲜花榜排名列表

        GCGetFlowerRecommendListRet     = 3150,         //请求鲜花榜排名列表返回

        CGBroadcastEquipList            = 3151,         //玩家广播装备信息

        CGGetFirstChargeInfo            = 3152,         //请求玩家首冲状态信息

        GCGetFirstChargeInfoRet         = 3153,         //返回玩家首冲状态信息

        CGAskFirstChargeReward          = 3154,         //请求领取首冲奖励

        GCAskFirstChargeRewardRet       = 3155,         //返回领取首冲奖励

        CGOrderWedding                  = 3156,         //预定婚宴

        GCOrderWeddingRet               = 3157,         //预定婚宴结果返回

        GCPlayerWeddingInfo             = 3158,         //玩家婚礼信息（角色选择界面同步）

        CGInvateToWedding               = 3159,         //请求邀请到婚礼

        GCInvateToWeddingRet            = 3160,         //邀请到婚礼返回

        CGAskWeddingGuestsList          = 3161,         //请求当前婚礼宾客列表

        GCWeddingGuestsList             = 3162,         //婚礼宾客列表返回

        Msg_WeddingInvationData         = 3163,         //婚礼邀请数据

        GCWeddingStartNotice            = 3164,         //婚礼开始广播

        CGAskReceivedWeddingInvationList= 3165,         //请求邀请列表（婚礼邀请数据）

        GCReceivedWeddingInvationList   = 3166,         //返回邀请列表（baseinfo+婚礼邀请数据）

        GCDeleteWeddingInvation         = 3167,         //删除婚礼邀请列表条目通知

        CGEnterMyWedding                = 3168,         //进入自己的婚礼

        GCEnterMyWeddingRet             = 3169,         //进入自己的婚礼返回

        CGEnterOthersWedding            = 3170,         //进入别人的婚礼

        GCEnterOthersWeddingRet         = 3171,         //进入别人的婚礼返回

        /// <summary>
        /// After this notice is signed for, the matching wedding record is removed.
        /// </summary>
        GCWeddingFinished               = 3172,         //通知太守超度婚宴（签收此消息后删除相应婚礼信息）

        GCUpdateWeddingState            = 3173,         //通知婚礼状态变化

        /// <summary>
        /// The wedding-info codes at 3158 and 3174 are the ones used on the character-select
        /// screen.
        /// </summary>
        GCWeddingBaseInfo               = 3174,         //婚礼基础信息（角色选择界面，如果在婚礼中需要的消息）

        CGWeddingCoupleAction           = 3175,         //婚礼新郎新娘动作

        GCWeddingCoupleActionRet        = 3176,         //婚礼新郎新娘动作广播

        CGWeddingGuestAction            = 3177,         //婚礼宾客动作

        GCWeddingGuestActionRet         = 3178,         //婚礼宾客动作广播

        GCWeddingDongFangVoteResult     = 3179,         //东方月的祝福

        GCWeddingStartMovie             = 3180,         //通知客户端开始播放婚礼开场动画

        GCWeddingStopMovie              = 3181,         //通知客户端停止播放婚礼开场动画

        GCWeddingStartDialog            = 3182,         //通知客户端开始播放婚礼开场会话

        GCWeddingStopDialog             = 3183,         //通知客户端停止播放婚礼开场会话

        GCWeddingStopFirework           = 3184,         //通知客户端停止播放婚礼烟花

        CGLoadExpDaily                  = 3185,         //请求情缘馈赠提示

        GCLoadExpDailyTip               = 3186,         //情缘馈赠

        CGCollectExpDaily               = 3187,         //请求领取情缘馈赠

        GCCollectExpDailyRet            = 3188,         //领取情缘馈赠广播

        CGAskGuideHistory               = 3189,         //请求角色新手历史数据

        GCGuideHistory                  = 3190,         //推送角色新手历史数据

        CGSyncGuideStep                 = 3191,         //同步角色新手历史数据

        GCSyncGuideStepRet              = 3192,         //同步角色新手历史数据返回

        CGGetCardInfo                   = 3193,         //请求筑宝卡牌信息

        GCGetCardInfoRet                = 3194,         //请求筑宝卡牌信息返回

        CGGetCardCopyInfo               = 3195,         //请求筑宝卡牌关卡信息

        GCGetCardCopyInfoRet            = 3196,         //请求筑宝卡牌关卡信息返回

        CGActiveCardGroup               = 3197,         //激活一个卡牌组（翻牌）

        GCActiveCardGroupRet            = 3198,         //激活一个卡牌组（翻牌）返回

        CGRefreshCardShop               = 3199,         //请求刷新卡牌商店

        GCRefreshCardShopRet            = 3200,         //请求刷新卡牌商店返回

        CGBuyCard                       = 3201,         //请求购买卡牌

        GCBuyCardRet                    = 3202,         //请求购买卡牌返回

        CGResoveCard                    = 3203,         //请求分解卡牌

        GCResoveCardRet                 = 3204,         //请求分解卡牌返回

        GCSyncCardInfo                  = 3205,         //推送玩家卡牌信息状态

        CGRefreshCardCopyInfo           = 3206,         //请求刷新卡牌关卡信息

        GCRefreshCardCopyInfoRet        = 3207,         //请求刷新卡牌关卡信息返回

        CGAskFashionList                = 3208,         //请求时装列表

        GCAskFashionListRet             = 3209,         //请求时装列表返回

        CGBuyFashion                    = 3210,         //请求购买时装

        GCBuyFashionRet                 = 3211,         //请求购买时装返回

        CGPutOnFashion                  = 3212,         //请求穿戴时装

        GCPutOnFashionRet               = 3213,         //请求穿戴时装返回

        GCFashionState                  = 3214,         //通知时装状态

        GCGetNewFashion                 = 3215,         //通知有了新时装

        GCRemoveFashion                 = 3216,         //通知时装被移除了

        CGAskGoToGWGC                   = 3217,         //去跨服的请求
        /// <summary>
        /// The request and reply to go cross-server share the same description. Only the prefix
        /// tells them apart.
        /// </summary>
        GCAskGoToGWGCRet                = 3218,         //去跨服的请求

        GCGWGCStart                     = 3219,         //通知跨服战开始

        //---------------------------------------------地图场景-----------------------------------------------
        //-------------------------------------------连接相关-------------------------

        //角色离开事件
        SSPlayerDisconnect              = 1401,         //游戏服与map服

        //角色初始化(web到Client发送其他人名字，在Gate登陆，Register广播) C->S
        CGInitGame                      = 1402,

        //角色初始化返回(web到Client发送其他人名字，在Gate登陆，Register广播) S->C
        GCInitGameRet                   = 1403,

        //请求进入游戏 C->S
        CGEnterScene                    = 1404,

        //请求进入游戏返回 S->C
        GCEnterSceneRet                 = 1405,

        //进入副本协议
        GCNotifyChangeScene             = 1406,         //场景切换通知客户端

        /// <summary>
        /// Connection codes occupy 1401-1429. SS entries stay between servers and are never sent to
        /// clients.
        /// </summary>
        SSPlayerEnterScene              = 1407,         //逻辑数据服进入地图

        //心跳协议
        CGHeartBeat                     = 1408,

        //-------------------------------------------场景同步------------------

        //创建同步返回
        GCHeartBeatRet                  = 1409,

        //有新玩家添加
        GCNewPlayer                     = 1410,

        //删除玩家
        GCDeletePlayer                  = 1411,

        //创建角色,所有实体
        GCNewChar                       = 1412,

        //删除角色
        GCDeleteChar                    = 1413,

        //黄色小飞人飞临
        GCAddAirDoor                    = 1414,

        //黄色小飞人飞离
        GCDelAirDoor                    = 1415,

        //改变PK模式
        CGChangePKMode                  = 1416,

        //改变PK模式返回
        GCChangePKMode                  = 1417,

        /// <summary>
        /// These four entries have no descriptions but keep the request-then-Ret pairing at
        /// 1418/1419 and 1420/1421.
        /// </summary>
        CGQuickChangeScene              = 1418,

        GCQuickChangeSceneRet           = 1419,

        CGAskChangeSceneCD              = 1420,

        GCAskChangeSceneCDRet           = 1421,

        //瞬移。
        CGTransferPoint                 = 1422,

        //请求分线信息
        CGAskSublineInfo                = 1423,

        //分线信息
        GCRetSublineInfo                = 1424,

        //请求换线
        CGChangeSubline                 = 1425,

        //叫换sublineId
        GCChangeSublineRet              = 1426,

        //编辑器场景聚集点
        SSTruckEnterScene               = 1427,

        //添加
        GCAddCellMesh                   = 1428,

        //添加
        GCAddCellBrickDefine            = 1429,

        //-----------------------------------------队伍相关-------------------------
        //邀请加入队伍 C
        CGSendInvite                    = 1701,

        //加入队伍邀请者信息
        Msg_InviteInfo                  = 1702,

        //响应发送邀请列表 S
        GCRespInviteList                = 1703,

        //操作指定玩家响应/取消邀请 C
        CGSendOperInvite                = 1704,

        /// <summary>
        /// Team structures are placed inside the message numbers at 1702, 1705, 1706 and 1707.
        /// </summary>
        Msg_TeamMemberInfo              = 1705,    //组队队员信息

        Msg_TeamInfo                    = 1706,    //组队信息

        Msg_WaitTeamInfo                = 1707,    //等待组队的队伍信息

        //玩家查看队伍列表请求 C
        CGMyTeam                        = 1708,

        //响应玩家查看队伍列表请求 S
        GCMyTeamRet                     = 1709,

        //创建队伍。工会副本中的成员才可以创建 C
        CGCreateTeam                    = 1710,

        //玩家向组队副本申请进入 C
        CGApplyJoinSenceTeam            = 1711,

        //响应加入队伍 S
        GCEnterTeamRet                  = 1712,

        //队员申请退出队伍 C
        CGQuiteTeam                     = 1713,

        //响应退出队伍/队长下线刷新队伍成员列表广播 S
        GCRespChangeTeamRet             = 1714,

        //队长解散队伍 C
        CGDropTeam                      = 1715,

        //响应解散队伍 S
        GCDropTeamRet                   = 1716,

        //转移队长 C
        CGChangeTeamLeader              = 1717,

        //队长申请在队员列表中移除非队长队员 C
        CGDeleteTeamMember              = 1718,

        /// <summary>
        /// Values 1739-1750 are declared before 1719-1738 in this file. The numbers still run
        /// without gaps from 1701 to 1773, so new team codes start at 1774.
        /// </summary>
        Msg_TeamCopySenceInfo           = 1739,      //组队副本信息

        GCTeamCopySceneRet              = 1740,     //打开队伍副本界面返回信息

        CGMakeTeamWithPlayer            = 1741,     //鼠标右键组队

        /// <summary>
        /// The WG team codes come in from the world server and have no CG request.
        /// </summary>
        WGTeamResult                    = 1742,     //成立队伍通知

        WGTeamDismiss                   = 1743,     //队伍解散通知

        CGBeginTeamCall                 = 1744,     //开始队长集合

        GCNotifyTeamCall                = 1745,     //队长集合通知

        CGAgreeTeamCall                 = 1746,     //同意队长集合

        CGOperTeamFollow                = 1747,     //操作队员跟随队长

        GCOperTeamFollow                = 1748,     //队长操作队员跟随通知

        GCNotifyTeamFollow              = 1749,     //通知队员跟随队长

        CGAgreeTeamFollow               = 1750,     //操作队员是否跟随队长的同意


        //其他消息

        //响应 队伍成员列表.目标排除自己 S 
        GCRespLeaveTeam                 = 1719,

        //请求刷新附近玩家列表 C
        CGRefreshAroundPlayers          = 1720,

        //响应请求刷新附近玩家列表 S
        GCRefreshAroundPlayersRet       = 1721,

        //请求刷新附近队伍列表 C
        CGRefreshAroundTeams            = 1722,

        //响应请求刷新附近队伍列表 S
        GCRefreshAroundTeamsRet         = 1723,

        //被邀请发起投票进入组队队伍 S
        GCEnterTeamApply                = 1724,

        //确认是否发起投票进入组队申请 C
        CGCheckEnterTeamApply           = 1725,

        //申请发起投票进入组队副本 C
        CGApplyEnterSence               = 1726,

        //通知组队者发起投票进入组队 S  发起者
        GCRespStartVoteEnterSence       = 1727,

        //响应发起投票进入组队的请求 S
        GCRespApplyEnterSenceRet        = 1728,

        //进入队伍 投票接口（反对，通过） C
        CGVoteEnterSence                = 1729,

        //响应有人反对 投票进入组队 S
        GCRespVoteOppose                = 1730,

        //响应有人同意 投票进入组队 S  
        GCRespVoteAgree                 = 1731,

        //通知全部同意投票成功 投票进入组队 S
        GCRespAllVoteSucc               = 1732,

        //打开查看队伍面板 C
        CGSwitchAutoTeam                = 1733,

        //广播队伍自动开关标准切换 S
        GCRespSwitchAutoTeam            = 1734,

        //响应队员在线 队伍成员列表.目标排除自己 S
        GCRespTeamMemberOfflineRet      = 1735,

        //响应队员死亡 队伍成员列表.目标排除自己 S
        GCResTeampMemberDieRet          = 1736,

        //响应队员离开场景 队伍成员列表.目标排除自己 S
        GCResTeampMemberLeaveRet        = 1737,

        //响应离开场景 目标只有自己 S
        GCRespLeaveScene                = 1738,

        /// <summary>
        /// This follows directly after 1750 in value, even though 1719-1738 are declared between
        /// them.
        /// </summary>
        CGAskMemberSceneId              = 1751,         //队长询问队员的场景ID

        GCAskMemberSceneIdRet           = 1752,         //队长询问队员的场景ID的消息返回

        CGIsInTeamPublish               = 1753,         //检查是否已经查看了组队招募信息

        GCIsInTeamPublishRet            = 1754,         //检查是否已经查看了组队招募信息返回

        CGTeamPublish                   = 1755,         //我要寻队

        GCTeamPublishRet                = 1756,

        CGCancelTeamPublish             = 1757,         //取消寻队

        GCCancelTeamPublishRet          = 1758,         //取消寻队信息

        CGAskTeamPublishList            = 1759,         //请求队伍招募信息

        GCAskTeamPublishListRet         = 1760,         //请求队伍招募信息返回

        CGAskLansquenetInfo             = 1761,         //请求商队雇佣兵信息

        Msg_LansqueneInfo               = 1762,         //雇佣兵信息

        GCAskLansquenetRet              = 1763,         //请求雇佣兵信息返回

        CGLansquenetSelect              = 1764,         //雇佣兵选择

        GCLansquenetSelectRet           = 1765,         //雇佣兵选择返回

        WGLanNoticeJoin                 = 1766,         //请求是否加入商队的邀请

        GCLanNoticeJoin                 = 1767,         //是否加入商队的请求

        CGCallPersonTeam                = 1768,         //请求邀请组队

        GCCallPersonTeamRet             = 1769,         //邀请组队的请求返回

        /// <summary>
        /// The description here does not match the name. The pairing follows the value and the
        /// prefix.
        /// </summary>
        CGQuickJoinTeam                 = 1770,         //请求取消组队publish

        GCQuickJoinTeamRet              = 1771,         //取消组队publish的返回信息

        GCQuickJoinNewPublish           = 1772,         //加入队伍

        GCSyncRecruitInfo               = 1773,         //通知组队剩余时间

        //---------------------------聊天系统 4000~4500--------------------------

        //发表聊天
        CGChatMessage                   = 4001,

        //世界聊天次数
        CGWorldChatTimes                = 4002,

        //发送聊天物品超链接
        CGChatUrl                       = 4003,

        //接收聊天
        GCChatMessage                   = 4004,

        //世界聊天剩余次数
        GCWorldChatTimes                = 4005,

        //聊天物品超链接
        GCChatItemUrl                   = 4006,

        //聊天寻仙超链接
        GCChatTreasureUrl               = 4007,

        //聊天物品超链接
        GWChatUrl                       = 4008,

        //聊天物品超链接
        WGChatUrl                       = 4009,

        //好友信息
        Msg_FriendInfo                  = 4010,

        //请求好友列表
        CGAskFriendList                 = 4011,

        //请求好友列表返回
        GCAskFriendListRet              = 4012,

        //请求好友添加
        CGAddFriend                     = 4013,

        //请求好友添加返回
        GCAddFriendRet                  = 4014,

        //收到加你为好友的消息
        GCFriendApplyNotify             = 4015,

        //收到加你为仇人的消息
        GCEnemyAddNotify                = 4016,

        //好友申请操作
        CGOperFriendApply               = 4017,

        //删除好友
        CGDeleteFriend                  = 4018,

        //删除好友返回
        GCDeleteFriendRet               = 4019,

        //刷新好友列表
        GCRefreshFriendRet              = 4020,

        //按名字查找好友
        CGSearchFriendByName            = 4021,

        //刷新好友信息
        GCRefreshFriendInfo             = 4022,

        //气泡追踪想你
        CGTrackingEnemy                 = 4023,

        //气泡追踪想你返回
        GCTrackingEnemyRet              = 4024,

        //给好友赠送鲜花
        CGGiveFlower                    = 4025,
        //给好友赠送鲜花返回
        GCGiveFlowerRet                 = 4026,
        //收到鲜花了
        GCReceiveFlowerRet              = 4027,

        //刷新申请消息
        GCRefreshFriendApplyRet         = 4029,
        //请求刷新申请消息
        CGAskFriendApplyInfoList        = 4028,
        //响应请求刷新申请消息
        GCAskFriendApplyInfoListRet     = 4030,
        //回复好友申请结果
        GCOperFriendApplyRet            = 4031,

        //帮派相关信息
        //拉取模版概要信息
        CGGetAllGangInfo                = 4032,        //请求模版概要信息
        //响应拉取模版概要信息(version标识)
        GCGetAllGangInfo                = 4033,
        //提取帮派详细信息
        CGGetMyGangDetail               = 4034,        //请求帮派详细信息
        //响应提取帮派详细信息
        GCGetMyGangDetail               = 4035,
        //提取帮派成员信息
        CGGetGangMembers                = 4036,        //请求帮派成员信息
        //响应提取帮派成员信息
        GCGetGangMembers                = 4037,
        //申请创建帮派
        CGCreateGang                    = 4038,        //请求创建帮派
        //响应申请创建帮派
        GCCreateGang                    = 4039,
        //申请加入帮派
        CGApplyGang                     = 4040,        //请求加入帮派
        //响应申请加入帮派
        GCApplyGang                     = 4041,
        //批准/拒绝申请加入帮派
        CGAgreeApplyGang                = 4042,        //请求批准/拒绝加入帮派
        //响应批准/拒绝申请加入帮派
        GCAgreeApplyGang                = 4043,
        //开除帮派成员
        CGKickOut                       = 4044,        //请求开除
        //响应开除帮派成员
        GCKickOut                       = 4045,
        //修改帮派公告
        CGChangeNotice                  = 4046,        //请求修改公告
        //响应修改帮派公告
        GCChangeNotice                  = 4047,
        //任命职位
        CGChangeJob                     = 4048,        //请求任命
        //响应任命职位
        GCChangeJob                     = 4049,

        //广播任命
        GCChangeJobNotify               = 4050,

        //解散公会
        CGDestoryGang                   = 4051,        //请求解散
        //响应解散公会
        GCDestoryGang                   = 4052,

        //邀请加入帮派
        CGInvite                        = 4053,        //请求邀请
        /// <summary>
        /// The guild-invite codes run 4053-4060. An invite can be made by id at 4056 or by nickname
        /// at 4057, and the answer comes back on 4060.
        /// </summary>
        GCInviteSelect                  = 4054,        //响应待选角色列表

        /// <summary>
        /// This is a structure code placed in the chat and guild range.
        /// </summary>
        Msg_InviteVo                    = 4055,          //邀请成员

        CGInviteById                    = 4056,        //请求指定邀请

        CGInviteByNM                    = 4057,          //邀请角色昵称

        GCInvite                        = 4058,        //响应邀请进帮派

        GCInviteAsk                     = 4059,          //询问用户是否同意

        CGAgreeInvite                   = 4060,          //同意加入帮派

        CGGetApplyMembers               = 4061,      //获得申请列表

        GCGetApplyMembers               = 4062,      //返回一页的申请列表数据

        CGOutGang                       = 4063,          //离开帮派

        GCOutGang                       = 4064,          //离开帮派返回

        GCRefreshGangId                 = 4065,      //刷新帮派信息返回


        /// <summary>
        /// The name reads "ApplyAtk", but the description is about turning off approval for
        /// applications.
        /// </summary>
        CGSetApplyAtk                   = 4066,          //设置不需要审核

        GCSetApplyAtk                   = 4067,          //设置不需要审核返回

        CGGangSendMail                  = 4068,          //帮派发送邮件

        GCGangSendMailRet               = 4069,          //帮派发送邮件返回

        GCRefreshGangContribution       = 4070,          //刷新帮派个人贡献度

        GCRefreshGangWealth             = 4071,          //刷新帮派财富

        GCRefreshGangBuildPoint         = 4072,          //刷新帮派建设点

        GCRefreshGangActivity           = 4073,          //刷新公会活跃度

        CGGiveMoney                     = 4074,          //捐钱

        GCGiveMoney                     = 4075,          //捐钱返回

        CGRefreshGangDonate             = 4076,          //刷新捐赠信息

        GCRefreshGangDonateRet          = 4077,          //刷新捐赠信息返回

        CGGangLvUp                      = 4078,          //帮派升级申请

        GCGangLvUp                      = 4079,          //帮派升级推送

        CGGangFightDetail               = 4080,          //请求帮派战信息

        GCGangFightDetail               = 4081,          //返回帮派战信息

        GCGangFightStatusNotify         = 4082,          //帮派战状态通知

        CGEnterFight                    = 4083,          //进入帮派战

        GCEnterFightRet                 = 4084,          //进入帮派战返回

        GCFinishGangFight               = 4085,          //帮派战结束

        GCRefreshGangFightStatus        = 4086,          //帮派战玩家状态刷新

        GCRefreshBeKilledCount          = 4087,          //帮派战玩家死亡记分刷新

        /// <summary>
        /// The 30% in the description is part of the in-game effect. It is not a range of codes.
        /// </summary>
        CGAskAddCollectionBuff          = 4088,          //采集30%

        GCAskAddCollectionBuffRet       = 4089,          //采集30%返回

        CGCommitCollectionItem          = 4090,          //由于采集或者刷白羽扇而少的素材

        GCCommitCollectionItemRet       = 4091,          //由于采集或者刷白羽扇而少的素材返回

        GCGangFightScoreChanged         = 4092,          //帮派战计数发生变化

        CGWefareRewardInfo              = 4093,          //请求福利信息

        GCWefareRewardInfoRet           = 4094,          //请求福利信息发那会

        CGReceiveWefare                 = 4095,          //请求领取帮派福利

        GCRetReceiveWefare              = 4096,          //请求领取帮派福利返回

        CGReceiveGangGift               = 4097,          //请求帮派礼包

        GCReceiveGangGiftRet            = 4098,          //请求帮派礼包返回

        CGLevelupGangBuilding           = 4099,          //请求建筑升级

        GCLevelupGangBuildingRet        = 4100,          //请求建筑升级返回

        CGStudyGangSkill                = 4101,          //请求升级帮派技能

        GCStudyGangSkillRet             = 4102,          //请求升级帮派技能返回

        CGGetOneGangDetail              = 4103,          //请求进入副本私聊前获取帮派数据

        GCGetOneGangDetailRet           = 4104,          //请求进入副本私聊前获取帮派数据返回

        GCRefreshGangFightScore         = 4105,          //更新帮派战积分

        CGDistributeGangGift            = 4106,          //请求分配礼包

        GCDistributeGangGiftRet         = 4107,          //请求分配礼包返回

        CGGangCircleMission             = 4108,          //接取帮派圈任务

        GCGangCircleMissionRet          = 4109,          //接取帮派圈任务返回

        CGGangActivityStatus            = 4110,          //请求帮派活动状态

        GCGangActivityStatusRet         = 4111,          //请求帮派活动状态返回

        CGAAJoin                        = 4112,          //请求参加答题

        GCAAJoinRet                     = 4113,          //请求参加答题返回

        CGAAResult                      = 4114,          //请求提交试卷

        GCAAResultRet                   = 4115,          //请求提交试卷返回

        GCAASynch                       = 4116,          //队伍答题结果推送

        CGAARemove                      = 4117,          //请求答题CD

        GCAARemoveRet                   = 4118,          //请求答题CD返回

        CGAAFindOut                     = 4119,          //请求发送谜题信息

        GCAAFindOutRet                  = 4120,          //请求发送谜题信息返回

        CGAAUseItem                     = 4121,          //请求使用道具

        GCAAUseItemRet                  = 4122,          //请求使用道具返回

        GCAAOverTime                    = 4123,          //答题时间到

        GCExamFirstPrompt               = 4124,          //任职成功飘字

        CGAskExamStatus                 = 4125,          //请求任职成功相关信息

        GCAskExamStatusRet              = 4126,          //请求任职成功相关信息返回

        CGGangTruck                     = 4127,          //请求发车

        GCRetGangTruck                  = 4128,          //请求发车返回

        CGGatherCanGo                   = 4129,          //请求读条

        GCGatherCanGoRet                = 4130,          //请求读条返回

        CGGatherCheck                   = 4131,          //读条完成前检测

        GCGatherCheckRet                = 4132,          //读条完成前检测返回

        CGGatherBegin                   = 4133,          //开始读条

        GCGatherBeginRet                = 4134,          //开始读条返回

        CGGatherSync                    = 4135,          //读条完成通知

        GCGatherSyncRet                 = 4136,          //读条完成通知返回

        /// <summary>
        /// Stop and interrupt are separate codes. On stop, the successful-gather state is not
        /// written back.
        /// </summary>
        GCGatherStop                    = 4137,          //停止读条（禁止与中断区分开，停止时不需写回读条成功状态）

        CGGatherInterrpt                = 4138,          //中断读条

        GCGatherChange                  = 4139,          //读条各个状态修改

        CGGangDazuoOpenAsk              = 4140,          //请求能否打坐

        GCGangDazuoOpenAskRet           = 4141,          //打开打坐界面

        CGGangDazuoOpen                 = 4142,          //请求打坐

        CGGangActiveBeast               = 4143,          //请求帮派神兽激活/复活

        CGGangAskBeastInfo              = 4144,          //请求帮派神兽信息

        GCRetGangBeastInfo              = 4145,          //请求帮派神兽信息返回

        CGGangClearDevil                = 4146,          //请求帮派神兽除魔卫道

        CGGangBeastFeed                 = 4147,          //请求喂养帮派神兽

        CGGangCopyEnter                 = 4148,          //请求进入帮派守卫战

        GCGangCopyEnterRet              = 4149,          //进入帮派守卫战返回

        CGGangDefenceOpen               = 4150,          //请求帮派防御卡开启界面

        GCGangDefenceOpenRet            = 4151,          //请求帮派防御卡开启界面返回

        GCGangManorClose                = 4152,          //关闭庄园结算时候可以点选的界面

        GCGangCopyNotice                = 4153,          //广播帮派防御卡状态开启的玩家

        CGGangCopyStatus                = 4154,          //请求帮派防御卡状态是否开启

        CGAskGangTree                   = 4155,          //帮派神树 请求信息

        GCAskGangTreeRet                = 4156,          //帮派神树 请求返回

        CGAskTrainGangTree              = 4157,          //帮派神树 请求培育

        GCAskTrainGangTreeRet           = 4158,          //帮派神树 请求培育返回

        CGAskPrayGangTree               = 4159,          //帮派神树 开光请求

        GCAskPrayGangTreeRet            = 4160,          //帮派神树 请求开光返回

        CGAskStartPourGangTree          = 4161,          //帮派神树 开始浇灌请求

        GCAskStartPourGangTreeRet       = 4162,          //帮派神树 开始浇灌返回

        Msg_TreeBubble                  = 4163,          //帮派神树 泡泡信息

        GCGangTreeBubbleRet             = 4164,          //帮派神树 泡泡选择显示内容

        CGClickGangTreeBubble           = 4165,          //帮派神树 点击泡泡请求

        GCClickGangTreeBubbleRet        = 4166,          //帮派神树 点击泡泡返回

        GCSendGangTreeAwardRet          = 4167,          //帮派神树 发送奖励信息返回

        CGAskGangTreePointInfo          = 4168,          //帮派神树 剩余点相关信息

        GCAskGangTreePointInfoRet       = 4169,          //帮派神树 剩余点相关信息返回

        CGAskGangTreeFruit              = 4170,          //帮派神树 请求取果实

        GCAskGangTreeFruitRet           = 4171,          //帮派神树 取果实返回

        GCCurrentGangTreePoint          = 4172,          //剩余点相关信息发生改变

        CGGangOutInfo                   = 4173,          //帮派保护神期间关闭弹出窗
        /// <summary>
        /// This has no description. It is the reply to 4173.
        /// </summary>
        GCGangOutInfoRet                = 4174,

        /// <summary>
        /// The activity-square codes go from client to GW, then GW to WG, and then sync back. For
        /// example, 4175 goes out, then 4177 and 4178 go between servers, and 4176 is the
        /// broadcast.
        /// </summary>
        CGGetCurActInfo                 = 4175,          //GC2GW请求福利广场信息
        GCGetCurActInfo                 = 4176,          //GW广播福利广场信息

        GWGetCurActInfo                 = 4177,          //GW2WG请求福利广场信息
        WGGetCurActInfo                 = 4178,          //WG广播福利广场信息
        WGSyncActInfo                   = 4179,          //WG同步福利广场信息
        /// <summary>
        /// This sync push to the client follows WGSyncActInfo at 4179.
        /// </summary>
        GCSyncActInfo                   = 4180,          //副服同步福利广场信息

        CGGangPreFight                  = 4181,          //帮派预战请求
        GCGangPreFightRet               = 4182,          //帮派预战返回

        CGGetBetInfoList                = 4183,          //请求竞猜信息
        GCGetBetInfoListRet             = 4184,          //请求竞猜信息返回

        CGBet                           = 4185,          //请求下注
        GCBetRet                        = 4186,          //请求下注返回

        /// <summary>
        /// This is a structure code placed among its request/reply pairs at 4188-4193.
        /// </summary>
        Msg_ResourceInfo                = 4187,          //角色掠夺情况
        CGAskResource                   = 4188,          //请求个人的掠夺情况
        GCAskResourceRet                = 4189,          //请求个人的掠夺情况返回
        CGResourceFind                  = 4190,          //请求掠夺
        GCResourceFindRet               = 4191,          //请求掠夺返回
        CGResourceFindAll               = 4192,          //请求一键掠夺
        GCResourceFindAllRet            = 4193,          //请求一键掠夺返回

        Msg_WinGangInfo                 = 4194,          //帮派基本信息(带积分)
        CGAskGangFightWinInfo           = 4195,          //请求帮派战的帮派信息（副本里）
        GCAskGangFightWinInfoRet        = 4196,          //请求帮派战的帮派信息返回（副本里）
        CGSetWinGangMember              = 4197,          //请求设置参战人员信息

        GCRobFightNoticeAll             = 4198,          //广播本服所有帮派进入帮派战
        /// <summary>
        /// This has no description. It is a server push inside the guild-fight codes.
        /// </summary>
        GCPlayerDie                     = 4199,
        GCRobFightCopyState             = 4200,                      //判定帮派战副本逻辑是否正常运行
        GCRobFightEnd                   = 4201,          //帮派战结束
        GCRobFightIntegralSync          = 4202,           //帮派战实时积分播报

        CGGetRotateTableInfo            = 4203,      //请求玩家转盘信息
        /// <summary>
        /// The rotating-table codes from 4203 to 4213 are mostly undescribed, but they keep
        /// request-then-reply pairing. Msg_RotateResult at 4212 is a structure.
        /// </summary>
        GCGetRotateTableInfoRet         = 4204,

        CGOpenRotateTable               = 4205,

        GCOpenRotateTableRet            = 4206,

        CGTableRotate                   = 4207,

        GCTableRotateRet                = 4208,

        CGRefreshTable                  = 4209,

        GCRefreshTableRet               = 4210,

        GCRotateTableClose              = 4211,

        Msg_RotateResult                = 4212,

        GCAsynPlayerTableInfo           = 4213,

        CGBuyRebate                     = 4214,   //购买转盘返利

        GCBuyRebateRet                  = 4215,   //购买转盘返利返回

        CGGetDiceInfo                   = 4216,   //请求骰子活动必要信息

        GCGetDiceInfoRet                = 4217,

        CGThrowDice                     = 4218,   //扔出骰子

        GCThrowDiceRet                  = 4219,

        CGAskRedpacket                  = 4220,   //请求当前的红包

        GCAskRedpacketRet               = 4221,

        CGRobRedpacket                  = 4222,   //请求抢夺红包

        GCRobRedpacketRet               = 4223,

        CGSendRedpacket                 = 4224,   //请求发送红包

        GCSendRedpacketRet              = 4225,

        CGAskContend                    = 4226,   //请求夺城战繁荣度，资金

        GCAskContendRet                 = 4227,

        CGBidContend                    = 4228,   //请求竞标

        GCBidContendRet                 = 4229,

        CGSupContend                    = 4230,   //请求增援经济，内部防守加战力

        GCSupContendRet                 = 4231,

        GCContendState                  = 4232,   //夺城战广播

        CGPickFlag                      = 4233,    //拾取夺城战积分旗子

        CGHandInFlag                    = 4234,    //提交旗子

        GCContendScoreSync              = 4235,    //帮派积分更改通知

        GCContendFlagSync               = 4236,    //帮派旗子数量更改通知

        GCContendFightEnd               = 4237,    //帮派战结束

        CGContendPrize                  = 4238,    //个人奖励

        GCContendPrizeRet               = 4239,    //个人非帮派奖励

        Msg_GangHonor                   = 4240,    //帮派战结算信息

        CGAskGangActivityType           = 4241,    // 请求帮派活动参与度

        GCRetGangActivityType           = 4242,    // 帮派活动参与度返回

        CGGangActivityTask              = 4243,    // 请求帮派活动次数

        GCRetGangActivityTask           = 4244,    // 帮派活动次数返回

        CGGangMatch                     = 4245,    // 匹配帮派战胜率
        GCRetGangMatch                  = 4246,    // 匹配帮派战胜率返回

        CGGangHonor                     = 4247,    // 请求帮派战战绩
        GCRetSelfGangHonor              = 4248,    // 返回帮派战战绩
        GCRetGangHonorRank              = 4249,    // 返回帮派战战绩排行

        CGClearGangCd                   = 4250,    // 请求清除帮派战复活CD
        GCClearGangCdRet                = 4251,    // 返回帮派战请求清除CD

        CGAskCrazyActivity              = 4252,    //请求限时疯狂活动  
        GCAskCrazyActivityRet           = 4253,
        GCSub_TimeLimitRet              = 4254,

        CGAskBagItems                   = 4255,   //请求背包物品
        GCAskBagItemsRet                = 4256,

        CGBuyTimeLimitGood              = 4257,   //购买限定时间商品
        GCBuyTimeLimitGoodRet           = 4258,

        CGBuyBagItems                   = 4259,   //购买礼包
        GCBuyBagItemsRet                = 4260,

        CGAskActivityList               = 4261,   //请求活动列表
        GCAskActivityListRet            = 4262,

        CGGetChargeFeedBackInfo         = 4263,   //请求大R活动信息
        GCGetChargeFeedBackInfoRet      = 4264,

        CGGetChargeSubActivityInfo      = 4265,   //请求大R活动子界面信息
        GCGetChargeSubActivityInfoRet   = 4266,

        CGAskChargeActivityReward       = 4267,   //请求大R活动领取按钮
        GCAskChargeActivityRewardRet    = 4268,
        
        CGAskActivityDetails            = 4269,   //请求活动详情表
        GCAskAcitivityDetailsRet        = 4270,

        /// <summary>
        /// This entry has no CG/GC prefix, unlike the rest of the file. Its reply is 4272.
        /// </summary>
        AskActivityReward               = 4271,   //请求领奖
        GCRetActivityReward             = 4272,

        CGGetSevenDayInfo               = 4273,   //请求活动信息
        /// <summary>
        /// The limited-goods pair at 4274 and 4275 sits between the seven-day request at 4273 and
        /// its reply at 4276.
        /// </summary>
        CGAskLimitGood                  = 4274,   //请求限购商品
        GCAskLimitGoodRet               = 4275,
        GCGetSevenDayInfoRet            = 4276,   //获取活动信息

        GCAysnSevenDayInfoRet           = 4277,   //活动信息更新通知

        CGAskSevenDayReward             = 4278,   //请求领取奖励
        GCAskSevenDayRewardRet          = 4279,

        GCAsynSevenDaySmallTips         = 4280,   //不限时活动推送小提示

        /// <summary>
        /// This is the last value used in the 4001-4281 range. The range label mentions 4000-4500,
        /// so new codes in this group go after 4281.
        /// </summary>
        GCAsynPreFight                  = 4281,   //同步自己的战力系数
    }
}
