/// <summary>
/// Creates message objects from a MessageID, writes them to exactly-sized byte arrays and fills
/// them back from bytes, with each concrete message class supplying the field-level work.
/// CreatePacket is the way in from an id: its switch constructs an empty object of the class whose
/// name matches the id, then stores the id in the protected packetID so getMessageID can report it.
/// ToByteArray is the outgoing path and ParseFrom the incoming one. Both rely on the four abstract
/// members: IsInitialized gates writing, SerializedSize fixes the buffer length, WriteTo fills it,
/// and MergeFrom reads fields back. The only per-object state kept here is packetID. In this class,
/// only CreatePacket sets it.
/// </summary>
public abstract class PacketDistributed
{
    /// <summary>
    /// Holds the id reported by getMessageID. In this class it is written only by CreatePacket,
    /// after the switch has picked a concrete type. An object built by calling a message
    /// constructor directly keeps the enum's zero value here unless its own class assigns the
    /// field. Being protected, derived message classes can read or overwrite it. ToByteArray and
    /// ParseFrom in this class never read or write it themselves, so it does not pass through the
    /// bytes they produce or consume unless a concrete WriteTo or MergeFrom handles it.
    /// </summary>
    protected selnero.message.MessageID packetID;
    
    /// <summary>
    /// Must return the exact number of bytes that WriteTo will emit for the message's current field
    /// values. ToByteArray allocates its array from this number and then calls CheckNoSpaceLeft. An
    /// answer that is too large leaves unwritten bytes and throws there. An answer that is too
    /// small makes the stream run out of room partway through WriteTo. Example: a result of 12
    /// gives a 12-byte array, and WriteTo must then write exactly 12 bytes, no more and no fewer.
    /// </summary>
    public abstract int SerializedSize();
    /// <summary>
    /// Writes this message's fields into the given stream. ToByteArray calls it exactly once, after
    /// IsInitialized has passed, on a stream created over an array of SerializedSize bytes. This
    /// method and SerializedSize must therefore agree on the encoded length of every field,
    /// including any repeated or nested ones. Otherwise the size check that follows in ToByteArray
    /// fails.
    /// </summary>
    public abstract void WriteTo(Google.ProtocolBuffers.CodedOutputStream data);
    /// <summary>
    /// Reads fields from the input stream and returns the resulting message. ParseFrom passes the
    /// stream together with the current object as _Inst and returns whatever comes back. Each
    /// implementation decides whether it fills _Inst in place or returns another object. ParseFrom
    /// then checks that the last tag read was 0, so an implementation is expected to read until the
    /// library's reader reports the end of the data.
    /// </summary>
    public abstract PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _Inst);
    /// <summary>
    /// Reports whether the message holds what it needs in order to be written. ToByteArray calls it
    /// first and throws instead of serializing when it returns false. ParseFrom does not call it,
    /// so a parsed message is returned whatever this method would report. A caller that needs that
    /// guarantee after parsing has to call IsInitialized itself.
    /// </summary>
    public abstract bool IsInitialized();
    
    /// <summary>
    /// Turns a message id into a new, empty object of the matching concrete type. The switch picks
    /// a constructor, the shared step after it records the id on the object, and the result goes
    /// back typed as the base class. Ids with no case return null. That includes an integer cast to
    /// MessageID that names no member. A caller chaining ParseFrom or ToByteArray onto the result
    /// must test for null first or get a NullReferenceException. Each call allocates a new object,
    /// and the method reads or writes no static state.
    /// </summary>
    public static PacketDistributed CreatePacket(selnero.message.MessageID packetID)
    {
        // Starts as null so the check after the switch can tell an id that matched a case from one
        // that matched none. C# also requires the local to be definitely assigned before that
        // check reads it, which this initial value satisfies on the no-match path.
        PacketDistributed packet = null;
        
        // Dispatches on the enum value, and a case's position in the list has no effect on which
        // one is chosen. There is no default section, so an unmatched id leaves packet null. C#
        // requires case labels with distinct constant values. If two MessageID members ever shared
        // an underlying number, listing both here would be a compile error rather than a silent
        // choice between them.
        switch (packetID)
        {
        // First of the id-to-type mappings. CreatePacket(MessageID.SSConnectRegist) runs only this
        // section: it constructs a new SSConnectRegist with its parameterless constructor, and
        // break leaves the switch. The step after the switch then sets packetID to
        // SSConnectRegist. Each constructed class must be assignable to PacketDistributed for the
        // assignment to compile. A message class that stopped deriving from the base would
        // therefore break this file at build time rather than fail at run time.
        case selnero.message.MessageID.SSConnectRegist: 
            packet = new selnero.message.SSConnectRegist();
            break;
        case selnero.message.MessageID.Msg_ServerInfo: 
            packet = new selnero.message.Msg_ServerInfo();
            break;
        case selnero.message.MessageID.Msg_ChatMessage: 
            packet = new selnero.message.Msg_ChatMessage();
            break;
        case selnero.message.MessageID.Msg_FullChatMessage: 
            packet = new selnero.message.Msg_FullChatMessage();
            break;
        case selnero.message.MessageID.Msg_ChatUrlMessage: 
            packet = new selnero.message.Msg_ChatUrlMessage();
            break;
        case selnero.message.MessageID.Msg_ChatUrlInfo: 
            packet = new selnero.message.Msg_ChatUrlInfo();
            break;
        case selnero.message.MessageID.Msg_GangBaseInfo: 
            packet = new selnero.message.Msg_GangBaseInfo();
            break;
        case selnero.message.MessageID.Msg_MyGangDetailInfo: 
            packet = new selnero.message.Msg_MyGangDetailInfo();
            break;
        case selnero.message.MessageID.Msg_GangMember: 
            packet = new selnero.message.Msg_GangMember();
            break;
        case selnero.message.MessageID.Msg_gangApplyMembers: 
            packet = new selnero.message.Msg_gangApplyMembers();
            break;
        case selnero.message.MessageID.Msg_gangFihtFinishMembers: 
            packet = new selnero.message.Msg_gangFihtFinishMembers();
            break;
        case selnero.message.MessageID.Msg_PlayerRank: 
            packet = new selnero.message.Msg_PlayerRank();
            break;
        case selnero.message.MessageID.Msg_RankData: 
            packet = new selnero.message.Msg_RankData();
            break;
        case selnero.message.MessageID.Msg_ChallengerInfo: 
            packet = new selnero.message.Msg_ChallengerInfo();
            break;
        case selnero.message.MessageID.Msg_WuKuiInfo: 
            packet = new selnero.message.Msg_WuKuiInfo();
            break;
        // GWCommonPrompt, WGCommonPrompt and GCCommonPromptRet are three separate ids mapped to
        // three separate classes. The factory does not relate them; it builds only the one asked
        // for. A call with MessageID.GWCommonPrompt returns a GWCommonPrompt whose getMessageID
        // gives GWCommonPrompt, and nothing is constructed for the other two. Turning one of these
        // into another means creating and filling the second object separately.
        case selnero.message.MessageID.GWCommonPrompt: 
            packet = new selnero.message.GWCommonPrompt();
            break;
        case selnero.message.MessageID.WGCommonPrompt: 
            packet = new selnero.message.WGCommonPrompt();
            break;
        case selnero.message.MessageID.GCCommonPromptRet: 
            packet = new selnero.message.GCCommonPromptRet();
            break;
        case selnero.message.MessageID.Msg_PlayerData: 
            packet = new selnero.message.Msg_PlayerData();
            break;
        case selnero.message.MessageID.Msg_GmMailInfo: 
            packet = new selnero.message.Msg_GmMailInfo();
            break;
        case selnero.message.MessageID.Msg_StandData: 
            packet = new selnero.message.Msg_StandData();
            break;
        case selnero.message.MessageID.Msg_GMARewardInfo: 
            packet = new selnero.message.Msg_GMARewardInfo();
            break;
        case selnero.message.MessageID.Msg_GMActivityInfo: 
            packet = new selnero.message.Msg_GMActivityInfo();
            break;
        case selnero.message.MessageID.Msg_GMSubActivity: 
            packet = new selnero.message.Msg_GMSubActivity();
            break;
        case selnero.message.MessageID.Msg_GangFightInfo: 
            packet = new selnero.message.Msg_GangFightInfo();
            break;
        case selnero.message.MessageID.Msg_GangFightEndRewardInfo: 
            packet = new selnero.message.Msg_GangFightEndRewardInfo();
            break;
        case selnero.message.MessageID.Msg_GMGoodsList: 
            packet = new selnero.message.Msg_GMGoodsList();
            break;
        case selnero.message.MessageID.Msg_TeamPublishInfo: 
            packet = new selnero.message.Msg_TeamPublishInfo();
            break;
        case selnero.message.MessageID.Msg_CurActInfo: 
            packet = new selnero.message.Msg_CurActInfo();
            break;
        case selnero.message.MessageID.GCRobotStateChange: 
            packet = new selnero.message.GCRobotStateChange();
            break;
        // Each section ends with break because C# forbids control from falling out of one
        // non-empty switch section into the next. Deleting this break would make the compiler
        // reject the file, rather than letting a CGRobotAsk request also construct the
        // Msg_MatchBetInfo that follows. Construction here only allocates the object. Any contents
        // come later, from ParseFrom or from members on the concrete type.
        case selnero.message.MessageID.CGRobotAsk: 
            packet = new selnero.message.CGRobotAsk();
            break;
        case selnero.message.MessageID.Msg_MatchBetInfo: 
            packet = new selnero.message.Msg_MatchBetInfo();
            break;
        case selnero.message.MessageID.Msg_BetInfo: 
            packet = new selnero.message.Msg_BetInfo();
            break;
        case selnero.message.MessageID.Msg_GangDailyFightInfo: 
            packet = new selnero.message.Msg_GangDailyFightInfo();
            break;
        case selnero.message.MessageID.Msg_PreFightInfo: 
            packet = new selnero.message.Msg_PreFightInfo();
            break;
        case selnero.message.MessageID.GWGameSeverFullOpen: 
            packet = new selnero.message.GWGameSeverFullOpen();
            break;
        case selnero.message.MessageID.Msg_RedpacketOneInfo: 
            packet = new selnero.message.Msg_RedpacketOneInfo();
            break;
        case selnero.message.MessageID.Msg_RedpacketInfo: 
            packet = new selnero.message.Msg_RedpacketInfo();
            break;
        case selnero.message.MessageID.Msg_ManorInfo: 
            packet = new selnero.message.Msg_ManorInfo();
            break;
        case selnero.message.MessageID.Msg_ManorFlag: 
            packet = new selnero.message.Msg_ManorFlag();
            break;
        case selnero.message.MessageID.Msg_ManorScore: 
            packet = new selnero.message.Msg_ManorScore();
            break;
        case selnero.message.MessageID.Msg_TimeLimitActivity: 
            packet = new selnero.message.Msg_TimeLimitActivity();
            break;
        case selnero.message.MessageID.Msg_BagItems: 
            packet = new selnero.message.Msg_BagItems();
            break;
        case selnero.message.MessageID.Msg_ActivityInfo: 
            packet = new selnero.message.Msg_ActivityInfo();
            break;
        case selnero.message.MessageID.Msg_SubActivity: 
            packet = new selnero.message.Msg_SubActivity();
            break;
        case selnero.message.MessageID.Msg_LimitGood: 
            packet = new selnero.message.Msg_LimitGood();
            break;
        case selnero.message.MessageID.Msg_SevenActInfo: 
            packet = new selnero.message.Msg_SevenActInfo();
            break;
        case selnero.message.MessageID.Msg_DBParam: 
            packet = new selnero.message.Msg_DBParam();
            break;
        // S2GateConnectRegist carries a digit in its prefix, unlike its neighbours, but the switch
        // compares only enum values, so it is handled like every other section here. CreatePacket
        // returns a fresh S2GateConnectRegist stamped with this id. The label and the class name
        // are both resolved at compile time. Renaming either one without the other makes the build
        // fail instead of producing a wrong mapping at run time.
        case selnero.message.MessageID.S2GateConnectRegist: 
            packet = new selnero.message.S2GateConnectRegist();
            break;
        case selnero.message.MessageID.Msg_PlayerInfo: 
            packet = new selnero.message.Msg_PlayerInfo();
            break;
        case selnero.message.MessageID.CLLogin: 
            packet = new selnero.message.CLLogin();
            break;
        case selnero.message.MessageID.CLActiveGame: 
            packet = new selnero.message.CLActiveGame();
            break;
        case selnero.message.MessageID.LCLoginRet: 
            packet = new selnero.message.LCLoginRet();
            break;
        case selnero.message.MessageID.LCRoleInfoRet: 
            packet = new selnero.message.LCRoleInfoRet();
            break;
        case selnero.message.MessageID.CLCreateRole: 
            packet = new selnero.message.CLCreateRole();
            break;
        case selnero.message.MessageID.LCCreateRoleRet: 
            packet = new selnero.message.LCCreateRoleRet();
            break;
        case selnero.message.MessageID.CLDeleteRole: 
            packet = new selnero.message.CLDeleteRole();
            break;
        case selnero.message.MessageID.LCDeleteRoleRet: 
            packet = new selnero.message.LCDeleteRoleRet();
            break;
        case selnero.message.MessageID.CLRecoverRole: 
            packet = new selnero.message.CLRecoverRole();
            break;
        case selnero.message.MessageID.LCRecoverRoleRet: 
            packet = new selnero.message.LCRecoverRoleRet();
            break;
        case selnero.message.MessageID.CLBeginGame: 
            packet = new selnero.message.CLBeginGame();
            break;
        case selnero.message.MessageID.LCBeginGameRet: 
            packet = new selnero.message.LCBeginGameRet();
            break;
        case selnero.message.MessageID.LCLoginQueueIndex: 
            packet = new selnero.message.LCLoginQueueIndex();
            break;
        case selnero.message.MessageID.CLCancelWaitLogin: 
            packet = new selnero.message.CLCancelWaitLogin();
            break;
        case selnero.message.MessageID.LCCancelWaitLoginRet: 
            packet = new selnero.message.LCCancelWaitLoginRet();
            break;
        case selnero.message.MessageID.LCPushWaitLoginNumRet: 
            packet = new selnero.message.LCPushWaitLoginNumRet();
            break;
        // LCErrorMessage is created in the same way as the login ids around it. Reading one from
        // bytes with the members shown takes two steps. First,
        // CreatePacket(MessageID.LCErrorMessage) gives an empty LCErrorMessage. Then ParseFrom on
        // that object reads the bytes through LCErrorMessage's MergeFrom. ParseFrom is an instance
        // method, so an object such as the one this section builds is what gives it a target of
        // the right type.
        case selnero.message.MessageID.LCErrorMessage: 
            packet = new selnero.message.LCErrorMessage();
            break;
        case selnero.message.MessageID.Msg_MailInfo: 
            packet = new selnero.message.Msg_MailInfo();
            break;
        case selnero.message.MessageID.Msg_ExcuteMailInfo: 
            packet = new selnero.message.Msg_ExcuteMailInfo();
            break;
        case selnero.message.MessageID.Msg_MailAttachments: 
            packet = new selnero.message.Msg_MailAttachments();
            break;
        case selnero.message.MessageID.CGSendPrivateMail: 
            packet = new selnero.message.CGSendPrivateMail();
            break;
        case selnero.message.MessageID.CGGetListMails: 
            packet = new selnero.message.CGGetListMails();
            break;
        case selnero.message.MessageID.CGReadMail: 
            packet = new selnero.message.CGReadMail();
            break;
        case selnero.message.MessageID.CGDeleteMail: 
            packet = new selnero.message.CGDeleteMail();
            break;
        case selnero.message.MessageID.CGDeleteAllMail: 
            packet = new selnero.message.CGDeleteAllMail();
            break;
        case selnero.message.MessageID.CGTakeAttachment: 
            packet = new selnero.message.CGTakeAttachment();
            break;
        case selnero.message.MessageID.CGTakeAllAttachment: 
            packet = new selnero.message.CGTakeAllAttachment();
            break;
        case selnero.message.MessageID.GMSendPrivateMail: 
            packet = new selnero.message.GMSendPrivateMail();
            break;
        case selnero.message.MessageID.GCSendMailRet: 
            packet = new selnero.message.GCSendMailRet();
            break;
        case selnero.message.MessageID.GMGetListMails: 
            packet = new selnero.message.GMGetListMails();
            break;
        case selnero.message.MessageID.GCGetMailsRet: 
            packet = new selnero.message.GCGetMailsRet();
            break;
        case selnero.message.MessageID.GCNotifyNewMail: 
            packet = new selnero.message.GCNotifyNewMail();
            break;
        // Two calls with MessageID.GMReadMail return two distinct GMReadMail objects, because new
        // always allocates. Filling or parsing into one leaves the other untouched. A caller can
        // therefore build one packet per message without resetting shared state, and an object
        // handed to other code cannot be changed by a later call to the factory.
        case selnero.message.MessageID.GMReadMail: 
            packet = new selnero.message.GMReadMail();
            break;
        case selnero.message.MessageID.GMDeleteMail: 
            packet = new selnero.message.GMDeleteMail();
            break;
        case selnero.message.MessageID.GMDeleteAllMail: 
            packet = new selnero.message.GMDeleteAllMail();
            break;
        case selnero.message.MessageID.GMTakeAttachment: 
            packet = new selnero.message.GMTakeAttachment();
            break;
        case selnero.message.MessageID.GMTakeAllAttachment: 
            packet = new selnero.message.GMTakeAllAttachment();
            break;
        case selnero.message.MessageID.GCTakeAttachmentsResult: 
            packet = new selnero.message.GCTakeAttachmentsResult();
            break;
        case selnero.message.MessageID.GCBatchTakeAttachmentsResult: 
            packet = new selnero.message.GCBatchTakeAttachmentsResult();
            break;
        case selnero.message.MessageID.GMChangeMailStatus: 
            packet = new selnero.message.GMChangeMailStatus();
            break;
        case selnero.message.MessageID.Msg_SystemMail: 
            packet = new selnero.message.Msg_SystemMail();
            break;
        case selnero.message.MessageID.GMSendSystemMail: 
            packet = new selnero.message.GMSendSystemMail();
            break;
        case selnero.message.MessageID.WMSendSystemMail: 
            packet = new selnero.message.WMSendSystemMail();
            break;
        case selnero.message.MessageID.GMSendGroupMail: 
            packet = new selnero.message.GMSendGroupMail();
            break;
        case selnero.message.MessageID.GMSendExcuteMail: 
            packet = new selnero.message.GMSendExcuteMail();
            break;
        case selnero.message.MessageID.GMTakeExcuteMail: 
            packet = new selnero.message.GMTakeExcuteMail();
            break;
        case selnero.message.MessageID.GMDeleteExcuteMail: 
            packet = new selnero.message.GMDeleteExcuteMail();
            break;
        // Worked trace for this section: CreatePacket(MessageID.MCRespMails) sets packet to a new
        // MCRespMails, and break jumps past all remaining sections. The null test after the switch
        // then succeeds, packetID becomes MCRespMails, and the method returns the object typed as
        // PacketDistributed. A caller that wants MCRespMails-specific members has to cast the
        // result back to selnero.message.MCRespMails. Casting to any other class throws
        // InvalidCastException.
        case selnero.message.MessageID.MCRespMails: 
            packet = new selnero.message.MCRespMails();
            break;
        case selnero.message.MessageID.MCMailUpdate: 
            packet = new selnero.message.MCMailUpdate();
            break;
        case selnero.message.MessageID.MGTakeAttachment: 
            packet = new selnero.message.MGTakeAttachment();
            break;
        case selnero.message.MessageID.MGRespExcuteMailList: 
            packet = new selnero.message.MGRespExcuteMailList();
            break;
        case selnero.message.MessageID.MCNewMailNotify: 
            packet = new selnero.message.MCNewMailNotify();
            break;
        case selnero.message.MessageID.MCSendMailRet: 
            packet = new selnero.message.MCSendMailRet();
            break;
        case selnero.message.MessageID.GMSyncPostInnerPacket: 
            packet = new selnero.message.GMSyncPostInnerPacket();
            break;
        case selnero.message.MessageID.MGSyncGetInnerPacket: 
            packet = new selnero.message.MGSyncGetInnerPacket();
            break;
        case selnero.message.MessageID.CGCreatePKCopyScene: 
            packet = new selnero.message.CGCreatePKCopyScene();
            break;
        case selnero.message.MessageID.GCCreatePKCopySceneRet: 
            packet = new selnero.message.GCCreatePKCopySceneRet();
            break;
        case selnero.message.MessageID.CGOutLineArena: 
            packet = new selnero.message.CGOutLineArena();
            break;
        case selnero.message.MessageID.GCOutLineArenaRet: 
            packet = new selnero.message.GCOutLineArenaRet();
            break;
        case selnero.message.MessageID.CGArenaSignUp: 
            packet = new selnero.message.CGArenaSignUp();
            break;
        case selnero.message.MessageID.GCArenaSignUpRet: 
            packet = new selnero.message.GCArenaSignUpRet();
            break;
        case selnero.message.MessageID.CGOnlineArenaMatch: 
            packet = new selnero.message.CGOnlineArenaMatch();
            break;
        case selnero.message.MessageID.GCOnlineArenaMatchRet: 
            packet = new selnero.message.GCOnlineArenaMatchRet();
            break;
        // The requested id is copied into packetID only after this section has produced an object.
        // If the CGChallengeGiveUp constructor assigned packetID itself, the shared step below
        // would overwrite it with the id that was passed in. For objects from this factory,
        // getMessageID therefore reports the argument, not anything the constructor chose.
        case selnero.message.MessageID.CGChallengeGiveUp: 
            packet = new selnero.message.CGChallengeGiveUp();
            break;
        case selnero.message.MessageID.GCPlayerArenaAmount: 
            packet = new selnero.message.GCPlayerArenaAmount();
            break;
        case selnero.message.MessageID.CGReqArenaAward: 
            packet = new selnero.message.CGReqArenaAward();
            break;
        case selnero.message.MessageID.GCRetArenaAward: 
            packet = new selnero.message.GCRetArenaAward();
            break;
        case selnero.message.MessageID.CGGetArenaAward: 
            packet = new selnero.message.CGGetArenaAward();
            break;
        case selnero.message.MessageID.CGBuyPKCount: 
            packet = new selnero.message.CGBuyPKCount();
            break;
        case selnero.message.MessageID.GCBuyPKCountRet: 
            packet = new selnero.message.GCBuyPKCountRet();
            break;
        case selnero.message.MessageID.CGPVPMatchGiveUp: 
            packet = new selnero.message.CGPVPMatchGiveUp();
            break;
        case selnero.message.MessageID.CGAskRobotDetail: 
            packet = new selnero.message.CGAskRobotDetail();
            break;
        case selnero.message.MessageID.GCAskRobotDetailRet: 
            packet = new selnero.message.GCAskRobotDetailRet();
            break;
        case selnero.message.MessageID.CGCleanUpArenaCD: 
            packet = new selnero.message.CGCleanUpArenaCD();
            break;
        case selnero.message.MessageID.GCCleanUpArenaCDRet: 
            packet = new selnero.message.GCCleanUpArenaCDRet();
            break;
        case selnero.message.MessageID.GCArenaReadyOK: 
            packet = new selnero.message.GCArenaReadyOK();
            break;
        case selnero.message.MessageID.CGRankList: 
            packet = new selnero.message.CGRankList();
            break;
        case selnero.message.MessageID.GCRankListRet: 
            packet = new selnero.message.GCRankListRet();
            break;
        case selnero.message.MessageID.CGReflushRank: 
            packet = new selnero.message.CGReflushRank();
            break;
        case selnero.message.MessageID.GCReflushRank: 
            packet = new selnero.message.GCReflushRank();
            break;
        // GCWukuiNotice is spelled with a lower-case k, while the neighbouring WuKui ids use a
        // capital K. C# identifiers are case-sensitive, so this label and this class must keep
        // exactly this spelling. Writing GCWuKuiNotice would name a different, possibly
        // non-existent member and fail to compile. Code that creates this packet must also pass
        // MessageID.GCWukuiNotice as written here.
        case selnero.message.MessageID.GCWukuiNotice: 
            packet = new selnero.message.GCWukuiNotice();
            break;
        case selnero.message.MessageID.CGWuKuiFinalInit: 
            packet = new selnero.message.CGWuKuiFinalInit();
            break;
        case selnero.message.MessageID.GCWuKuiFinalInit: 
            packet = new selnero.message.GCWuKuiFinalInit();
            break;
        case selnero.message.MessageID.CGGetWuKuiInfo: 
            packet = new selnero.message.CGGetWuKuiInfo();
            break;
        case selnero.message.MessageID.GCGetWuKuiInfo: 
            packet = new selnero.message.GCGetWuKuiInfo();
            break;
        case selnero.message.MessageID.CGWuKuiRegister: 
            packet = new selnero.message.CGWuKuiRegister();
            break;
        case selnero.message.MessageID.GCWuKuiRegisterRet: 
            packet = new selnero.message.GCWuKuiRegisterRet();
            break;
        case selnero.message.MessageID.CGCreateWuKuiFinalScene: 
            packet = new selnero.message.CGCreateWuKuiFinalScene();
            break;
        case selnero.message.MessageID.GCCreateWuKuiFinalScene: 
            packet = new selnero.message.GCCreateWuKuiFinalScene();
            break;
        case selnero.message.MessageID.GCWuKuiFinalDareResult: 
            packet = new selnero.message.GCWuKuiFinalDareResult();
            break;
        case selnero.message.MessageID.CGWatchBattle: 
            packet = new selnero.message.CGWatchBattle();
            break;
        case selnero.message.MessageID.GCWatchBattle: 
            packet = new selnero.message.GCWatchBattle();
            break;
        case selnero.message.MessageID.CGWuKuiBet: 
            packet = new selnero.message.CGWuKuiBet();
            break;
        case selnero.message.MessageID.GCWuKuiBet: 
            packet = new selnero.message.GCWuKuiBet();
            break;
        case selnero.message.MessageID.GCArenaReport: 
            packet = new selnero.message.GCArenaReport();
            break;
        // The stand ids that follow come in pairs such as CGStandList and GCStandListRet, and each
        // half has its own section. Asking for CGStandList never yields a GCStandListRet. For this
        // section, the returned object's type and its getMessageID value both match the id that
        // was passed in, because the label, the constructor and the stored id all name
        // CGStandList.
        case selnero.message.MessageID.CGStandList: 
            packet = new selnero.message.CGStandList();
            break;
        case selnero.message.MessageID.GCStandListRet: 
            packet = new selnero.message.GCStandListRet();
            break;
        case selnero.message.MessageID.CGStandLike: 
            packet = new selnero.message.CGStandLike();
            break;
        case selnero.message.MessageID.GCStandLikeRet: 
            packet = new selnero.message.GCStandLikeRet();
            break;
        case selnero.message.MessageID.CGAskPlayerBaseInfo: 
            packet = new selnero.message.CGAskPlayerBaseInfo();
            break;
        case selnero.message.MessageID.GCAskPlayerBaseInfoRet: 
            packet = new selnero.message.GCAskPlayerBaseInfoRet();
            break;
        case selnero.message.MessageID.CGAskPlayerList: 
            packet = new selnero.message.CGAskPlayerList();
            break;
        case selnero.message.MessageID.GCAskPlayerListRet: 
            packet = new selnero.message.GCAskPlayerListRet();
            break;
        case selnero.message.MessageID.GCRefreshPlayerBaseInfo: 
            packet = new selnero.message.GCRefreshPlayerBaseInfo();
            break;
        case selnero.message.MessageID.GCOtherPlayerInfoRet: 
            packet = new selnero.message.GCOtherPlayerInfoRet();
            break;
        case selnero.message.MessageID.GCUpdatePlayerCurInfo: 
            packet = new selnero.message.GCUpdatePlayerCurInfo();
            break;
        case selnero.message.MessageID.GCSyncRTCharInfo: 
            packet = new selnero.message.GCSyncRTCharInfo();
            break;
        case selnero.message.MessageID.CGAskPlayerDetail: 
            packet = new selnero.message.CGAskPlayerDetail();
            break;
        case selnero.message.MessageID.GCAskPlayerDetailRet: 
            packet = new selnero.message.GCAskPlayerDetailRet();
            break;
        case selnero.message.MessageID.GCBaseAttrUpdate: 
            packet = new selnero.message.GCBaseAttrUpdate();
            break;
        case selnero.message.MessageID.GCOtherPlayerInfoTotalRet: 
            packet = new selnero.message.GCOtherPlayerInfoTotalRet();
            break;
        case selnero.message.MessageID.GCCombatPowerRet: 
            packet = new selnero.message.GCCombatPowerRet();
            break;
        case selnero.message.MessageID.GCOtherPlayerGemInfo: 
            packet = new selnero.message.GCOtherPlayerGemInfo();
            break;
        case selnero.message.MessageID.GCGainExpTips: 
            packet = new selnero.message.GCGainExpTips();
            break;
        // Matching is by value, so moving this section elsewhere in the switch would not change
        // what CreatePacket(MessageID.CGAttack) returns: a new CGAttack with packetID set to
        // CGAttack. The same holds for every section, so sections can be regrouped for readability
        // without changing behaviour, as long as none is removed and no label is repeated.
        case selnero.message.MessageID.CGAttack: 
            packet = new selnero.message.CGAttack();
            break;
        case selnero.message.MessageID.GCGiveupPursuit: 
            packet = new selnero.message.GCGiveupPursuit();
            break;
        case selnero.message.MessageID.CGUpdateSkill: 
            packet = new selnero.message.CGUpdateSkill();
            break;
        case selnero.message.MessageID.GCUpdateSkillRet: 
            packet = new selnero.message.GCUpdateSkillRet();
            break;
        case selnero.message.MessageID.CGBreakSkill: 
            packet = new selnero.message.CGBreakSkill();
            break;
        case selnero.message.MessageID.GCBreakSkill: 
            packet = new selnero.message.GCBreakSkill();
            break;
        case selnero.message.MessageID.GCAutoSkill: 
            packet = new selnero.message.GCAutoSkill();
            break;
        case selnero.message.MessageID.CGEquipSkill: 
            packet = new selnero.message.CGEquipSkill();
            break;
        case selnero.message.MessageID.GCEquipSkillRet: 
            packet = new selnero.message.GCEquipSkillRet();
            break;
        case selnero.message.MessageID.CGTakeOffSkill: 
            packet = new selnero.message.CGTakeOffSkill();
            break;
        case selnero.message.MessageID.GCTakeOffSkill: 
            packet = new selnero.message.GCTakeOffSkill();
            break;
        case selnero.message.MessageID.GCTimeCountDown: 
            packet = new selnero.message.GCTimeCountDown();
            break;
        case selnero.message.MessageID.CGChangeSkill: 
            packet = new selnero.message.CGChangeSkill();
            break;
        case selnero.message.MessageID.GCChangeSkillRet: 
            packet = new selnero.message.GCChangeSkillRet();
            break;
        // GCNewImpact and GCDelImpact are neighbouring ids with separate classes. The factory
        // keeps no record of the objects it builds. Creating a GCNewImpact packet and later a
        // GCDelImpact packet gives two unrelated objects, with no link between them held in this
        // class. Any pairing of such messages has to be done by the code that receives them.
        case selnero.message.MessageID.GCNewImpact: 
            packet = new selnero.message.GCNewImpact();
            break;
        case selnero.message.MessageID.GCDelImpact: 
            packet = new selnero.message.GCDelImpact();
            break;
        case selnero.message.MessageID.GCDamageDetail: 
            packet = new selnero.message.GCDamageDetail();
            break;
        case selnero.message.MessageID.GCSkillCDStart: 
            packet = new selnero.message.GCSkillCDStart();
            break;
        case selnero.message.MessageID.CGAskMonsterOwner: 
            packet = new selnero.message.CGAskMonsterOwner();
            break;
        case selnero.message.MessageID.GCAskMonsterOwnerRet: 
            packet = new selnero.message.GCAskMonsterOwnerRet();
            break;
        case selnero.message.MessageID.GCPaoPao: 
            packet = new selnero.message.GCPaoPao();
            break;
        case selnero.message.MessageID.GCFightCampSync: 
            packet = new selnero.message.GCFightCampSync();
            break;
        case selnero.message.MessageID.Msg_Pos: 
            packet = new selnero.message.Msg_Pos();
            break;
        case selnero.message.MessageID.Msg_Block: 
            packet = new selnero.message.Msg_Block();
            break;
        case selnero.message.MessageID.Msg_Player: 
            packet = new selnero.message.Msg_Player();
            break;
        case selnero.message.MessageID.Msg_Truck: 
            packet = new selnero.message.Msg_Truck();
            break;
        case selnero.message.MessageID.Msg_CharInfo: 
            packet = new selnero.message.Msg_CharInfo();
            break;
        case selnero.message.MessageID.Msg_HumanBaseInfo: 
            packet = new selnero.message.Msg_HumanBaseInfo();
            break;
        case selnero.message.MessageID.Msg_RobotPlayerInfo: 
            packet = new selnero.message.Msg_RobotPlayerInfo();
            break;
        case selnero.message.MessageID.Msg_OtherPlayerInfo: 
            packet = new selnero.message.Msg_OtherPlayerInfo();
            break;
        // Msg_ ids such as Msg_PlayerBaseInfoForTick are handled exactly like the other ids: the
        // factory returns an empty Msg_PlayerBaseInfoForTick carrying this id. new cannot be
        // applied to an abstract class, so Msg_PlayerBaseInfoForTick has to be concrete. That
        // means it supplies SerializedSize, WriteTo, MergeFrom and IsInitialized, and can go
        // through ToByteArray and ParseFrom on its own.
        case selnero.message.MessageID.Msg_PlayerBaseInfoForTick: 
            packet = new selnero.message.Msg_PlayerBaseInfoForTick();
            break;
        case selnero.message.MessageID.Msg_PlayerBaseInfo: 
            packet = new selnero.message.Msg_PlayerBaseInfo();
            break;
        case selnero.message.MessageID.Msg_PlayerSkillInfo: 
            packet = new selnero.message.Msg_PlayerSkillInfo();
            break;
        case selnero.message.MessageID.Msg_ItemData: 
            packet = new selnero.message.Msg_ItemData();
            break;
        case selnero.message.MessageID.Msg_EquipData: 
            packet = new selnero.message.Msg_EquipData();
            break;
        case selnero.message.MessageID.Msg_GemData: 
            packet = new selnero.message.Msg_GemData();
            break;
        case selnero.message.MessageID.Msg_InlayData: 
            packet = new selnero.message.Msg_InlayData();
            break;
        case selnero.message.MessageID.Msg_BodyData: 
            packet = new selnero.message.Msg_BodyData();
            break;
        case selnero.message.MessageID.Msg_BagData: 
            packet = new selnero.message.Msg_BagData();
            break;
        case selnero.message.MessageID.Msg_BodyGemData: 
            packet = new selnero.message.Msg_BodyGemData();
            break;
        case selnero.message.MessageID.Msg_DropItem: 
            packet = new selnero.message.Msg_DropItem();
            break;
        case selnero.message.MessageID.Msg_DropIndex: 
            packet = new selnero.message.Msg_DropIndex();
            break;
        case selnero.message.MessageID.Msg_CopyInfo: 
            packet = new selnero.message.Msg_CopyInfo();
            break;
        case selnero.message.MessageID.Msg_AttrInfo: 
            packet = new selnero.message.Msg_AttrInfo();
            break;
        case selnero.message.MessageID.Msg_MissionInfo: 
            packet = new selnero.message.Msg_MissionInfo();
            break;
        case selnero.message.MessageID.Msg_CompleteMissionInfo: 
            packet = new selnero.message.Msg_CompleteMissionInfo();
            break;
        case selnero.message.MessageID.Msg_TargetInfo: 
            packet = new selnero.message.Msg_TargetInfo();
            break;
        // Msg_OnlineGift and the later GCOnlineGift are distinct enum members with distinct
        // classes, despite their shared stem. Passing one never constructs the other. The object
        // built here is empty, and getMessageID on it returns Msg_OnlineGift, copied from the
        // argument by the step after the switch.
        case selnero.message.MessageID.Msg_OnlineGift: 
            packet = new selnero.message.Msg_OnlineGift();
            break;
        case selnero.message.MessageID.Msg_RideInfo: 
            packet = new selnero.message.Msg_RideInfo();
            break;
        case selnero.message.MessageID.Msg_SMZTRewardData: 
            packet = new selnero.message.Msg_SMZTRewardData();
            break;
        case selnero.message.MessageID.Msg_FabaoInfo: 
            packet = new selnero.message.Msg_FabaoInfo();
            break;
        case selnero.message.MessageID.Msg_ChangeSkillInfo: 
            packet = new selnero.message.Msg_ChangeSkillInfo();
            break;
        case selnero.message.MessageID.Msg_BuyItem: 
            packet = new selnero.message.Msg_BuyItem();
            break;
        case selnero.message.MessageID.Msg_StrengthData: 
            packet = new selnero.message.Msg_StrengthData();
            break;
        case selnero.message.MessageID.Msg_WingInfo: 
            packet = new selnero.message.Msg_WingInfo();
            break;
        case selnero.message.MessageID.Msg_PutOnSaleItem: 
            packet = new selnero.message.Msg_PutOnSaleItem();
            break;
        case selnero.message.MessageID.Msg_SaleItemInfo: 
            packet = new selnero.message.Msg_SaleItemInfo();
            break;
        case selnero.message.MessageID.Msg_AskSaleItemInfo: 
            packet = new selnero.message.Msg_AskSaleItemInfo();
            break;
        case selnero.message.MessageID.Msg_SearchSaleItemInfo: 
            packet = new selnero.message.Msg_SearchSaleItemInfo();
            break;
        case selnero.message.MessageID.Msg_StoreItemInfo: 
            packet = new selnero.message.Msg_StoreItemInfo();
            break;
        case selnero.message.MessageID.Msg_RankItemInfo: 
            packet = new selnero.message.Msg_RankItemInfo();
            break;
        // A MessageID member that has no section here reaches the end of the switch with packet
        // still null. CreatePacket then returns null rather than throwing, so the gap only shows
        // up where the caller uses the result. Making a new message type creatable through this
        // factory therefore means adding a section like this one, with the new label and the new
        // constructor.
        case selnero.message.MessageID.CGActiveCode: 
            packet = new selnero.message.CGActiveCode();
            break;
        case selnero.message.MessageID.GCActiveCodeRet: 
            packet = new selnero.message.GCActiveCodeRet();
            break;
        case selnero.message.MessageID.Msg_TreasureData: 
            packet = new selnero.message.Msg_TreasureData();
            break;
        case selnero.message.MessageID.Msg_BodyTreasure: 
            packet = new selnero.message.Msg_BodyTreasure();
            break;
        case selnero.message.MessageID.Msg_BagTreasure: 
            packet = new selnero.message.Msg_BagTreasure();
            break;
        case selnero.message.MessageID.GCRefeshGangInfo: 
            packet = new selnero.message.GCRefeshGangInfo();
            break;
        case selnero.message.MessageID.GCRefeshWingInfo: 
            packet = new selnero.message.GCRefeshWingInfo();
            break;
        case selnero.message.MessageID.GCRefeshTitleShowId: 
            packet = new selnero.message.GCRefeshTitleShowId();
            break;
        case selnero.message.MessageID.GCRefeshTeamInfo: 
            packet = new selnero.message.GCRefeshTeamInfo();
            break;
        case selnero.message.MessageID.GCRefeshPkMode: 
            packet = new selnero.message.GCRefeshPkMode();
            break;
        case selnero.message.MessageID.Msg_TitleData: 
            packet = new selnero.message.Msg_TitleData();
            break;
        case selnero.message.MessageID.Msg_IngotShopItem: 
            packet = new selnero.message.Msg_IngotShopItem();
            break;
        case selnero.message.MessageID.GCRefeshCharm: 
            packet = new selnero.message.GCRefeshCharm();
            break;
        case selnero.message.MessageID.GCRefeshCharmFlowerCount: 
            packet = new selnero.message.GCRefeshCharmFlowerCount();
            break;
        case selnero.message.MessageID.Msg_QmlwData: 
            packet = new selnero.message.Msg_QmlwData();
            break;
        case selnero.message.MessageID.Msg_GoodsInfo: 
            packet = new selnero.message.Msg_GoodsInfo();
            break;
        // After CreatePacket(MessageID.GCRechargeRet) the object is empty. Calling ToByteArray on
        // it straight away goes through IsInitialized first, and whether that passes depends on
        // GCRechargeRet's own implementation. A caller should set the required content, or parse
        // into the object, before serializing it; otherwise ToByteArray may throw instead of
        // returning bytes.
        case selnero.message.MessageID.GCRechargeRet: 
            packet = new selnero.message.GCRechargeRet();
            break;
        case selnero.message.MessageID.CGActivityValidAsk: 
            packet = new selnero.message.CGActivityValidAsk();
            break;
        case selnero.message.MessageID.GCActivityValidAskRet: 
            packet = new selnero.message.GCActivityValidAskRet();
            break;
        case selnero.message.MessageID.CGLevelUpGangSkill: 
            packet = new selnero.message.CGLevelUpGangSkill();
            break;
        case selnero.message.MessageID.GCLevelUpGangSkillRet: 
            packet = new selnero.message.GCLevelUpGangSkillRet();
            break;
        case selnero.message.MessageID.Msg_GangFightSumRank: 
            packet = new selnero.message.Msg_GangFightSumRank();
            break;
        case selnero.message.MessageID.Msg_GangFightPrize: 
            packet = new selnero.message.Msg_GangFightPrize();
            break;
        case selnero.message.MessageID.Msg_GangFightMvp: 
            packet = new selnero.message.Msg_GangFightMvp();
            break;
        case selnero.message.MessageID.Msg_GangFightCurSelf: 
            packet = new selnero.message.Msg_GangFightCurSelf();
            break;
        case selnero.message.MessageID.GCGangFightSumRankRet: 
            packet = new selnero.message.GCGangFightSumRankRet();
            break;
        case selnero.message.MessageID.GCGangFightSumSelfRet: 
            packet = new selnero.message.GCGangFightSumSelfRet();
            break;
        case selnero.message.MessageID.CGGangFightViewSelf: 
            packet = new selnero.message.CGGangFightViewSelf();
            break;
        case selnero.message.MessageID.GCGangFightViewSelfRet: 
            packet = new selnero.message.GCGangFightViewSelfRet();
            break;
        case selnero.message.MessageID.CGGangFightSumAssistant: 
            packet = new selnero.message.CGGangFightSumAssistant();
            break;
        case selnero.message.MessageID.GCGangFightSumAssistantRet: 
            packet = new selnero.message.GCGangFightSumAssistantRet();
            break;
        // Msg_CardItem, Msg_CardGroupItem and Msg_CardShopItem are three neighbouring sections,
        // and each builds only its own class. Because the assignment after the switch copies the
        // argument, each object reports its own id through getMessageID. For example, an object
        // built from Msg_CardGroupItem returns Msg_CardGroupItem, even though the three names
        // differ only in their middle part.
        case selnero.message.MessageID.Msg_CardItem: 
            packet = new selnero.message.Msg_CardItem();
            break;
        case selnero.message.MessageID.Msg_CardGroupItem: 
            packet = new selnero.message.Msg_CardGroupItem();
            break;
        case selnero.message.MessageID.Msg_CardShopItem: 
            packet = new selnero.message.Msg_CardShopItem();
            break;
        case selnero.message.MessageID.Msg_SoulInfo: 
            packet = new selnero.message.Msg_SoulInfo();
            break;
        case selnero.message.MessageID.Msg_FashionData: 
            packet = new selnero.message.Msg_FashionData();
            break;
        case selnero.message.MessageID.Msg_CellBrickDefine: 
            packet = new selnero.message.Msg_CellBrickDefine();
            break;
        case selnero.message.MessageID.Msg_LogData: 
            packet = new selnero.message.Msg_LogData();
            break;
        case selnero.message.MessageID.Msg_PositionDef: 
            packet = new selnero.message.Msg_PositionDef();
            break;
        case selnero.message.MessageID.Msg_NewTcgCardItem: 
            packet = new selnero.message.Msg_NewTcgCardItem();
            break;
        case selnero.message.MessageID.CGAskBag: 
            packet = new selnero.message.CGAskBag();
            break;
        case selnero.message.MessageID.CGAskBody: 
            packet = new selnero.message.CGAskBody();
            break;
        case selnero.message.MessageID.CGAskGem: 
            packet = new selnero.message.CGAskGem();
            break;
        case selnero.message.MessageID.GCAskBagRet: 
            packet = new selnero.message.GCAskBagRet();
            break;
        case selnero.message.MessageID.GCAskBodyRet: 
            packet = new selnero.message.GCAskBodyRet();
            break;
        case selnero.message.MessageID.GCAskGemRet: 
            packet = new selnero.message.GCAskGemRet();
            break;
        case selnero.message.MessageID.GCRefreshWearedList: 
            packet = new selnero.message.GCRefreshWearedList();
            break;
        // CGUseItem is followed by three GC ids, GCUseItemRet, GCUseItemAttrVO and GCUseItemCDVO,
        // each with its own section. The factory does not care how many ids share a stem: it maps
        // one id to one new object. A call with MessageID.CGUseItem therefore allocates exactly
        // one CGUseItem and nothing for the three ids after it.
        case selnero.message.MessageID.CGUseItem: 
            packet = new selnero.message.CGUseItem();
            break;
        case selnero.message.MessageID.GCUseItemRet: 
            packet = new selnero.message.GCUseItemRet();
            break;
        case selnero.message.MessageID.GCUseItemAttrVO: 
            packet = new selnero.message.GCUseItemAttrVO();
            break;
        case selnero.message.MessageID.GCUseItemCDVO: 
            packet = new selnero.message.GCUseItemCDVO();
            break;
        case selnero.message.MessageID.GCItemMsg: 
            packet = new selnero.message.GCItemMsg();
            break;
        case selnero.message.MessageID.CGDressEquip: 
            packet = new selnero.message.CGDressEquip();
            break;
        case selnero.message.MessageID.GCExchangeItem: 
            packet = new selnero.message.GCExchangeItem();
            break;
        case selnero.message.MessageID.CGTakeOffEquip: 
            packet = new selnero.message.CGTakeOffEquip();
            break;
        case selnero.message.MessageID.GCMoveItem: 
            packet = new selnero.message.GCMoveItem();
            break;
        case selnero.message.MessageID.CGExpandBag: 
            packet = new selnero.message.CGExpandBag();
            break;
        case selnero.message.MessageID.GCExpandBagRet: 
            packet = new selnero.message.GCExpandBagRet();
            break;
        case selnero.message.MessageID.GCItemDrop: 
            packet = new selnero.message.GCItemDrop();
            break;
        case selnero.message.MessageID.CGDropPickUp: 
            packet = new selnero.message.CGDropPickUp();
            break;
        case selnero.message.MessageID.GCDropPickUpRet: 
            packet = new selnero.message.GCDropPickUpRet();
            break;
        case selnero.message.MessageID.CGEquipSynthesis: 
            packet = new selnero.message.CGEquipSynthesis();
            break;
        case selnero.message.MessageID.GCEquipSynthesisRet: 
            packet = new selnero.message.GCEquipSynthesisRet();
            break;
        // Worked trace: CreatePacket(MessageID.CGGemInlay) constructs a CGGemInlay. ToByteArray on
        // that object checks IsInitialized, asks SerializedSize for a length such as 8, and
        // allocates 8 bytes. It then lets CGGemInlay's WriteTo fill them and confirms that none
        // were left over before returning the array. If WriteTo wrote only 7, the final check
        // would throw instead of returning.
        case selnero.message.MessageID.CGGemInlay: 
            packet = new selnero.message.CGGemInlay();
            break;
        case selnero.message.MessageID.GCGemInlayRet: 
            packet = new selnero.message.GCGemInlayRet();
            break;
        case selnero.message.MessageID.CGGemRemove: 
            packet = new selnero.message.CGGemRemove();
            break;
        case selnero.message.MessageID.GCGemRemoveRet: 
            packet = new selnero.message.GCGemRemoveRet();
            break;
        case selnero.message.MessageID.CGGemRecommendInlay: 
            packet = new selnero.message.CGGemRecommendInlay();
            break;
        case selnero.message.MessageID.GCGemRecommendInlayRet: 
            packet = new selnero.message.GCGemRecommendInlayRet();
            break;
        case selnero.message.MessageID.CGGemLevelUp: 
            packet = new selnero.message.CGGemLevelUp();
            break;
        case selnero.message.MessageID.GCGemLevelUpRet: 
            packet = new selnero.message.GCGemLevelUpRet();
            break;
        case selnero.message.MessageID.CGSaleItem: 
            packet = new selnero.message.CGSaleItem();
            break;
        case selnero.message.MessageID.GCSaleItemRet: 
            packet = new selnero.message.GCSaleItemRet();
            break;
        case selnero.message.MessageID.CGBuyItem: 
            packet = new selnero.message.CGBuyItem();
            break;
        case selnero.message.MessageID.GCRetBuyItem: 
            packet = new selnero.message.GCRetBuyItem();
            break;
        case selnero.message.MessageID.CGBuySaleItem: 
            packet = new selnero.message.CGBuySaleItem();
            break;
        case selnero.message.MessageID.GCRetBuySaleItem: 
            packet = new selnero.message.GCRetBuySaleItem();
            break;
        case selnero.message.MessageID.CGAskShopItem: 
            packet = new selnero.message.CGAskShopItem();
            break;
        case selnero.message.MessageID.GCRetShopItem: 
            packet = new selnero.message.GCRetShopItem();
            break;
        case selnero.message.MessageID.GCRetBuySaleItemShop: 
            packet = new selnero.message.GCRetBuySaleItemShop();
            break;
        case selnero.message.MessageID.CGPutOnSale: 
            packet = new selnero.message.CGPutOnSale();
            break;
        case selnero.message.MessageID.GCPutOnSaleRet: 
            packet = new selnero.message.GCPutOnSaleRet();
            break;
        // The sale ids come in four-id groups, such as CGPutOnSale, GCPutOnSaleRet, GWPutOnSale
        // and WGPutOnSaleRet, each with its own section. Asking for GWPutOnSale yields only a
        // GWPutOnSale. The factory never derives one group member from another, so turning one of
        // these into another means building and filling the target object separately.
        case selnero.message.MessageID.GWPutOnSale: 
            packet = new selnero.message.GWPutOnSale();
            break;
        case selnero.message.MessageID.WGPutOnSaleRet: 
            packet = new selnero.message.WGPutOnSaleRet();
            break;
        case selnero.message.MessageID.CGPutOffSale: 
            packet = new selnero.message.CGPutOffSale();
            break;
        case selnero.message.MessageID.GCPutOffSaleRet: 
            packet = new selnero.message.GCPutOffSaleRet();
            break;
        case selnero.message.MessageID.GWPutOffSale: 
            packet = new selnero.message.GWPutOffSale();
            break;
        case selnero.message.MessageID.WGPutOffSaleRet: 
            packet = new selnero.message.WGPutOffSaleRet();
            break;
        case selnero.message.MessageID.CGPutOnSaleList: 
            packet = new selnero.message.CGPutOnSaleList();
            break;
        case selnero.message.MessageID.GCPutOnSaleListRet: 
            packet = new selnero.message.GCPutOnSaleListRet();
            break;
        case selnero.message.MessageID.GWPutOnSaleList: 
            packet = new selnero.message.GWPutOnSaleList();
            break;
        case selnero.message.MessageID.WGPutOnSaleListRet: 
            packet = new selnero.message.WGPutOnSaleListRet();
            break;
        case selnero.message.MessageID.CGBuyAuctionItem: 
            packet = new selnero.message.CGBuyAuctionItem();
            break;
        case selnero.message.MessageID.GCBuyAuctionItemRet: 
            packet = new selnero.message.GCBuyAuctionItemRet();
            break;
        case selnero.message.MessageID.GWBuyAuctionItem: 
            packet = new selnero.message.GWBuyAuctionItem();
            break;
        case selnero.message.MessageID.WGBuyAuctionItemRet: 
            packet = new selnero.message.WGBuyAuctionItemRet();
            break;
        case selnero.message.MessageID.GWBuyAuctionItemConfirm: 
            packet = new selnero.message.GWBuyAuctionItemConfirm();
            break;
        case selnero.message.MessageID.WGBuyAuctionItemConfirmRet: 
            packet = new selnero.message.WGBuyAuctionItemConfirmRet();
            break;
        // A second section with the same label as this one, for example another case for
        // CGAskAuctionSaleList, is a compile-time error in C#. That guarantees any id listed here
        // maps to exactly one constructor. The object returned for this id is a new
        // CGAskAuctionSaleList, with packetID set to match by the shared step after the switch.
        case selnero.message.MessageID.CGAskAuctionSaleList: 
            packet = new selnero.message.CGAskAuctionSaleList();
            break;
        case selnero.message.MessageID.GCAskAuctionSaleListRet: 
            packet = new selnero.message.GCAskAuctionSaleListRet();
            break;
        case selnero.message.MessageID.GWAskAuctionSaleList: 
            packet = new selnero.message.GWAskAuctionSaleList();
            break;
        case selnero.message.MessageID.WGAskAuctionSaleListRet: 
            packet = new selnero.message.WGAskAuctionSaleListRet();
            break;
        case selnero.message.MessageID.CGSearchAuctionList: 
            packet = new selnero.message.CGSearchAuctionList();
            break;
        case selnero.message.MessageID.GCSearchAuctionListRet: 
            packet = new selnero.message.GCSearchAuctionListRet();
            break;
        case selnero.message.MessageID.GWSearchAuctionList: 
            packet = new selnero.message.GWSearchAuctionList();
            break;
        case selnero.message.MessageID.WGSearchAuctionListRet: 
            packet = new selnero.message.WGSearchAuctionListRet();
            break;
        case selnero.message.MessageID.CGEquipDisassemble: 
            packet = new selnero.message.CGEquipDisassemble();
            break;
        case selnero.message.MessageID.GCEquipDisassemble: 
            packet = new selnero.message.GCEquipDisassemble();
            break;
        case selnero.message.MessageID.CGComposeItem: 
            packet = new selnero.message.CGComposeItem();
            break;
        case selnero.message.MessageID.GCComposeItemRet: 
            packet = new selnero.message.GCComposeItemRet();
            break;
        case selnero.message.MessageID.CGAskEquipStrength: 
            packet = new selnero.message.CGAskEquipStrength();
            break;
        case selnero.message.MessageID.GCAskEquipStrengthRet: 
            packet = new selnero.message.GCAskEquipStrengthRet();
            break;
        case selnero.message.MessageID.CGEquipStrength: 
            packet = new selnero.message.CGEquipStrength();
            break;
        case selnero.message.MessageID.GCEquipStrengthRet: 
            packet = new selnero.message.GCEquipStrengthRet();
            break;
        // Each equipment action here has a request-style id and a result-style id, as with
        // CGEquipStar and GCEquipStarRet. Either id can be passed in; the one passed decides the
        // class and ends up in packetID. Passing CGEquipStar produces a CGEquipStar, and passing
        // GCEquipStarRet produces a GCEquipStarRet, never the reverse.
        case selnero.message.MessageID.CGEquipStar: 
            packet = new selnero.message.CGEquipStar();
            break;
        case selnero.message.MessageID.GCEquipStarRet: 
            packet = new selnero.message.GCEquipStarRet();
            break;
        case selnero.message.MessageID.CGEquipInherit: 
            packet = new selnero.message.CGEquipInherit();
            break;
        case selnero.message.MessageID.GCEquipInheritRet: 
            packet = new selnero.message.GCEquipInheritRet();
            break;
        case selnero.message.MessageID.CGEquipResolve: 
            packet = new selnero.message.CGEquipResolve();
            break;
        case selnero.message.MessageID.GCEquipResolveRet: 
            packet = new selnero.message.GCEquipResolveRet();
            break;
        case selnero.message.MessageID.CGEquipAuthen: 
            packet = new selnero.message.CGEquipAuthen();
            break;
        case selnero.message.MessageID.GCEquipAuthenRet: 
            packet = new selnero.message.GCEquipAuthenRet();
            break;
        case selnero.message.MessageID.CGEquipWash: 
            packet = new selnero.message.CGEquipWash();
            break;
        case selnero.message.MessageID.GCEquipWashRet: 
            packet = new selnero.message.GCEquipWashRet();
            break;
        case selnero.message.MessageID.CGEquipWashSave: 
            packet = new selnero.message.CGEquipWashSave();
            break;
        case selnero.message.MessageID.GCEquipWashSaveRet: 
            packet = new selnero.message.GCEquipWashSaveRet();
            break;
        case selnero.message.MessageID.CGAskStoreData: 
            packet = new selnero.message.CGAskStoreData();
            break;
        case selnero.message.MessageID.GCAskStoreDataRet: 
            packet = new selnero.message.GCAskStoreDataRet();
            break;
        case selnero.message.MessageID.CGMoveToStore: 
            packet = new selnero.message.CGMoveToStore();
            break;
        case selnero.message.MessageID.GCMoveToStoreRet: 
            packet = new selnero.message.GCMoveToStoreRet();
            break;
        // A null packet is only possible when no section runs. For CGMoveToBag, a constructor that
        // returns normally always gives a non-null object, so the null test after the switch
        // passes and the id is stored. If the CGMoveToBag constructor throws instead, no section
        // here catches it, so CreatePacket throws too and returns nothing.
        case selnero.message.MessageID.CGMoveToBag: 
            packet = new selnero.message.CGMoveToBag();
            break;
        case selnero.message.MessageID.GCMoveToBagRet: 
            packet = new selnero.message.GCMoveToBagRet();
            break;
        case selnero.message.MessageID.CGExpandStore: 
            packet = new selnero.message.CGExpandStore();
            break;
        case selnero.message.MessageID.GCExpandStoreRet: 
            packet = new selnero.message.GCExpandStoreRet();
            break;
        case selnero.message.MessageID.CGOpenFuncAward: 
            packet = new selnero.message.CGOpenFuncAward();
            break;
        case selnero.message.MessageID.GCOpenFuncAwardRet: 
            packet = new selnero.message.GCOpenFuncAwardRet();
            break;
        case selnero.message.MessageID.CGAskBagTreasure: 
            packet = new selnero.message.CGAskBagTreasure();
            break;
        case selnero.message.MessageID.GCAskBagTreasureRet: 
            packet = new selnero.message.GCAskBagTreasureRet();
            break;
        case selnero.message.MessageID.CGAskBodyTreasure: 
            packet = new selnero.message.CGAskBodyTreasure();
            break;
        case selnero.message.MessageID.GCAskBodyTreasureRet: 
            packet = new selnero.message.GCAskBodyTreasureRet();
            break;
        case selnero.message.MessageID.CGEquipTreasure: 
            packet = new selnero.message.CGEquipTreasure();
            break;
        case selnero.message.MessageID.GCEquipTreasure: 
            packet = new selnero.message.GCEquipTreasure();
            break;
        case selnero.message.MessageID.CGTakeOffTreasure: 
            packet = new selnero.message.CGTakeOffTreasure();
            break;
        case selnero.message.MessageID.GCTakeOffTreasure: 
            packet = new selnero.message.GCTakeOffTreasure();
            break;
        case selnero.message.MessageID.CGLockTreasure: 
            packet = new selnero.message.CGLockTreasure();
            break;
        case selnero.message.MessageID.GCLockTreasureRet: 
            packet = new selnero.message.GCLockTreasureRet();
            break;
        case selnero.message.MessageID.CGLevelUpTreasure: 
            packet = new selnero.message.CGLevelUpTreasure();
            break;
        case selnero.message.MessageID.GCLevelUpTreasureRet: 
            packet = new selnero.message.GCLevelUpTreasureRet();
            break;
        // CGOnKeyLevelUpTreasure and its GCOnKeyLevelUpTreasureRet partner follow the same pattern
        // as the level-up pair just above: one new object per call, typed as the base class, with
        // packetID equal to the id asked for. A caller that needs the concrete members casts the
        // result to selnero.message.CGOnKeyLevelUpTreasure and uses that type's own API.
        case selnero.message.MessageID.CGOnKeyLevelUpTreasure: 
            packet = new selnero.message.CGOnKeyLevelUpTreasure();
            break;
        case selnero.message.MessageID.GCOnKeyLevelUpTreasureRet: 
            packet = new selnero.message.GCOnKeyLevelUpTreasureRet();
            break;
        case selnero.message.MessageID.CGDecomposTreasure: 
            packet = new selnero.message.CGDecomposTreasure();
            break;
        case selnero.message.MessageID.GCDecomposTreasureRet: 
            packet = new selnero.message.GCDecomposTreasureRet();
            break;
        case selnero.message.MessageID.CGExchangeTreasure: 
            packet = new selnero.message.CGExchangeTreasure();
            break;
        case selnero.message.MessageID.GCExchangeTreasureRet: 
            packet = new selnero.message.GCExchangeTreasureRet();
            break;
        case selnero.message.MessageID.CGAskXunXianPos: 
            packet = new selnero.message.CGAskXunXianPos();
            break;
        case selnero.message.MessageID.GCAskXunXianPosRet: 
            packet = new selnero.message.GCAskXunXianPosRet();
            break;
        case selnero.message.MessageID.CGAskXunXian: 
            packet = new selnero.message.CGAskXunXian();
            break;
        case selnero.message.MessageID.GCAskXunXianRet: 
            packet = new selnero.message.GCAskXunXianRet();
            break;
        case selnero.message.MessageID.CGAskOneKeyXunXian: 
            packet = new selnero.message.CGAskOneKeyXunXian();
            break;
        case selnero.message.MessageID.GCAskOneKeyXunXianRet: 
            packet = new selnero.message.GCAskOneKeyXunXianRet();
            break;
        case selnero.message.MessageID.CGAskAdvanceXunXian: 
            packet = new selnero.message.CGAskAdvanceXunXian();
            break;
        case selnero.message.MessageID.GCAskAdvanceXunXianRet: 
            packet = new selnero.message.GCAskAdvanceXunXianRet();
            break;
        // Nothing in the factory checks which way an id is meant to travel.
        // CreatePacket(MessageID.CGBuyIngotShopItem) succeeds in any context and returns a
        // CGBuyIngotShopItem. The code that calls this method decides what to do with each type;
        // here only the mapping from enum value to class is fixed.
        case selnero.message.MessageID.CGBuyIngotShopItem: 
            packet = new selnero.message.CGBuyIngotShopItem();
            break;
        case selnero.message.MessageID.GCBuyIngotShopItemRet: 
            packet = new selnero.message.GCBuyIngotShopItemRet();
            break;
        case selnero.message.MessageID.CGAskIngotShopItem: 
            packet = new selnero.message.CGAskIngotShopItem();
            break;
        case selnero.message.MessageID.GCAskIngotShopItemRet: 
            packet = new selnero.message.GCAskIngotShopItemRet();
            break;
        case selnero.message.MessageID.CGChangeRoleName: 
            packet = new selnero.message.CGChangeRoleName();
            break;
        case selnero.message.MessageID.GCChangeRoleNameRet: 
            packet = new selnero.message.GCChangeRoleNameRet();
            break;
        case selnero.message.MessageID.CGAskRmbBagBuyState: 
            packet = new selnero.message.CGAskRmbBagBuyState();
            break;
        case selnero.message.MessageID.GCAskRmbBagBuyStateRet: 
            packet = new selnero.message.GCAskRmbBagBuyStateRet();
            break;
        case selnero.message.MessageID.CGSyncPosition: 
            packet = new selnero.message.CGSyncPosition();
            break;
        case selnero.message.MessageID.GCSyncPositionRet: 
            packet = new selnero.message.GCSyncPositionRet();
            break;
        case selnero.message.MessageID.GCSyncGangTruckPositionRet: 
            packet = new selnero.message.GCSyncGangTruckPositionRet();
            break;
        // CGLogout and GCForceLogout are separate sections. CreatePacket is static and reads or
        // writes no static fields, so it can be called for a logout id at any point, even after
        // many other packets have been created. The call never affects objects made earlier,
        // because each call works only on its own local variable and the object it constructs.
        case selnero.message.MessageID.CGLogout: 
            packet = new selnero.message.CGLogout();
            break;
        case selnero.message.MessageID.GCForceLogout: 
            packet = new selnero.message.GCForceLogout();
            break;
        case selnero.message.MessageID.CGCreateCopyScene: 
            packet = new selnero.message.CGCreateCopyScene();
            break;
        case selnero.message.MessageID.GCCreateCopySceneRet: 
            packet = new selnero.message.GCCreateCopySceneRet();
            break;
        case selnero.message.MessageID.GCFinishCopyScene: 
            packet = new selnero.message.GCFinishCopyScene();
            break;
        case selnero.message.MessageID.CGCopyFlop: 
            packet = new selnero.message.CGCopyFlop();
            break;
        case selnero.message.MessageID.GCCopyFlop: 
            packet = new selnero.message.GCCopyFlop();
            break;
        case selnero.message.MessageID.CGGetCopyList: 
            packet = new selnero.message.CGGetCopyList();
            break;
        case selnero.message.MessageID.GCGetCopyListRet: 
            packet = new selnero.message.GCGetCopyListRet();
            break;
        case selnero.message.MessageID.CGCopyTimeOut: 
            packet = new selnero.message.CGCopyTimeOut();
            break;
        case selnero.message.MessageID.CGCopyExit: 
            packet = new selnero.message.CGCopyExit();
            break;
        case selnero.message.MessageID.CGCopyExitRet: 
            packet = new selnero.message.CGCopyExitRet();
            break;
        case selnero.message.MessageID.GCSyncCopyBaseData: 
            packet = new selnero.message.GCSyncCopyBaseData();
            break;
        case selnero.message.MessageID.CGVipBuySingleTimes: 
            packet = new selnero.message.CGVipBuySingleTimes();
            break;
        case selnero.message.MessageID.GCVipBuySingleTimesRet: 
            packet = new selnero.message.GCVipBuySingleTimesRet();
            break;
        case selnero.message.MessageID.CGBrushMonsterAfterDialog: 
            packet = new selnero.message.CGBrushMonsterAfterDialog();
            break;
        case selnero.message.MessageID.GCOneTriggerActive: 
            packet = new selnero.message.GCOneTriggerActive();
            break;
        // The method uses no static fields, so concurrent calls to CreatePacket do not interfere
        // with each other inside this method. For example, one call for CGResurgence and another
        // for GCResurgenceRet each work on their own local packet variable. Anything shared would
        // have to come from the concrete constructors, which this method does not control.
        case selnero.message.MessageID.CGResurgence: 
            packet = new selnero.message.CGResurgence();
            break;
        case selnero.message.MessageID.GCResurgenceRet: 
            packet = new selnero.message.GCResurgenceRet();
            break;
        case selnero.message.MessageID.GCNoticeMsg: 
            packet = new selnero.message.GCNoticeMsg();
            break;
        case selnero.message.MessageID.CGSetPlayerHosted: 
            packet = new selnero.message.CGSetPlayerHosted();
            break;
        case selnero.message.MessageID.GCChangeServerScene: 
            packet = new selnero.message.GCChangeServerScene();
            break;
        case selnero.message.MessageID.GCLogoutSuccess: 
            packet = new selnero.message.GCLogoutSuccess();
            break;
        case selnero.message.MessageID.CGAskKillMonsterNum: 
            packet = new selnero.message.CGAskKillMonsterNum();
            break;
        case selnero.message.MessageID.GCAskKillMonsterNumRet: 
            packet = new selnero.message.GCAskKillMonsterNumRet();
            break;
        case selnero.message.MessageID.CGBreakMusic: 
            packet = new selnero.message.CGBreakMusic();
            break;
        case selnero.message.MessageID.CGAskEnterPVPScene: 
            packet = new selnero.message.CGAskEnterPVPScene();
            break;
        case selnero.message.MessageID.GCAskEnterPVPSceneRet: 
            packet = new selnero.message.GCAskEnterPVPSceneRet();
            break;
        case selnero.message.MessageID.CGAskSelfQmlwNum: 
            packet = new selnero.message.CGAskSelfQmlwNum();
            break;
        case selnero.message.MessageID.GCAskSelfQmlwNumRet: 
            packet = new selnero.message.GCAskSelfQmlwNumRet();
            break;
        case selnero.message.MessageID.GCRefreshQmlwRankData: 
            packet = new selnero.message.GCRefreshQmlwRankData();
            break;
        case selnero.message.MessageID.GCNoticeQmlwStart: 
            packet = new selnero.message.GCNoticeQmlwStart();
            break;
        // Some ids, CGComeIntoBuff among them, have no GC section right next to them. The factory
        // does not require ids to come in pairs. It only needs each listed member to have a
        // constructible class that can be assigned to PacketDistributed, here
        // selnero.message.CGComeIntoBuff.
        case selnero.message.MessageID.CGComeIntoBuff: 
            packet = new selnero.message.CGComeIntoBuff();
            break;
        case selnero.message.MessageID.CGCollectTreasure: 
            packet = new selnero.message.CGCollectTreasure();
            break;
        case selnero.message.MessageID.GCCollectTreasureRet: 
            packet = new selnero.message.GCCollectTreasureRet();
            break;
        case selnero.message.MessageID.CGRecoverRedAndBlue: 
            packet = new selnero.message.CGRecoverRedAndBlue();
            break;
        case selnero.message.MessageID.CGAskGoodsList: 
            packet = new selnero.message.CGAskGoodsList();
            break;
        case selnero.message.MessageID.GCRetGoodsList: 
            packet = new selnero.message.GCRetGoodsList();
            break;
        case selnero.message.MessageID.CGRechargeOver: 
            packet = new selnero.message.CGRechargeOver();
            break;
        case selnero.message.MessageID.CGAskMyIngot: 
            packet = new selnero.message.CGAskMyIngot();
            break;
        case selnero.message.MessageID.GCRetMyIngot: 
            packet = new selnero.message.GCRetMyIngot();
            break;
        case selnero.message.MessageID.CGGoodsCanBuy: 
            packet = new selnero.message.CGGoodsCanBuy();
            break;
        case selnero.message.MessageID.GCGoodsCanBuyRet: 
            packet = new selnero.message.GCGoodsCanBuyRet();
            break;
        case selnero.message.MessageID.CGAskExpLimit: 
            packet = new selnero.message.CGAskExpLimit();
            break;
        case selnero.message.MessageID.GCAskExpLimitRet: 
            packet = new selnero.message.GCAskExpLimitRet();
            break;
        case selnero.message.MessageID.Msg_LivenessInfo: 
            packet = new selnero.message.Msg_LivenessInfo();
            break;
        case selnero.message.MessageID.CGAskLivenessInfo: 
            packet = new selnero.message.CGAskLivenessInfo();
            break;
        case selnero.message.MessageID.GCRetLivenessInfo: 
            packet = new selnero.message.GCRetLivenessInfo();
            break;
        // Worked trace for parsing: CreatePacket(MessageID.CGAskLivenessReward) gives an empty
        // CGAskLivenessReward. ParseFrom(bytes) on it then wraps the bytes in a CodedInputStream
        // and lets CGAskLivenessReward's MergeFrom read its fields. It checks that the stream
        // ended on tag 0 and returns the object MergeFrom produced. If the bytes were cut short or
        // carried trailing data, an exception comes out of ParseFrom rather than a partly filled
        // object.
        case selnero.message.MessageID.CGAskLivenessReward: 
            packet = new selnero.message.CGAskLivenessReward();
            break;
        case selnero.message.MessageID.GCRetLivenessReward: 
            packet = new selnero.message.GCRetLivenessReward();
            break;
        case selnero.message.MessageID.Msg_DailyFightInfo: 
            packet = new selnero.message.Msg_DailyFightInfo();
            break;
        case selnero.message.MessageID.CGAskDailyFightInfo: 
            packet = new selnero.message.CGAskDailyFightInfo();
            break;
        case selnero.message.MessageID.GCRetDailyFightInfo: 
            packet = new selnero.message.GCRetDailyFightInfo();
            break;
        case selnero.message.MessageID.CGAskExchangeItem: 
            packet = new selnero.message.CGAskExchangeItem();
            break;
        case selnero.message.MessageID.GCRetExchangeItem: 
            packet = new selnero.message.GCRetExchangeItem();
            break;
        case selnero.message.MessageID.CGAskDragonMission: 
            packet = new selnero.message.CGAskDragonMission();
            break;
        case selnero.message.MessageID.GCRetDragonMission: 
            packet = new selnero.message.GCRetDragonMission();
            break;
        case selnero.message.MessageID.CGAskSweepCopy: 
            packet = new selnero.message.CGAskSweepCopy();
            break;
        case selnero.message.MessageID.GCAskSweepCopyRet: 
            packet = new selnero.message.GCAskSweepCopyRet();
            break;
        case selnero.message.MessageID.CGAskNpcDoTalk: 
            packet = new selnero.message.CGAskNpcDoTalk();
            break;
        case selnero.message.MessageID.GCRetNpcDoTalk: 
            packet = new selnero.message.GCRetNpcDoTalk();
            break;
        case selnero.message.MessageID.CGAskNpcMenu: 
            packet = new selnero.message.CGAskNpcMenu();
            break;
        case selnero.message.MessageID.CGIsChatGm: 
            packet = new selnero.message.CGIsChatGm();
            break;
        case selnero.message.MessageID.GCIsChatGmRet: 
            packet = new selnero.message.GCIsChatGmRet();
            break;
        case selnero.message.MessageID.CGMissionTransfer: 
            packet = new selnero.message.CGMissionTransfer();
            break;
        // Mission ids such as CGMissionList, GCMissionListRet and CGMissionUpdate are laid out
        // roughly in request-and-reply order, but that order has no effect on lookup. A call with
        // MessageID.CGMissionList returns only a CGMissionList and allocates nothing for the ids
        // around it.
        case selnero.message.MessageID.CGMissionList: 
            packet = new selnero.message.CGMissionList();
            break;
        case selnero.message.MessageID.GCMissionListRet: 
            packet = new selnero.message.GCMissionListRet();
            break;
        case selnero.message.MessageID.CGMissionUpdate: 
            packet = new selnero.message.CGMissionUpdate();
            break;
        case selnero.message.MessageID.GCMissionUpdateRet: 
            packet = new selnero.message.GCMissionUpdateRet();
            break;
        case selnero.message.MessageID.CGMissionQuickGo: 
            packet = new selnero.message.CGMissionQuickGo();
            break;
        case selnero.message.MessageID.GCMissionQuickRet: 
            packet = new selnero.message.GCMissionQuickRet();
            break;
        case selnero.message.MessageID.GCStoryStart: 
            packet = new selnero.message.GCStoryStart();
            break;
        case selnero.message.MessageID.CGStoryStop: 
            packet = new selnero.message.CGStoryStop();
            break;
        case selnero.message.MessageID.CGDailyMissionList: 
            packet = new selnero.message.CGDailyMissionList();
            break;
        case selnero.message.MessageID.GCDailyMissionListRet: 
            packet = new selnero.message.GCDailyMissionListRet();
            break;
        case selnero.message.MessageID.CGDailyRefreshAllTask: 
            packet = new selnero.message.CGDailyRefreshAllTask();
            break;
        case selnero.message.MessageID.CGDailyRefreshMissionQuality: 
            packet = new selnero.message.CGDailyRefreshMissionQuality();
            break;
        case selnero.message.MessageID.GCDailyRefreshMissionQualityRet: 
            packet = new selnero.message.GCDailyRefreshMissionQualityRet();
            break;
        case selnero.message.MessageID.CGDailyReceiveAllReward: 
            packet = new selnero.message.CGDailyReceiveAllReward();
            break;
        case selnero.message.MessageID.GCDailyReceiveAllRewardRet: 
            packet = new selnero.message.GCDailyReceiveAllRewardRet();
            break;
        // Long names such as CGDailyMissionFinishImmediately are resolved when the code is
        // compiled, so matching this section does not depend on the length of the name. At run
        // time only the enum value is compared. The object returned is a new
        // CGDailyMissionFinishImmediately, with packetID set from the argument.
        case selnero.message.MessageID.CGDailyMissionFinishImmediately: 
            packet = new selnero.message.CGDailyMissionFinishImmediately();
            break;
        case selnero.message.MessageID.GCDailyMissionFinishImmediatelyRet: 
            packet = new selnero.message.GCDailyMissionFinishImmediatelyRet();
            break;
        case selnero.message.MessageID.CGOpenActivityBox: 
            packet = new selnero.message.CGOpenActivityBox();
            break;
        case selnero.message.MessageID.GCOnlineGift: 
            packet = new selnero.message.GCOnlineGift();
            break;
        case selnero.message.MessageID.CGGetOnlineGift: 
            packet = new selnero.message.CGGetOnlineGift();
            break;
        case selnero.message.MessageID.GCGetOnlineGift: 
            packet = new selnero.message.GCGetOnlineGift();
            break;
        case selnero.message.MessageID.CGJuQingDone: 
            packet = new selnero.message.CGJuQingDone();
            break;
        case selnero.message.MessageID.CGJDQXInvate: 
            packet = new selnero.message.CGJDQXInvate();
            break;
        case selnero.message.MessageID.GCJDQXInvateRet: 
            packet = new selnero.message.GCJDQXInvateRet();
            break;
        case selnero.message.MessageID.GCJDQXInvate: 
            packet = new selnero.message.GCJDQXInvate();
            break;
        case selnero.message.MessageID.CGJDQXReplyInvate: 
            packet = new selnero.message.CGJDQXReplyInvate();
            break;
        case selnero.message.MessageID.GCJDQXAcceptRet: 
            packet = new selnero.message.GCJDQXAcceptRet();
            break;
        case selnero.message.MessageID.GCJDQXBeginPlayMusicRet: 
            packet = new selnero.message.GCJDQXBeginPlayMusicRet();
            break;
        case selnero.message.MessageID.GCJDQXEndPlayMusicRet: 
            packet = new selnero.message.GCJDQXEndPlayMusicRet();
            break;
        case selnero.message.MessageID.CGJDQXPersonalChat: 
            packet = new selnero.message.CGJDQXPersonalChat();
            break;
        case selnero.message.MessageID.GCJDQXPersonalChat: 
            packet = new selnero.message.GCJDQXPersonalChat();
            break;
        case selnero.message.MessageID.CGJDQXEnterCopy: 
            packet = new selnero.message.CGJDQXEnterCopy();
            break;
        case selnero.message.MessageID.GCJDQXEnterCopyRet: 
            packet = new selnero.message.GCJDQXEnterCopyRet();
            break;
        // CGChaoDuEnterCopy and GCChaoDuEnterCopyRet are created like the JDQX copy ids above
        // them: a new object, stamped with the requested id, returned as PacketDistributed.
        // Reading one from bytes still needs the right id first. ParseFrom has no way to choose a
        // class; it only fills, through MergeFrom, the object it is called on.
        case selnero.message.MessageID.CGChaoDuEnterCopy: 
            packet = new selnero.message.CGChaoDuEnterCopy();
            break;
        case selnero.message.MessageID.GCChaoDuEnterCopyRet: 
            packet = new selnero.message.GCChaoDuEnterCopyRet();
            break;
        case selnero.message.MessageID.GCChaoDuUseItemRet: 
            packet = new selnero.message.GCChaoDuUseItemRet();
            break;
        case selnero.message.MessageID.GCChaoMissionOutOfDate: 
            packet = new selnero.message.GCChaoMissionOutOfDate();
            break;
        case selnero.message.MessageID.CGAskGangCircleMissionId: 
            packet = new selnero.message.CGAskGangCircleMissionId();
            break;
        case selnero.message.MessageID.GCAskGangCircleMissionIdRet: 
            packet = new selnero.message.GCAskGangCircleMissionIdRet();
            break;
        case selnero.message.MessageID.CGWeeklyMissionInfo: 
            packet = new selnero.message.CGWeeklyMissionInfo();
            break;
        case selnero.message.MessageID.GCWeeklyMissionInfoRet: 
            packet = new selnero.message.GCWeeklyMissionInfoRet();
            break;
        case selnero.message.MessageID.CGWeeklyMissionRefresh: 
            packet = new selnero.message.CGWeeklyMissionRefresh();
            break;
        case selnero.message.MessageID.GCWeeklyMissionRefreshRet: 
            packet = new selnero.message.GCWeeklyMissionRefreshRet();
            break;
        case selnero.message.MessageID.CGWeeklyMissionFinishImmediately: 
            packet = new selnero.message.CGWeeklyMissionFinishImmediately();
            break;
        case selnero.message.MessageID.GCWeeklyMissionFinishImmediatelyRet: 
            packet = new selnero.message.GCWeeklyMissionFinishImmediatelyRet();
            break;
        case selnero.message.MessageID.GCSkillStart: 
            packet = new selnero.message.GCSkillStart();
            break;
        case selnero.message.MessageID.GCMotionEmpty: 
            packet = new selnero.message.GCMotionEmpty();
            break;
        case selnero.message.MessageID.GCStatusChanged: 
            packet = new selnero.message.GCStatusChanged();
            break;
        case selnero.message.MessageID.GCSpeedDetail: 
            packet = new selnero.message.GCSpeedDetail();
            break;
        // If MessageID were changed so that CGClearCoolTime was renamed or removed, this label
        // would no longer resolve and the file would stop compiling. That keeps the factory and
        // the enum from drifting apart for the names listed here. Members added to the enum
        // without a section give null from CreatePacket instead, as with any id the switch does
        // not list.
        case selnero.message.MessageID.CGClearCoolTime: 
            packet = new selnero.message.CGClearCoolTime();
            break;
        case selnero.message.MessageID.GCClearCoolTimeRet: 
            packet = new selnero.message.GCClearCoolTimeRet();
            break;
        case selnero.message.MessageID.GCCopyBattleInfoRet: 
            packet = new selnero.message.GCCopyBattleInfoRet();
            break;
        case selnero.message.MessageID.CGActiveRide: 
            packet = new selnero.message.CGActiveRide();
            break;
        case selnero.message.MessageID.GCActiveRideRet: 
            packet = new selnero.message.GCActiveRideRet();
            break;
        case selnero.message.MessageID.GCBroadcastRide: 
            packet = new selnero.message.GCBroadcastRide();
            break;
        case selnero.message.MessageID.GCDeleteRideRet: 
            packet = new selnero.message.GCDeleteRideRet();
            break;
        case selnero.message.MessageID.CGSetRideDef: 
            packet = new selnero.message.CGSetRideDef();
            break;
        case selnero.message.MessageID.GCSetRideDefRet: 
            packet = new selnero.message.GCSetRideDefRet();
            break;
        case selnero.message.MessageID.CGRideLevelUp: 
            packet = new selnero.message.CGRideLevelUp();
            break;
        case selnero.message.MessageID.GCRideLevelUpRet: 
            packet = new selnero.message.GCRideLevelUpRet();
            break;
        case selnero.message.MessageID.CGAskRideData: 
            packet = new selnero.message.CGAskRideData();
            break;
        case selnero.message.MessageID.GCRetRideData: 
            packet = new selnero.message.GCRetRideData();
            break;
        case selnero.message.MessageID.CGGetSMZTCleanOutReward: 
            packet = new selnero.message.CGGetSMZTCleanOutReward();
            break;
        case selnero.message.MessageID.GCGetSMZTCleanOutRewardtRet: 
            packet = new selnero.message.GCGetSMZTCleanOutRewardtRet();
            break;
        // The soul ids start here, with CGAddFirstSoul and its reply. The returned objects share
        // no fields with one another. The only value this base class gives each one is its own
        // packetID. A CGAddFirstSoul built now and another built later are therefore different
        // objects that report the same id.
        case selnero.message.MessageID.CGAddFirstSoul: 
            packet = new selnero.message.CGAddFirstSoul();
            break;
        case selnero.message.MessageID.GCAddFirstSoulRet: 
            packet = new selnero.message.GCAddFirstSoulRet();
            break;
        case selnero.message.MessageID.CGAskActiveSoul: 
            packet = new selnero.message.CGAskActiveSoul();
            break;
        case selnero.message.MessageID.GCRetActiveSoul: 
            packet = new selnero.message.GCRetActiveSoul();
            break;
        case selnero.message.MessageID.GCBroadcastActiveSoul: 
            packet = new selnero.message.GCBroadcastActiveSoul();
            break;
        case selnero.message.MessageID.CGAskSoulData: 
            packet = new selnero.message.CGAskSoulData();
            break;
        case selnero.message.MessageID.GCRetSoulData: 
            packet = new selnero.message.GCRetSoulData();
            break;
        case selnero.message.MessageID.CGAskSoulRank: 
            packet = new selnero.message.CGAskSoulRank();
            break;
        case selnero.message.MessageID.GCRetSoulRank: 
            packet = new selnero.message.GCRetSoulRank();
            break;
        case selnero.message.MessageID.CGSoulUpgradeSkill: 
            packet = new selnero.message.CGSoulUpgradeSkill();
            break;
        case selnero.message.MessageID.GCRetSoulUpgradeSkill: 
            packet = new selnero.message.GCRetSoulUpgradeSkill();
            break;
        case selnero.message.MessageID.CGAskActiveDefencePos: 
            packet = new selnero.message.CGAskActiveDefencePos();
            break;
        case selnero.message.MessageID.GCRetSoulDefencePos: 
            packet = new selnero.message.GCRetSoulDefencePos();
            break;
        case selnero.message.MessageID.CGAskChangeSoulPos: 
            packet = new selnero.message.CGAskChangeSoulPos();
            break;
        case selnero.message.MessageID.CGAskSoulCheckUpgradeAttr: 
            packet = new selnero.message.CGAskSoulCheckUpgradeAttr();
            break;
        case selnero.message.MessageID.GCRetSoulCheckUpgradeAttr: 
            packet = new selnero.message.GCRetSoulCheckUpgradeAttr();
            break;
        // CGSoulUpgradeAttr is matched by value. The nearby CGAskSoulCheckUpgradeAttr has a
        // similar name, but each enum member leads to its own constructor. Passing
        // MessageID.CGSoulUpgradeAttr builds a CGSoulUpgradeAttr whose getMessageID returns
        // CGSoulUpgradeAttr, and never the check-upgrade class.
        case selnero.message.MessageID.CGSoulUpgradeAttr: 
            packet = new selnero.message.CGSoulUpgradeAttr();
            break;
        case selnero.message.MessageID.GCRetSoulUpgradeAttr: 
            packet = new selnero.message.GCRetSoulUpgradeAttr();
            break;
        case selnero.message.MessageID.GCCommonData: 
            packet = new selnero.message.GCCommonData();
            break;
        case selnero.message.MessageID.GCSetSoulAttr: 
            packet = new selnero.message.GCSetSoulAttr();
            break;
        case selnero.message.MessageID.CGSoulUseExpItem: 
            packet = new selnero.message.CGSoulUseExpItem();
            break;
        case selnero.message.MessageID.GCSoulUseExpItemRet: 
            packet = new selnero.message.GCSoulUseExpItemRet();
            break;
        case selnero.message.MessageID.GCActiveFabaoRet: 
            packet = new selnero.message.GCActiveFabaoRet();
            break;
        case selnero.message.MessageID.CGGetFabaoInfo: 
            packet = new selnero.message.CGGetFabaoInfo();
            break;
        case selnero.message.MessageID.GCGetFabaoInfoRet: 
            packet = new selnero.message.GCGetFabaoInfoRet();
            break;
        case selnero.message.MessageID.CGFabaoLevelUpOrEvolution: 
            packet = new selnero.message.CGFabaoLevelUpOrEvolution();
            break;
        case selnero.message.MessageID.GCFabaoLevelUpOrEvolutionRet: 
            packet = new selnero.message.GCFabaoLevelUpOrEvolutionRet();
            break;
        case selnero.message.MessageID.CGFabaoShow: 
            packet = new selnero.message.CGFabaoShow();
            break;
        case selnero.message.MessageID.GCFabaoShowRet: 
            packet = new selnero.message.GCFabaoShowRet();
            break;
        case selnero.message.MessageID.GCBroadcastFabao: 
            packet = new selnero.message.GCBroadcastFabao();
            break;
        case selnero.message.MessageID.CGActiveOrLevelUpFabaoSkill: 
            packet = new selnero.message.CGActiveOrLevelUpFabaoSkill();
            break;
        case selnero.message.MessageID.GCActiveOrLevelUpFabaoSkillRet: 
            packet = new selnero.message.GCActiveOrLevelUpFabaoSkillRet();
            break;
        // CGSetShowWingId has no Ret section beside it; an id does not need a partner to be
        // creatable. The object comes back empty. Calling ToByteArray on it right away therefore
        // depends on what CGSetShowWingId's IsInitialized accepts for a message with nothing set.
        case selnero.message.MessageID.CGSetShowWingId: 
            packet = new selnero.message.CGSetShowWingId();
            break;
        case selnero.message.MessageID.GCBroadcastWing: 
            packet = new selnero.message.GCBroadcastWing();
            break;
        case selnero.message.MessageID.GCActiveWingRet: 
            packet = new selnero.message.GCActiveWingRet();
            break;
        case selnero.message.MessageID.CGGetWingInfo: 
            packet = new selnero.message.CGGetWingInfo();
            break;
        case selnero.message.MessageID.GCGetWingInfoRet: 
            packet = new selnero.message.GCGetWingInfoRet();
            break;
        case selnero.message.MessageID.GCDeleteWing: 
            packet = new selnero.message.GCDeleteWing();
            break;
        case selnero.message.MessageID.CGWingLevelUpOrEvolution: 
            packet = new selnero.message.CGWingLevelUpOrEvolution();
            break;
        case selnero.message.MessageID.GCWingLevelUpOrEvolutionRet: 
            packet = new selnero.message.GCWingLevelUpOrEvolutionRet();
            break;
        case selnero.message.MessageID.CGGetMoneyMakerInfo: 
            packet = new selnero.message.CGGetMoneyMakerInfo();
            break;
        case selnero.message.MessageID.GCGetMoneyMakerInfoRet: 
            packet = new selnero.message.GCGetMoneyMakerInfoRet();
            break;
        case selnero.message.MessageID.CGMoneyMaker: 
            packet = new selnero.message.CGMoneyMaker();
            break;
        case selnero.message.MessageID.GCMoneyMakerRet: 
            packet = new selnero.message.GCMoneyMakerRet();
            break;
        case selnero.message.MessageID.CGRewardMoneyMaker: 
            packet = new selnero.message.CGRewardMoneyMaker();
            break;
        case selnero.message.MessageID.GCRewardMoneyMakerRet: 
            packet = new selnero.message.GCRewardMoneyMakerRet();
            break;
        case selnero.message.MessageID.Msg_MoneyMakerInfo: 
            packet = new selnero.message.Msg_MoneyMakerInfo();
            break;
        case selnero.message.MessageID.GCBroadcastVipLevel: 
            packet = new selnero.message.GCBroadcastVipLevel();
            break;
        // CGGetVipRewardInfo and CGAskVipReward, further down, are different members and build
        // different classes; passing one cannot produce the other. The result of this section
        // carries packetID CGGetVipRewardInfo, which getMessageID hands back unchanged unless the
        // concrete class itself changes the field.
        case selnero.message.MessageID.CGGetVipRewardInfo: 
            packet = new selnero.message.CGGetVipRewardInfo();
            break;
        case selnero.message.MessageID.GCGetVipRewardInfoRet: 
            packet = new selnero.message.GCGetVipRewardInfoRet();
            break;
        case selnero.message.MessageID.CGVipLevelReward: 
            packet = new selnero.message.CGVipLevelReward();
            break;
        case selnero.message.MessageID.GCVipLevelRewardRet: 
            packet = new selnero.message.GCVipLevelRewardRet();
            break;
        case selnero.message.MessageID.CGGetSignInfo: 
            packet = new selnero.message.CGGetSignInfo();
            break;
        case selnero.message.MessageID.GCGetSignInfoRet: 
            packet = new selnero.message.GCGetSignInfoRet();
            break;
        case selnero.message.MessageID.CGAskSign: 
            packet = new selnero.message.CGAskSign();
            break;
        case selnero.message.MessageID.GCAskSignRet: 
            packet = new selnero.message.GCAskSignRet();
            break;
        case selnero.message.MessageID.CGAskSignInReward: 
            packet = new selnero.message.CGAskSignInReward();
            break;
        case selnero.message.MessageID.GCAskSignInRewardRet: 
            packet = new selnero.message.GCAskSignInRewardRet();
            break;
        case selnero.message.MessageID.CGAskVipReward: 
            packet = new selnero.message.CGAskVipReward();
            break;
        case selnero.message.MessageID.GCAskVipRewardRet: 
            packet = new selnero.message.GCAskVipRewardRet();
            break;
        case selnero.message.MessageID.CGAskAccumulateReward: 
            packet = new selnero.message.CGAskAccumulateReward();
            break;
        case selnero.message.MessageID.GCAskAccumulateRewardRet: 
            packet = new selnero.message.GCAskAccumulateRewardRet();
            break;
        case selnero.message.MessageID.CGAskRewardNow: 
            packet = new selnero.message.CGAskRewardNow();
            break;
        case selnero.message.MessageID.GCAskRewardNowRet: 
            packet = new selnero.message.GCAskRewardNowRet();
            break;
        // Its GC counterpart, GCGetOnLineRewardInfoRet, appears a few sections later, after the
        // child-reward ids, rather than directly below. A switch matches by value, so this spacing
        // has no effect: each of the two ids still builds its own class and carries its own id.
        case selnero.message.MessageID.CGGetOnLineRewardInfo: 
            packet = new selnero.message.CGGetOnLineRewardInfo();
            break;
        case selnero.message.MessageID.CGGetChildRewardInfo: 
            packet = new selnero.message.CGGetChildRewardInfo();
            break;
        case selnero.message.MessageID.GCGetChildRewardInfoRet: 
            packet = new selnero.message.GCGetChildRewardInfoRet();
            break;
        case selnero.message.MessageID.CGAskChildReward: 
            packet = new selnero.message.CGAskChildReward();
            break;
        case selnero.message.MessageID.GCGetOnLineRewardInfoRet: 
            packet = new selnero.message.GCGetOnLineRewardInfoRet();
            break;
        case selnero.message.MessageID.CGAskTitleList: 
            packet = new selnero.message.CGAskTitleList();
            break;
        case selnero.message.MessageID.GCAskTitleListRet: 
            packet = new selnero.message.GCAskTitleListRet();
            break;
        case selnero.message.MessageID.GCChangeTitleRet: 
            packet = new selnero.message.GCChangeTitleRet();
            break;
        case selnero.message.MessageID.CGEquipTitle: 
            packet = new selnero.message.CGEquipTitle();
            break;
        case selnero.message.MessageID.GCEquipTitleRet: 
            packet = new selnero.message.GCEquipTitleRet();
            break;
        case selnero.message.MessageID.CGBugSubmit: 
            packet = new selnero.message.CGBugSubmit();
            break;
        case selnero.message.MessageID.GCBugSubmitRet: 
            packet = new selnero.message.GCBugSubmitRet();
            break;
        case selnero.message.MessageID.GCNotifyAvtivityReward: 
            packet = new selnero.message.GCNotifyAvtivityReward();
            break;
        case selnero.message.MessageID.GCNotifyAvtivityRewardForCharge: 
            packet = new selnero.message.GCNotifyAvtivityRewardForCharge();
            break;
        case selnero.message.MessageID.CGGetWildBossPos: 
            packet = new selnero.message.CGGetWildBossPos();
            break;
        case selnero.message.MessageID.GCGetWildBossPosRet: 
            packet = new selnero.message.GCGetWildBossPosRet();
            break;
        // CGGetWildBossList is followed by Info_SingleWildBoss, which uses an Info_ prefix not
        // seen among its neighbours, and by GCWildBosList. The prefix makes no difference to the
        // factory. Any member with a section here is created the same way and stamped with the id
        // it was asked for.
        case selnero.message.MessageID.CGGetWildBossList: 
            packet = new selnero.message.CGGetWildBossList();
            break;
        case selnero.message.MessageID.Info_SingleWildBoss: 
            packet = new selnero.message.Info_SingleWildBoss();
            break;
        case selnero.message.MessageID.GCWildBosList: 
            packet = new selnero.message.GCWildBosList();
            break;
        case selnero.message.MessageID.GCEnterRandCopy: 
            packet = new selnero.message.GCEnterRandCopy();
            break;
        case selnero.message.MessageID.GCEnterRandCopyRet: 
            packet = new selnero.message.GCEnterRandCopyRet();
            break;
        case selnero.message.MessageID.GCBeforeEnterRandCopyRet: 
            packet = new selnero.message.GCBeforeEnterRandCopyRet();
            break;
        case selnero.message.MessageID.CGEnterBossScene: 
            packet = new selnero.message.CGEnterBossScene();
            break;
        case selnero.message.MessageID.CGWorldBossInfo: 
            packet = new selnero.message.CGWorldBossInfo();
            break;
        case selnero.message.MessageID.Msg_BossInfo: 
            packet = new selnero.message.Msg_BossInfo();
            break;
        case selnero.message.MessageID.GCWorldBossInfo: 
            packet = new selnero.message.GCWorldBossInfo();
            break;
        case selnero.message.MessageID.Msg_DamageInfo: 
            packet = new selnero.message.Msg_DamageInfo();
            break;
        case selnero.message.MessageID.GCWBDamageList: 
            packet = new selnero.message.GCWBDamageList();
            break;
        case selnero.message.MessageID.GCDamageList: 
            packet = new selnero.message.GCDamageList();
            break;
        case selnero.message.MessageID.Msg_GangResultInfo: 
            packet = new selnero.message.Msg_GangResultInfo();
            break;
        case selnero.message.MessageID.Msg_PerosnResultInfo: 
            packet = new selnero.message.Msg_PerosnResultInfo();
            break;
        case selnero.message.MessageID.GCWildBossResultRet: 
            packet = new selnero.message.GCWildBossResultRet();
            break;
        case selnero.message.MessageID.GCWorldBossResultRet: 
            packet = new selnero.message.GCWorldBossResultRet();
            break;
        // Example: CreatePacket(MessageID.CGFindWorldBoss) returns a CGFindWorldBoss, and
        // CreatePacket(MessageID.GCFindWorldBossRet) returns a GCFindWorldBossRet. Calling
        // getMessageID on them returns CGFindWorldBoss and GCFindWorldBossRet respectively. Those
        // values are taken from the argument, not computed by the objects.
        case selnero.message.MessageID.CGFindWorldBoss: 
            packet = new selnero.message.CGFindWorldBoss();
            break;
        case selnero.message.MessageID.GCFindWorldBossRet: 
            packet = new selnero.message.GCFindWorldBossRet();
            break;
        case selnero.message.MessageID.GCSyncBossHp: 
            packet = new selnero.message.GCSyncBossHp();
            break;
        case selnero.message.MessageID.CGBeKillByWorldBoss: 
            packet = new selnero.message.CGBeKillByWorldBoss();
            break;
        case selnero.message.MessageID.GCBeKillByWorldBoss: 
            packet = new selnero.message.GCBeKillByWorldBoss();
            break;
        case selnero.message.MessageID.CGAskReliveInBossScene: 
            packet = new selnero.message.CGAskReliveInBossScene();
            break;
        case selnero.message.MessageID.GCAskReliveInBossSceneRet: 
            packet = new selnero.message.GCAskReliveInBossSceneRet();
            break;
        case selnero.message.MessageID.CGAskJieYi: 
            packet = new selnero.message.CGAskJieYi();
            break;
        case selnero.message.MessageID.GCAskJieYiRet: 
            packet = new selnero.message.GCAskJieYiRet();
            break;
        case selnero.message.MessageID.CGSetJieYiTeamName: 
            packet = new selnero.message.CGSetJieYiTeamName();
            break;
        case selnero.message.MessageID.GCSetJieYiTeamNameRet: 
            packet = new selnero.message.GCSetJieYiTeamNameRet();
            break;
        case selnero.message.MessageID.GCInvateJieYi: 
            packet = new selnero.message.GCInvateJieYi();
            break;
        case selnero.message.MessageID.CGReplyInvateJieYi: 
            packet = new selnero.message.CGReplyInvateJieYi();
            break;
        case selnero.message.MessageID.GCReplyInvateJieYiRet: 
            packet = new selnero.message.GCReplyInvateJieYiRet();
            break;
        case selnero.message.MessageID.GCJieYiInfo: 
            packet = new selnero.message.GCJieYiInfo();
            break;
        // CGQuitJieYi is one of several JieYi sections, and each builds a separate class. The
        // factory does not check the id against any game state. Creating this packet therefore has
        // no effect beyond whatever the CGQuitJieYi constructor does, plus the id assignment after
        // the switch.
        case selnero.message.MessageID.CGQuitJieYi: 
            packet = new selnero.message.CGQuitJieYi();
            break;
        case selnero.message.MessageID.GCQuitJieYiRet: 
            packet = new selnero.message.GCQuitJieYiRet();
            break;
        case selnero.message.MessageID.CGGetJieYiPersonalName: 
            packet = new selnero.message.CGGetJieYiPersonalName();
            break;
        case selnero.message.MessageID.GCGetJieYiPersonalNameRet: 
            packet = new selnero.message.GCGetJieYiPersonalNameRet();
            break;
        case selnero.message.MessageID.CGSetJieYiPersonalName: 
            packet = new selnero.message.CGSetJieYiPersonalName();
            break;
        case selnero.message.MessageID.GCSetJieYiPersonalNameRet: 
            packet = new selnero.message.GCSetJieYiPersonalNameRet();
            break;
        case selnero.message.MessageID.CGPropose: 
            packet = new selnero.message.CGPropose();
            break;
        case selnero.message.MessageID.GCProposeRet: 
            packet = new selnero.message.GCProposeRet();
            break;
        case selnero.message.MessageID.GCPropose: 
            packet = new selnero.message.GCPropose();
            break;
        case selnero.message.MessageID.CGReplyPropose: 
            packet = new selnero.message.CGReplyPropose();
            break;
        case selnero.message.MessageID.GCReplyProposeRet: 
            packet = new selnero.message.GCReplyProposeRet();
            break;
        case selnero.message.MessageID.CGDivorce: 
            packet = new selnero.message.CGDivorce();
            break;
        case selnero.message.MessageID.GCDivorceRet: 
            packet = new selnero.message.GCDivorceRet();
            break;
        case selnero.message.MessageID.GCDivorce: 
            packet = new selnero.message.GCDivorce();
            break;
        case selnero.message.MessageID.CGReplyDivorce: 
            packet = new selnero.message.CGReplyDivorce();
            break;
        case selnero.message.MessageID.GCReplyDivorceRet: 
            packet = new selnero.message.GCReplyDivorceRet();
            break;
        case selnero.message.MessageID.GCMarriageInfo: 
            packet = new selnero.message.GCMarriageInfo();
            break;
        // The returned object's static type is PacketDistributed, so without a cast only the base
        // members are available: SerializedSize, WriteTo, MergeFrom, IsInitialized, ToByteArray,
        // ParseFrom and getMessageID. A caller that needs the CGGetFlowerRecommendList members
        // must cast. A cast to the wrong class throws InvalidCastException at run time.
        case selnero.message.MessageID.CGGetFlowerRecommendList: 
            packet = new selnero.message.CGGetFlowerRecommendList();
            break;
        case selnero.message.MessageID.GCGetFlowerRecommendListRet: 
            packet = new selnero.message.GCGetFlowerRecommendListRet();
            break;
        case selnero.message.MessageID.CGBroadcastEquipList: 
            packet = new selnero.message.CGBroadcastEquipList();
            break;
        case selnero.message.MessageID.CGGetFirstChargeInfo: 
            packet = new selnero.message.CGGetFirstChargeInfo();
            break;
        case selnero.message.MessageID.GCGetFirstChargeInfoRet: 
            packet = new selnero.message.GCGetFirstChargeInfoRet();
            break;
        case selnero.message.MessageID.CGAskFirstChargeReward: 
            packet = new selnero.message.CGAskFirstChargeReward();
            break;
        case selnero.message.MessageID.GCAskFirstChargeRewardRet: 
            packet = new selnero.message.GCAskFirstChargeRewardRet();
            break;
        case selnero.message.MessageID.CGOrderWedding: 
            packet = new selnero.message.CGOrderWedding();
            break;
        case selnero.message.MessageID.GCOrderWeddingRet: 
            packet = new selnero.message.GCOrderWeddingRet();
            break;
        case selnero.message.MessageID.GCPlayerWeddingInfo: 
            packet = new selnero.message.GCPlayerWeddingInfo();
            break;
        case selnero.message.MessageID.CGInvateToWedding: 
            packet = new selnero.message.CGInvateToWedding();
            break;
        case selnero.message.MessageID.GCInvateToWeddingRet: 
            packet = new selnero.message.GCInvateToWeddingRet();
            break;
        case selnero.message.MessageID.CGAskWeddingGuestsList: 
            packet = new selnero.message.CGAskWeddingGuestsList();
            break;
        case selnero.message.MessageID.GCWeddingGuestsList: 
            packet = new selnero.message.GCWeddingGuestsList();
            break;
        case selnero.message.MessageID.Msg_WeddingInvationData: 
            packet = new selnero.message.Msg_WeddingInvationData();
            break;
        // The wedding ids from here to the end of the wedding block each have their own section.
        // CreatePacket(MessageID.GCWeddingStartNotice) yields a GCWeddingStartNotice only. Related
        // ids such as GCWeddingFinished need their own calls with their own ids.
        case selnero.message.MessageID.GCWeddingStartNotice: 
            packet = new selnero.message.GCWeddingStartNotice();
            break;
        case selnero.message.MessageID.CGAskReceivedWeddingInvationList: 
            packet = new selnero.message.CGAskReceivedWeddingInvationList();
            break;
        case selnero.message.MessageID.GCReceivedWeddingInvationList: 
            packet = new selnero.message.GCReceivedWeddingInvationList();
            break;
        case selnero.message.MessageID.GCDeleteWeddingInvation: 
            packet = new selnero.message.GCDeleteWeddingInvation();
            break;
        case selnero.message.MessageID.CGEnterMyWedding: 
            packet = new selnero.message.CGEnterMyWedding();
            break;
        case selnero.message.MessageID.GCEnterMyWeddingRet: 
            packet = new selnero.message.GCEnterMyWeddingRet();
            break;
        case selnero.message.MessageID.CGEnterOthersWedding: 
            packet = new selnero.message.CGEnterOthersWedding();
            break;
        case selnero.message.MessageID.GCEnterOthersWeddingRet: 
            packet = new selnero.message.GCEnterOthersWeddingRet();
            break;
        case selnero.message.MessageID.GCWeddingFinished: 
            packet = new selnero.message.GCWeddingFinished();
            break;
        case selnero.message.MessageID.GCUpdateWeddingState: 
            packet = new selnero.message.GCUpdateWeddingState();
            break;
        case selnero.message.MessageID.GCWeddingBaseInfo: 
            packet = new selnero.message.GCWeddingBaseInfo();
            break;
        case selnero.message.MessageID.CGWeddingCoupleAction: 
            packet = new selnero.message.CGWeddingCoupleAction();
            break;
        case selnero.message.MessageID.GCWeddingCoupleActionRet: 
            packet = new selnero.message.GCWeddingCoupleActionRet();
            break;
        case selnero.message.MessageID.CGWeddingGuestAction: 
            packet = new selnero.message.CGWeddingGuestAction();
            break;
        case selnero.message.MessageID.GCWeddingGuestActionRet: 
            packet = new selnero.message.GCWeddingGuestActionRet();
            break;
        case selnero.message.MessageID.GCWeddingDongFangVoteResult: 
            packet = new selnero.message.GCWeddingDongFangVoteResult();
            break;
        // GCWeddingStartMovie and GCWeddingStopMovie, like the dialog pair after them, are
        // separate classes. Each switch section constructs exactly one object. A caller handling
        // both start and stop therefore needs two CreatePacket calls, one per id, and gets two
        // independent objects.
        case selnero.message.MessageID.GCWeddingStartMovie: 
            packet = new selnero.message.GCWeddingStartMovie();
            break;
        case selnero.message.MessageID.GCWeddingStopMovie: 
            packet = new selnero.message.GCWeddingStopMovie();
            break;
        case selnero.message.MessageID.GCWeddingStartDialog: 
            packet = new selnero.message.GCWeddingStartDialog();
            break;
        case selnero.message.MessageID.GCWeddingStopDialog: 
            packet = new selnero.message.GCWeddingStopDialog();
            break;
        case selnero.message.MessageID.GCWeddingStopFirework: 
            packet = new selnero.message.GCWeddingStopFirework();
            break;
        case selnero.message.MessageID.CGLoadExpDaily: 
            packet = new selnero.message.CGLoadExpDaily();
            break;
        case selnero.message.MessageID.GCLoadExpDailyTip: 
            packet = new selnero.message.GCLoadExpDailyTip();
            break;
        case selnero.message.MessageID.CGCollectExpDaily: 
            packet = new selnero.message.CGCollectExpDaily();
            break;
        case selnero.message.MessageID.GCCollectExpDailyRet: 
            packet = new selnero.message.GCCollectExpDailyRet();
            break;
        case selnero.message.MessageID.CGAskGuideHistory: 
            packet = new selnero.message.CGAskGuideHistory();
            break;
        case selnero.message.MessageID.GCGuideHistory: 
            packet = new selnero.message.GCGuideHistory();
            break;
        case selnero.message.MessageID.CGSyncGuideStep: 
            packet = new selnero.message.CGSyncGuideStep();
            break;
        case selnero.message.MessageID.GCSyncGuideStepRet: 
            packet = new selnero.message.GCSyncGuideStepRet();
            break;
        // CGGetCardInfo opens the card ids. As elsewhere in the switch, the object built here has
        // just been constructed. Any card data it should carry is loaded afterwards, for instance
        // by ParseFrom, which passes this object to its MergeFrom as _Inst.
        case selnero.message.MessageID.CGGetCardInfo: 
            packet = new selnero.message.CGGetCardInfo();
            break;
        case selnero.message.MessageID.GCGetCardInfoRet: 
            packet = new selnero.message.GCGetCardInfoRet();
            break;
        case selnero.message.MessageID.CGGetCardCopyInfo: 
            packet = new selnero.message.CGGetCardCopyInfo();
            break;
        case selnero.message.MessageID.GCGetCardCopyInfoRet: 
            packet = new selnero.message.GCGetCardCopyInfoRet();
            break;
        case selnero.message.MessageID.CGActiveCardGroup: 
            packet = new selnero.message.CGActiveCardGroup();
            break;
        case selnero.message.MessageID.GCActiveCardGroupRet: 
            packet = new selnero.message.GCActiveCardGroupRet();
            break;
        case selnero.message.MessageID.CGRefreshCardShop: 
            packet = new selnero.message.CGRefreshCardShop();
            break;
        case selnero.message.MessageID.GCRefreshCardShopRet: 
            packet = new selnero.message.GCRefreshCardShopRet();
            break;
        case selnero.message.MessageID.CGBuyCard: 
            packet = new selnero.message.CGBuyCard();
            break;
        case selnero.message.MessageID.GCBuyCardRet: 
            packet = new selnero.message.GCBuyCardRet();
            break;
        case selnero.message.MessageID.CGResoveCard: 
            packet = new selnero.message.CGResoveCard();
            break;
        case selnero.message.MessageID.GCResoveCardRet: 
            packet = new selnero.message.GCResoveCardRet();
            break;
        case selnero.message.MessageID.GCSyncCardInfo: 
            packet = new selnero.message.GCSyncCardInfo();
            break;
        case selnero.message.MessageID.CGRefreshCardCopyInfo: 
            packet = new selnero.message.CGRefreshCardCopyInfo();
            break;
        case selnero.message.MessageID.GCRefreshCardCopyInfoRet: 
            packet = new selnero.message.GCRefreshCardCopyInfoRet();
            break;
        case selnero.message.MessageID.CGAskFashionList: 
            packet = new selnero.message.CGAskFashionList();
            break;
        case selnero.message.MessageID.GCAskFashionListRet: 
            packet = new selnero.message.GCAskFashionListRet();
            break;
        // Worked trace for sending: CreatePacket(MessageID.CGBuyFashion) builds the object, and
        // the caller fills whatever CGBuyFashion offers. ToByteArray then throws at the
        // IsInitialized check if the object is not ready. Otherwise it returns exactly
        // SerializedSize bytes, written by CGBuyFashion's WriteTo.
        case selnero.message.MessageID.CGBuyFashion: 
            packet = new selnero.message.CGBuyFashion();
            break;
        case selnero.message.MessageID.GCBuyFashionRet: 
            packet = new selnero.message.GCBuyFashionRet();
            break;
        case selnero.message.MessageID.CGPutOnFashion: 
            packet = new selnero.message.CGPutOnFashion();
            break;
        case selnero.message.MessageID.GCPutOnFashionRet: 
            packet = new selnero.message.GCPutOnFashionRet();
            break;
        case selnero.message.MessageID.GCFashionState: 
            packet = new selnero.message.GCFashionState();
            break;
        case selnero.message.MessageID.GCGetNewFashion: 
            packet = new selnero.message.GCGetNewFashion();
            break;
        case selnero.message.MessageID.GCRemoveFashion: 
            packet = new selnero.message.GCRemoveFashion();
            break;
        case selnero.message.MessageID.CGAskGoToGWGC: 
            packet = new selnero.message.CGAskGoToGWGC();
            break;
        case selnero.message.MessageID.GCAskGoToGWGCRet: 
            packet = new selnero.message.GCAskGoToGWGCRet();
            break;
        case selnero.message.MessageID.GCGWGCStart: 
            packet = new selnero.message.GCGWGCStart();
            break;
        // SSPlayerDisconnect is another SS id, like SSConnectRegist at the top, and sits among the
        // scene and game-start ids. Its position is irrelevant to lookup. The factory returns a
        // new SSPlayerDisconnect stamped with this id.
        case selnero.message.MessageID.SSPlayerDisconnect: 
            packet = new selnero.message.SSPlayerDisconnect();
            break;
        case selnero.message.MessageID.CGInitGame: 
            packet = new selnero.message.CGInitGame();
            break;
        case selnero.message.MessageID.GCInitGameRet: 
            packet = new selnero.message.GCInitGameRet();
            break;
        case selnero.message.MessageID.CGEnterScene: 
            packet = new selnero.message.CGEnterScene();
            break;
        case selnero.message.MessageID.GCEnterSceneRet: 
            packet = new selnero.message.GCEnterSceneRet();
            break;
        case selnero.message.MessageID.GCNotifyChangeScene: 
            packet = new selnero.message.GCNotifyChangeScene();
            break;
        case selnero.message.MessageID.SSPlayerEnterScene: 
            packet = new selnero.message.SSPlayerEnterScene();
            break;
        // Even for an id that may be requested often, such as CGHeartBeat, each call allocates a
        // new CGHeartBeat, because the factory has no pool or cache. A caller that wants to reuse
        // an object has to keep it itself. Reuse is possible because nothing in this base class
        // ties an object to a single send.
        case selnero.message.MessageID.CGHeartBeat: 
            packet = new selnero.message.CGHeartBeat();
            break;
        case selnero.message.MessageID.GCHeartBeatRet: 
            packet = new selnero.message.GCHeartBeatRet();
            break;
        case selnero.message.MessageID.GCNewPlayer: 
            packet = new selnero.message.GCNewPlayer();
            break;
        case selnero.message.MessageID.GCDeletePlayer: 
            packet = new selnero.message.GCDeletePlayer();
            break;
        case selnero.message.MessageID.GCNewChar: 
            packet = new selnero.message.GCNewChar();
            break;
        case selnero.message.MessageID.GCDeleteChar: 
            packet = new selnero.message.GCDeleteChar();
            break;
        case selnero.message.MessageID.GCAddAirDoor: 
            packet = new selnero.message.GCAddAirDoor();
            break;
        case selnero.message.MessageID.GCDelAirDoor: 
            packet = new selnero.message.GCDelAirDoor();
            break;
        case selnero.message.MessageID.CGChangePKMode: 
            packet = new selnero.message.CGChangePKMode();
            break;
        case selnero.message.MessageID.GCChangePKMode: 
            packet = new selnero.message.GCChangePKMode();
            break;
        case selnero.message.MessageID.CGQuickChangeScene: 
            packet = new selnero.message.CGQuickChangeScene();
            break;
        case selnero.message.MessageID.GCQuickChangeSceneRet: 
            packet = new selnero.message.GCQuickChangeSceneRet();
            break;
        case selnero.message.MessageID.CGAskChangeSceneCD: 
            packet = new selnero.message.CGAskChangeSceneCD();
            break;
        case selnero.message.MessageID.GCAskChangeSceneCDRet: 
            packet = new selnero.message.GCAskChangeSceneCDRet();
            break;
        // CGTransferPoint has no Ret section beside it, and the factory treats the
        // CGAskSublineInfo group that follows as unrelated. Any id listed here gives a non-null
        // object as long as its constructor completes, so null from CreatePacket means only that
        // the id has no section.
        case selnero.message.MessageID.CGTransferPoint: 
            packet = new selnero.message.CGTransferPoint();
            break;
        case selnero.message.MessageID.CGAskSublineInfo: 
            packet = new selnero.message.CGAskSublineInfo();
            break;
        case selnero.message.MessageID.GCRetSublineInfo: 
            packet = new selnero.message.GCRetSublineInfo();
            break;
        case selnero.message.MessageID.CGChangeSubline: 
            packet = new selnero.message.CGChangeSubline();
            break;
        case selnero.message.MessageID.GCChangeSublineRet: 
            packet = new selnero.message.GCChangeSublineRet();
            break;
        case selnero.message.MessageID.SSTruckEnterScene: 
            packet = new selnero.message.SSTruckEnterScene();
            break;
        case selnero.message.MessageID.GCAddCellMesh: 
            packet = new selnero.message.GCAddCellMesh();
            break;
        case selnero.message.MessageID.GCAddCellBrickDefine: 
            packet = new selnero.message.GCAddCellBrickDefine();
            break;
        case selnero.message.MessageID.CGSendInvite: 
            packet = new selnero.message.CGSendInvite();
            break;
        case selnero.message.MessageID.Msg_InviteInfo: 
            packet = new selnero.message.Msg_InviteInfo();
            break;
        case selnero.message.MessageID.GCRespInviteList: 
            packet = new selnero.message.GCRespInviteList();
            break;
        case selnero.message.MessageID.CGSendOperInvite: 
            packet = new selnero.message.CGSendOperInvite();
            break;
        case selnero.message.MessageID.Msg_TeamMemberInfo: 
            packet = new selnero.message.Msg_TeamMemberInfo();
            break;
        case selnero.message.MessageID.Msg_TeamInfo: 
            packet = new selnero.message.Msg_TeamInfo();
            break;
        case selnero.message.MessageID.Msg_WaitTeamInfo: 
            packet = new selnero.message.Msg_WaitTeamInfo();
            break;
        // The team ids start with CGMyTeam and GCMyTeamRet. No team state is kept here. The packet
        // built for CGMyTeam is a fresh, independent object, and getMessageID on it reports
        // CGMyTeam, whatever content is later placed in it, unless the concrete class itself
        // overwrites packetID.
        case selnero.message.MessageID.CGMyTeam: 
            packet = new selnero.message.CGMyTeam();
            break;
        case selnero.message.MessageID.GCMyTeamRet: 
            packet = new selnero.message.GCMyTeamRet();
            break;
        case selnero.message.MessageID.CGCreateTeam: 
            packet = new selnero.message.CGCreateTeam();
            break;
        case selnero.message.MessageID.CGApplyJoinSenceTeam: 
            packet = new selnero.message.CGApplyJoinSenceTeam();
            break;
        case selnero.message.MessageID.GCEnterTeamRet: 
            packet = new selnero.message.GCEnterTeamRet();
            break;
        case selnero.message.MessageID.CGQuiteTeam: 
            packet = new selnero.message.CGQuiteTeam();
            break;
        case selnero.message.MessageID.GCRespChangeTeamRet: 
            packet = new selnero.message.GCRespChangeTeamRet();
            break;
        case selnero.message.MessageID.CGDropTeam: 
            packet = new selnero.message.CGDropTeam();
            break;
        case selnero.message.MessageID.GCDropTeamRet: 
            packet = new selnero.message.GCDropTeamRet();
            break;
        case selnero.message.MessageID.CGChangeTeamLeader: 
            packet = new selnero.message.CGChangeTeamLeader();
            break;
        case selnero.message.MessageID.CGDeleteTeamMember: 
            packet = new selnero.message.CGDeleteTeamMember();
            break;
        case selnero.message.MessageID.GCRespLeaveTeam: 
            packet = new selnero.message.GCRespLeaveTeam();
            break;
        case selnero.message.MessageID.CGRefreshAroundPlayers: 
            packet = new selnero.message.CGRefreshAroundPlayers();
            break;
        case selnero.message.MessageID.GCRefreshAroundPlayersRet: 
            packet = new selnero.message.GCRefreshAroundPlayersRet();
            break;
        case selnero.message.MessageID.CGRefreshAroundTeams: 
            packet = new selnero.message.CGRefreshAroundTeams();
            break;
        case selnero.message.MessageID.GCRefreshAroundTeamsRet: 
            packet = new selnero.message.GCRefreshAroundTeamsRet();
            break;
        case selnero.message.MessageID.GCEnterTeamApply: 
            packet = new selnero.message.GCEnterTeamApply();
            break;
        // The voting and apply ids around CGCheckEnterTeamApply each map to one class.
        // CreatePacket fixes the type from the id, so parsing this message's bytes into an object
        // created for a different id would run the wrong MergeFrom. The id used for creation must
        // be the one that describes the bytes.
        case selnero.message.MessageID.CGCheckEnterTeamApply: 
            packet = new selnero.message.CGCheckEnterTeamApply();
            break;
        case selnero.message.MessageID.CGApplyEnterSence: 
            packet = new selnero.message.CGApplyEnterSence();
            break;
        case selnero.message.MessageID.GCRespStartVoteEnterSence: 
            packet = new selnero.message.GCRespStartVoteEnterSence();
            break;
        case selnero.message.MessageID.GCRespApplyEnterSenceRet: 
            packet = new selnero.message.GCRespApplyEnterSenceRet();
            break;
        case selnero.message.MessageID.CGVoteEnterSence: 
            packet = new selnero.message.CGVoteEnterSence();
            break;
        case selnero.message.MessageID.GCRespVoteOppose: 
            packet = new selnero.message.GCRespVoteOppose();
            break;
        case selnero.message.MessageID.GCRespVoteAgree: 
            packet = new selnero.message.GCRespVoteAgree();
            break;
        case selnero.message.MessageID.GCRespAllVoteSucc: 
            packet = new selnero.message.GCRespAllVoteSucc();
            break;
        case selnero.message.MessageID.CGSwitchAutoTeam: 
            packet = new selnero.message.CGSwitchAutoTeam();
            break;
        case selnero.message.MessageID.GCRespSwitchAutoTeam: 
            packet = new selnero.message.GCRespSwitchAutoTeam();
            break;
        case selnero.message.MessageID.GCRespTeamMemberOfflineRet: 
            packet = new selnero.message.GCRespTeamMemberOfflineRet();
            break;
        case selnero.message.MessageID.GCResTeampMemberDieRet: 
            packet = new selnero.message.GCResTeampMemberDieRet();
            break;
        case selnero.message.MessageID.GCResTeampMemberLeaveRet: 
            packet = new selnero.message.GCResTeampMemberLeaveRet();
            break;
        case selnero.message.MessageID.GCRespLeaveScene: 
            packet = new selnero.message.GCRespLeaveScene();
            break;
        case selnero.message.MessageID.Msg_TeamCopySenceInfo: 
            packet = new selnero.message.Msg_TeamCopySenceInfo();
            break;
        case selnero.message.MessageID.GCTeamCopySceneRet: 
            packet = new selnero.message.GCTeamCopySceneRet();
            break;
        // CGMakeTeamWithPlayer is followed by the WG team ids WGTeamResult and WGTeamDismiss. A
        // different prefix does not change handling. Each is a separate section producing its own
        // class, with packetID set from the argument.
        case selnero.message.MessageID.CGMakeTeamWithPlayer: 
            packet = new selnero.message.CGMakeTeamWithPlayer();
            break;
        case selnero.message.MessageID.WGTeamResult: 
            packet = new selnero.message.WGTeamResult();
            break;
        case selnero.message.MessageID.WGTeamDismiss: 
            packet = new selnero.message.WGTeamDismiss();
            break;
        case selnero.message.MessageID.CGBeginTeamCall: 
            packet = new selnero.message.CGBeginTeamCall();
            break;
        case selnero.message.MessageID.GCNotifyTeamCall: 
            packet = new selnero.message.GCNotifyTeamCall();
            break;
        case selnero.message.MessageID.CGAgreeTeamCall: 
            packet = new selnero.message.CGAgreeTeamCall();
            break;
        case selnero.message.MessageID.CGOperTeamFollow: 
            packet = new selnero.message.CGOperTeamFollow();
            break;
        case selnero.message.MessageID.GCOperTeamFollow: 
            packet = new selnero.message.GCOperTeamFollow();
            break;
        case selnero.message.MessageID.GCNotifyTeamFollow: 
            packet = new selnero.message.GCNotifyTeamFollow();
            break;
        case selnero.message.MessageID.CGAgreeTeamFollow: 
            packet = new selnero.message.CGAgreeTeamFollow();
            break;
        case selnero.message.MessageID.CGAskMemberSceneId: 
            packet = new selnero.message.CGAskMemberSceneId();
            break;
        case selnero.message.MessageID.GCAskMemberSceneIdRet: 
            packet = new selnero.message.GCAskMemberSceneIdRet();
            break;
        case selnero.message.MessageID.CGIsInTeamPublish: 
            packet = new selnero.message.CGIsInTeamPublish();
            break;
        case selnero.message.MessageID.GCIsInTeamPublishRet: 
            packet = new selnero.message.GCIsInTeamPublishRet();
            break;
        case selnero.message.MessageID.CGTeamPublish: 
            packet = new selnero.message.CGTeamPublish();
            break;
        case selnero.message.MessageID.GCTeamPublishRet: 
            packet = new selnero.message.GCTeamPublishRet();
            break;
        case selnero.message.MessageID.CGCancelTeamPublish: 
            packet = new selnero.message.CGCancelTeamPublish();
            break;
        case selnero.message.MessageID.GCCancelTeamPublishRet: 
            packet = new selnero.message.GCCancelTeamPublishRet();
            break;
        // The team-publish ids come in request and reply pairs, ending with this list request and
        // GCAskTeamPublishListRet. A call returns a new CGAskTeamPublishList. Any list content
        // comes only from MergeFrom or from the concrete type, since the factory passes no data to
        // constructors.
        case selnero.message.MessageID.CGAskTeamPublishList: 
            packet = new selnero.message.CGAskTeamPublishList();
            break;
        case selnero.message.MessageID.GCAskTeamPublishListRet: 
            packet = new selnero.message.GCAskTeamPublishListRet();
            break;
        case selnero.message.MessageID.CGAskLansquenetInfo: 
            packet = new selnero.message.CGAskLansquenetInfo();
            break;
        case selnero.message.MessageID.Msg_LansqueneInfo: 
            packet = new selnero.message.Msg_LansqueneInfo();
            break;
        case selnero.message.MessageID.GCAskLansquenetRet: 
            packet = new selnero.message.GCAskLansquenetRet();
            break;
        case selnero.message.MessageID.CGLansquenetSelect: 
            packet = new selnero.message.CGLansquenetSelect();
            break;
        case selnero.message.MessageID.GCLansquenetSelectRet: 
            packet = new selnero.message.GCLansquenetSelectRet();
            break;
        case selnero.message.MessageID.WGLanNoticeJoin: 
            packet = new selnero.message.WGLanNoticeJoin();
            break;
        case selnero.message.MessageID.GCLanNoticeJoin: 
            packet = new selnero.message.GCLanNoticeJoin();
            break;
        case selnero.message.MessageID.CGCallPersonTeam: 
            packet = new selnero.message.CGCallPersonTeam();
            break;
        case selnero.message.MessageID.GCCallPersonTeamRet: 
            packet = new selnero.message.GCCallPersonTeamRet();
            break;
        case selnero.message.MessageID.CGQuickJoinTeam: 
            packet = new selnero.message.CGQuickJoinTeam();
            break;
        case selnero.message.MessageID.GCQuickJoinTeamRet: 
            packet = new selnero.message.GCQuickJoinTeamRet();
            break;
        case selnero.message.MessageID.GCQuickJoinNewPublish: 
            packet = new selnero.message.GCQuickJoinNewPublish();
            break;
        case selnero.message.MessageID.GCSyncRecruitInfo: 
            packet = new selnero.message.GCSyncRecruitInfo();
            break;
        // CGChatMessage is a separate member from Msg_ChatMessage near the top of the switch and
        // from GCChatMessage below it, and the three build three different classes. Passing
        // MessageID.CGChatMessage gives a CGChatMessage with packetID CGChatMessage, never one of
        // the other two.
        case selnero.message.MessageID.CGChatMessage: 
            packet = new selnero.message.CGChatMessage();
            break;
        case selnero.message.MessageID.CGWorldChatTimes: 
            packet = new selnero.message.CGWorldChatTimes();
            break;
        case selnero.message.MessageID.CGChatUrl: 
            packet = new selnero.message.CGChatUrl();
            break;
        case selnero.message.MessageID.GCChatMessage: 
            packet = new selnero.message.GCChatMessage();
            break;
        case selnero.message.MessageID.GCWorldChatTimes: 
            packet = new selnero.message.GCWorldChatTimes();
            break;
        case selnero.message.MessageID.GCChatItemUrl: 
            packet = new selnero.message.GCChatItemUrl();
            break;
        case selnero.message.MessageID.GCChatTreasureUrl: 
            packet = new selnero.message.GCChatTreasureUrl();
            break;
        case selnero.message.MessageID.GWChatUrl: 
            packet = new selnero.message.GWChatUrl();
            break;
        case selnero.message.MessageID.WGChatUrl: 
            packet = new selnero.message.WGChatUrl();
            break;
        case selnero.message.MessageID.Msg_FriendInfo: 
            packet = new selnero.message.Msg_FriendInfo();
            break;
        case selnero.message.MessageID.CGAskFriendList: 
            packet = new selnero.message.CGAskFriendList();
            break;
        case selnero.message.MessageID.GCAskFriendListRet: 
            packet = new selnero.message.GCAskFriendListRet();
            break;
        case selnero.message.MessageID.CGAddFriend: 
            packet = new selnero.message.CGAddFriend();
            break;
        case selnero.message.MessageID.GCAddFriendRet: 
            packet = new selnero.message.GCAddFriendRet();
            break;
        // GCFriendApplyNotify and GCEnemyAddNotify have no CG counterpart beside them. Such ids
        // are created the same way as paired ones. getMessageID on the result returns
        // GCFriendApplyNotify, because the shared step copies the argument into packetID.
        case selnero.message.MessageID.GCFriendApplyNotify: 
            packet = new selnero.message.GCFriendApplyNotify();
            break;
        case selnero.message.MessageID.GCEnemyAddNotify: 
            packet = new selnero.message.GCEnemyAddNotify();
            break;
        case selnero.message.MessageID.CGOperFriendApply: 
            packet = new selnero.message.CGOperFriendApply();
            break;
        case selnero.message.MessageID.CGDeleteFriend: 
            packet = new selnero.message.CGDeleteFriend();
            break;
        case selnero.message.MessageID.GCDeleteFriendRet: 
            packet = new selnero.message.GCDeleteFriendRet();
            break;
        case selnero.message.MessageID.GCRefreshFriendRet: 
            packet = new selnero.message.GCRefreshFriendRet();
            break;
        case selnero.message.MessageID.CGSearchFriendByName: 
            packet = new selnero.message.CGSearchFriendByName();
            break;
        case selnero.message.MessageID.GCRefreshFriendInfo: 
            packet = new selnero.message.GCRefreshFriendInfo();
            break;
        case selnero.message.MessageID.CGTrackingEnemy: 
            packet = new selnero.message.CGTrackingEnemy();
            break;
        case selnero.message.MessageID.GCTrackingEnemyRet: 
            packet = new selnero.message.GCTrackingEnemyRet();
            break;
        case selnero.message.MessageID.CGGiveFlower: 
            packet = new selnero.message.CGGiveFlower();
            break;
        case selnero.message.MessageID.GCGiveFlowerRet: 
            packet = new selnero.message.GCGiveFlowerRet();
            break;
        case selnero.message.MessageID.GCReceiveFlowerRet: 
            packet = new selnero.message.GCReceiveFlowerRet();
            break;
        case selnero.message.MessageID.CGAskFriendApplyInfoList: 
            packet = new selnero.message.CGAskFriendApplyInfoList();
            break;
        case selnero.message.MessageID.GCRefreshFriendApplyRet: 
            packet = new selnero.message.GCRefreshFriendApplyRet();
            break;
        case selnero.message.MessageID.GCAskFriendApplyInfoListRet: 
            packet = new selnero.message.GCAskFriendApplyInfoListRet();
            break;
        case selnero.message.MessageID.GCOperFriendApplyRet: 
            packet = new selnero.message.GCOperFriendApplyRet();
            break;
        // The gang ids begin here. The GC section that follows is named GCGetAllGangInfo, with no
        // Ret suffix. The factory only needs each label and class to exist. For this id it builds
        // a new CGGetAllGangInfo, and for the next one a GCGetAllGangInfo.
        case selnero.message.MessageID.CGGetAllGangInfo: 
            packet = new selnero.message.CGGetAllGangInfo();
            break;
        case selnero.message.MessageID.GCGetAllGangInfo: 
            packet = new selnero.message.GCGetAllGangInfo();
            break;
        case selnero.message.MessageID.CGGetMyGangDetail: 
            packet = new selnero.message.CGGetMyGangDetail();
            break;
        case selnero.message.MessageID.GCGetMyGangDetail: 
            packet = new selnero.message.GCGetMyGangDetail();
            break;
        case selnero.message.MessageID.CGGetGangMembers: 
            packet = new selnero.message.CGGetGangMembers();
            break;
        case selnero.message.MessageID.GCGetGangMembers: 
            packet = new selnero.message.GCGetGangMembers();
            break;
        case selnero.message.MessageID.CGCreateGang: 
            packet = new selnero.message.CGCreateGang();
            break;
        case selnero.message.MessageID.GCCreateGang: 
            packet = new selnero.message.GCCreateGang();
            break;
        case selnero.message.MessageID.CGApplyGang: 
            packet = new selnero.message.CGApplyGang();
            break;
        case selnero.message.MessageID.GCApplyGang: 
            packet = new selnero.message.GCApplyGang();
            break;
        case selnero.message.MessageID.CGAgreeApplyGang: 
            packet = new selnero.message.CGAgreeApplyGang();
            break;
        case selnero.message.MessageID.GCAgreeApplyGang: 
            packet = new selnero.message.GCAgreeApplyGang();
            break;
        case selnero.message.MessageID.CGKickOut: 
            packet = new selnero.message.CGKickOut();
            break;
        case selnero.message.MessageID.GCKickOut: 
            packet = new selnero.message.GCKickOut();
            break;
        case selnero.message.MessageID.CGChangeNotice: 
            packet = new selnero.message.CGChangeNotice();
            break;
        case selnero.message.MessageID.GCChangeNotice: 
            packet = new selnero.message.GCChangeNotice();
            break;
        // CGChangeJob is followed by GCChangeJob and GCChangeJobNotify, so one CG name sits beside
        // two GC names, each with its own section. Requesting GCChangeJobNotify constructs that
        // class, not GCChangeJob, because sections never fall through into one another.
        case selnero.message.MessageID.CGChangeJob: 
            packet = new selnero.message.CGChangeJob();
            break;
        case selnero.message.MessageID.GCChangeJob: 
            packet = new selnero.message.GCChangeJob();
            break;
        case selnero.message.MessageID.GCChangeJobNotify: 
            packet = new selnero.message.GCChangeJobNotify();
            break;
        case selnero.message.MessageID.CGDestoryGang: 
            packet = new selnero.message.CGDestoryGang();
            break;
        case selnero.message.MessageID.GCDestoryGang: 
            packet = new selnero.message.GCDestoryGang();
            break;
        case selnero.message.MessageID.CGInvite: 
            packet = new selnero.message.CGInvite();
            break;
        case selnero.message.MessageID.GCInviteSelect: 
            packet = new selnero.message.GCInviteSelect();
            break;
        case selnero.message.MessageID.Msg_InviteVo: 
            packet = new selnero.message.Msg_InviteVo();
            break;
        case selnero.message.MessageID.CGInviteById: 
            packet = new selnero.message.CGInviteById();
            break;
        case selnero.message.MessageID.CGInviteByNM: 
            packet = new selnero.message.CGInviteByNM();
            break;
        case selnero.message.MessageID.GCInvite: 
            packet = new selnero.message.GCInvite();
            break;
        case selnero.message.MessageID.GCInviteAsk: 
            packet = new selnero.message.GCInviteAsk();
            break;
        case selnero.message.MessageID.CGAgreeInvite: 
            packet = new selnero.message.CGAgreeInvite();
            break;
        case selnero.message.MessageID.CGGetApplyMembers: 
            packet = new selnero.message.CGGetApplyMembers();
            break;
        case selnero.message.MessageID.GCGetApplyMembers: 
            packet = new selnero.message.GCGetApplyMembers();
            break;
        case selnero.message.MessageID.CGOutGang: 
            packet = new selnero.message.CGOutGang();
            break;
        case selnero.message.MessageID.GCOutGang: 
            packet = new selnero.message.GCOutGang();
            break;
        case selnero.message.MessageID.GCRefreshGangId: 
            packet = new selnero.message.GCRefreshGangId();
            break;
        // CGSetApplyAtk and GCSetApplyAtk differ only in their prefix, but they are different enum
        // members and different classes. An id for one never yields the other's type, and each
        // object reports its own id through getMessageID.
        case selnero.message.MessageID.CGSetApplyAtk: 
            packet = new selnero.message.CGSetApplyAtk();
            break;
        case selnero.message.MessageID.GCSetApplyAtk: 
            packet = new selnero.message.GCSetApplyAtk();
            break;
        case selnero.message.MessageID.CGGangSendMail: 
            packet = new selnero.message.CGGangSendMail();
            break;
        case selnero.message.MessageID.GCGangSendMailRet: 
            packet = new selnero.message.GCGangSendMailRet();
            break;
        case selnero.message.MessageID.GCRefreshGangContribution: 
            packet = new selnero.message.GCRefreshGangContribution();
            break;
        case selnero.message.MessageID.GCRefreshGangWealth: 
            packet = new selnero.message.GCRefreshGangWealth();
            break;
        case selnero.message.MessageID.GCRefreshGangBuildPoint: 
            packet = new selnero.message.GCRefreshGangBuildPoint();
            break;
        case selnero.message.MessageID.GCRefreshGangActivity: 
            packet = new selnero.message.GCRefreshGangActivity();
            break;
        case selnero.message.MessageID.CGGiveMoney: 
            packet = new selnero.message.CGGiveMoney();
            break;
        case selnero.message.MessageID.GCGiveMoney: 
            packet = new selnero.message.GCGiveMoney();
            break;
        case selnero.message.MessageID.CGRefreshGangDonate: 
            packet = new selnero.message.CGRefreshGangDonate();
            break;
        case selnero.message.MessageID.GCRefreshGangDonateRet: 
            packet = new selnero.message.GCRefreshGangDonateRet();
            break;
        case selnero.message.MessageID.CGGangLvUp: 
            packet = new selnero.message.CGGangLvUp();
            break;
        case selnero.message.MessageID.GCGangLvUp: 
            packet = new selnero.message.GCGangLvUp();
            break;
        // The gang fight ids here are built with parameterless constructors, like the rest. None
        // of them receives the id or any data at construction. The id arrives only through the
        // packetID assignment after the switch, which is why that step runs for every non-null
        // result.
        case selnero.message.MessageID.CGGangFightDetail: 
            packet = new selnero.message.CGGangFightDetail();
            break;
        case selnero.message.MessageID.GCGangFightDetail: 
            packet = new selnero.message.GCGangFightDetail();
            break;
        case selnero.message.MessageID.GCGangFightStatusNotify: 
            packet = new selnero.message.GCGangFightStatusNotify();
            break;
        case selnero.message.MessageID.CGEnterFight: 
            packet = new selnero.message.CGEnterFight();
            break;
        case selnero.message.MessageID.GCEnterFightRet: 
            packet = new selnero.message.GCEnterFightRet();
            break;
        case selnero.message.MessageID.GCFinishGangFight: 
            packet = new selnero.message.GCFinishGangFight();
            break;
        case selnero.message.MessageID.GCRefreshGangFightStatus: 
            packet = new selnero.message.GCRefreshGangFightStatus();
            break;
        case selnero.message.MessageID.GCRefreshBeKilledCount: 
            packet = new selnero.message.GCRefreshBeKilledCount();
            break;
        case selnero.message.MessageID.CGAskAddCollectionBuff: 
            packet = new selnero.message.CGAskAddCollectionBuff();
            break;
        case selnero.message.MessageID.GCAskAddCollectionBuffRet: 
            packet = new selnero.message.GCAskAddCollectionBuffRet();
            break;
        case selnero.message.MessageID.CGCommitCollectionItem: 
            packet = new selnero.message.CGCommitCollectionItem();
            break;
        case selnero.message.MessageID.GCCommitCollectionItemRet: 
            packet = new selnero.message.GCCommitCollectionItemRet();
            break;
        case selnero.message.MessageID.GCGangFightScoreChanged: 
            packet = new selnero.message.GCGangFightScoreChanged();
            break;
        case selnero.message.MessageID.CGWefareRewardInfo: 
            packet = new selnero.message.CGWefareRewardInfo();
            break;
        case selnero.message.MessageID.GCWefareRewardInfoRet: 
            packet = new selnero.message.GCWefareRewardInfoRet();
            break;
        case selnero.message.MessageID.CGReceiveWefare: 
            packet = new selnero.message.CGReceiveWefare();
            break;
        case selnero.message.MessageID.GCRetReceiveWefare: 
            packet = new selnero.message.GCRetReceiveWefare();
            break;
        case selnero.message.MessageID.CGReceiveGangGift: 
            packet = new selnero.message.CGReceiveGangGift();
            break;
        // GCReceiveGangGiftRet follows its CGReceiveGangGift section. Calling CreatePacket with
        // this id returns the Ret class. To decode bytes of this message, the caller creates the
        // object with this id and then calls ParseFrom on it, so the Ret class's MergeFrom reads
        // them.
        case selnero.message.MessageID.GCReceiveGangGiftRet: 
            packet = new selnero.message.GCReceiveGangGiftRet();
            break;
        case selnero.message.MessageID.CGLevelupGangBuilding: 
            packet = new selnero.message.CGLevelupGangBuilding();
            break;
        case selnero.message.MessageID.GCLevelupGangBuildingRet: 
            packet = new selnero.message.GCLevelupGangBuildingRet();
            break;
        case selnero.message.MessageID.CGStudyGangSkill: 
            packet = new selnero.message.CGStudyGangSkill();
            break;
        case selnero.message.MessageID.GCStudyGangSkillRet: 
            packet = new selnero.message.GCStudyGangSkillRet();
            break;
        case selnero.message.MessageID.CGGetOneGangDetail: 
            packet = new selnero.message.CGGetOneGangDetail();
            break;
        case selnero.message.MessageID.GCGetOneGangDetailRet: 
            packet = new selnero.message.GCGetOneGangDetailRet();
            break;
        case selnero.message.MessageID.GCRefreshGangFightScore: 
            packet = new selnero.message.GCRefreshGangFightScore();
            break;
        case selnero.message.MessageID.CGDistributeGangGift: 
            packet = new selnero.message.CGDistributeGangGift();
            break;
        case selnero.message.MessageID.GCDistributeGangGiftRet: 
            packet = new selnero.message.GCDistributeGangGiftRet();
            break;
        case selnero.message.MessageID.CGGangCircleMission: 
            packet = new selnero.message.CGGangCircleMission();
            break;
        case selnero.message.MessageID.GCGangCircleMissionRet: 
            packet = new selnero.message.GCGangCircleMissionRet();
            break;
        case selnero.message.MessageID.CGGangActivityStatus: 
            packet = new selnero.message.CGGangActivityStatus();
            break;
        case selnero.message.MessageID.GCGangActivityStatusRet: 
            packet = new selnero.message.GCGangActivityStatusRet();
            break;
        // The AA ids are treated like any other names. CreatePacket(MessageID.CGAAJoin) builds a
        // CGAAJoin and stamps the id. Nothing in the factory interprets a prefix or any part of a
        // name; the mapping is exactly the label and constructor written in each section.
        case selnero.message.MessageID.CGAAJoin: 
            packet = new selnero.message.CGAAJoin();
            break;
        case selnero.message.MessageID.GCAAJoinRet: 
            packet = new selnero.message.GCAAJoinRet();
            break;
        case selnero.message.MessageID.CGAAResult: 
            packet = new selnero.message.CGAAResult();
            break;
        case selnero.message.MessageID.GCAAResultRet: 
            packet = new selnero.message.GCAAResultRet();
            break;
        case selnero.message.MessageID.GCAASynch: 
            packet = new selnero.message.GCAASynch();
            break;
        case selnero.message.MessageID.CGAARemove: 
            packet = new selnero.message.CGAARemove();
            break;
        case selnero.message.MessageID.GCAARemoveRet: 
            packet = new selnero.message.GCAARemoveRet();
            break;
        case selnero.message.MessageID.CGAAFindOut: 
            packet = new selnero.message.CGAAFindOut();
            break;
        case selnero.message.MessageID.GCAAFindOutRet: 
            packet = new selnero.message.GCAAFindOutRet();
            break;
        case selnero.message.MessageID.CGAAUseItem: 
            packet = new selnero.message.CGAAUseItem();
            break;
        case selnero.message.MessageID.GCAAUseItemRet: 
            packet = new selnero.message.GCAAUseItemRet();
            break;
        case selnero.message.MessageID.GCAAOverTime: 
            packet = new selnero.message.GCAAOverTime();
            break;
        case selnero.message.MessageID.GCExamFirstPrompt: 
            packet = new selnero.message.GCExamFirstPrompt();
            break;
        case selnero.message.MessageID.CGAskExamStatus: 
            packet = new selnero.message.CGAskExamStatus();
            break;
        case selnero.message.MessageID.GCAskExamStatusRet: 
            packet = new selnero.message.GCAskExamStatusRet();
            break;
        // CGGangTruck's GC partner is GCRetGangTruck, with Ret placed after the prefix rather than
        // at the end. The factory does not depend on naming patterns. It only maps each listed
        // member to the constructor written beside it, so this id yields a new CGGangTruck.
        case selnero.message.MessageID.CGGangTruck: 
            packet = new selnero.message.CGGangTruck();
            break;
        case selnero.message.MessageID.GCRetGangTruck: 
            packet = new selnero.message.GCRetGangTruck();
            break;
        case selnero.message.MessageID.CGGatherCanGo: 
            packet = new selnero.message.CGGatherCanGo();
            break;
        case selnero.message.MessageID.GCGatherCanGoRet: 
            packet = new selnero.message.GCGatherCanGoRet();
            break;
        case selnero.message.MessageID.CGGatherCheck: 
            packet = new selnero.message.CGGatherCheck();
            break;
        case selnero.message.MessageID.GCGatherCheckRet: 
            packet = new selnero.message.GCGatherCheckRet();
            break;
        case selnero.message.MessageID.CGGatherBegin: 
            packet = new selnero.message.CGGatherBegin();
            break;
        case selnero.message.MessageID.GCGatherBeginRet: 
            packet = new selnero.message.GCGatherBeginRet();
            break;
        case selnero.message.MessageID.CGGatherSync: 
            packet = new selnero.message.CGGatherSync();
            break;
        case selnero.message.MessageID.GCGatherSyncRet: 
            packet = new selnero.message.GCGatherSyncRet();
            break;
        case selnero.message.MessageID.GCGatherStop: 
            packet = new selnero.message.GCGatherStop();
            break;
        case selnero.message.MessageID.CGGatherInterrpt: 
            packet = new selnero.message.CGGatherInterrpt();
            break;
        case selnero.message.MessageID.GCGatherChange: 
            packet = new selnero.message.GCGatherChange();
            break;
        case selnero.message.MessageID.CGGangDazuoOpenAsk: 
            packet = new selnero.message.CGGangDazuoOpenAsk();
            break;
        case selnero.message.MessageID.GCGangDazuoOpenAskRet: 
            packet = new selnero.message.GCGangDazuoOpenAskRet();
            break;
        case selnero.message.MessageID.CGGangDazuoOpen: 
            packet = new selnero.message.CGGangDazuoOpen();
            break;
        // CGGangActiveBeast, CGGangAskBeastInfo and the beast ids after them each produce a single
        // object of their own class. Some of them, such as CGGangClearDevil and CGGangBeastFeed,
        // have no GC section beside them, which the factory does not require.
        case selnero.message.MessageID.CGGangActiveBeast: 
            packet = new selnero.message.CGGangActiveBeast();
            break;
        case selnero.message.MessageID.CGGangAskBeastInfo: 
            packet = new selnero.message.CGGangAskBeastInfo();
            break;
        case selnero.message.MessageID.GCRetGangBeastInfo: 
            packet = new selnero.message.GCRetGangBeastInfo();
            break;
        case selnero.message.MessageID.CGGangClearDevil: 
            packet = new selnero.message.CGGangClearDevil();
            break;
        case selnero.message.MessageID.CGGangBeastFeed: 
            packet = new selnero.message.CGGangBeastFeed();
            break;
        case selnero.message.MessageID.CGGangCopyEnter: 
            packet = new selnero.message.CGGangCopyEnter();
            break;
        case selnero.message.MessageID.GCGangCopyEnterRet: 
            packet = new selnero.message.GCGangCopyEnterRet();
            break;
        case selnero.message.MessageID.CGGangDefenceOpen: 
            packet = new selnero.message.CGGangDefenceOpen();
            break;
        case selnero.message.MessageID.GCGangDefenceOpenRet: 
            packet = new selnero.message.GCGangDefenceOpenRet();
            break;
        case selnero.message.MessageID.GCGangManorClose: 
            packet = new selnero.message.GCGangManorClose();
            break;
        case selnero.message.MessageID.GCGangCopyNotice: 
            packet = new selnero.message.GCGangCopyNotice();
            break;
        case selnero.message.MessageID.CGGangCopyStatus: 
            packet = new selnero.message.CGGangCopyStatus();
            break;
        case selnero.message.MessageID.CGAskGangTree: 
            packet = new selnero.message.CGAskGangTree();
            break;
        case selnero.message.MessageID.GCAskGangTreeRet: 
            packet = new selnero.message.GCAskGangTreeRet();
            break;
        case selnero.message.MessageID.CGAskTrainGangTree: 
            packet = new selnero.message.CGAskTrainGangTree();
            break;
        case selnero.message.MessageID.GCAskTrainGangTreeRet: 
            packet = new selnero.message.GCAskTrainGangTreeRet();
            break;
        case selnero.message.MessageID.CGAskPrayGangTree: 
            packet = new selnero.message.CGAskPrayGangTree();
            break;
        case selnero.message.MessageID.GCAskPrayGangTreeRet: 
            packet = new selnero.message.GCAskPrayGangTreeRet();
            break;
        // Among the gang tree ids, Msg_TreeBubble sits between CG and GC sections, and its
        // position has no effect. CreatePacket(MessageID.CGAskStartPourGangTree) returns a new
        // CGAskStartPourGangTree whose getMessageID reports this id.
        case selnero.message.MessageID.CGAskStartPourGangTree: 
            packet = new selnero.message.CGAskStartPourGangTree();
            break;
        case selnero.message.MessageID.GCAskStartPourGangTreeRet: 
            packet = new selnero.message.GCAskStartPourGangTreeRet();
            break;
        case selnero.message.MessageID.Msg_TreeBubble: 
            packet = new selnero.message.Msg_TreeBubble();
            break;
        case selnero.message.MessageID.GCGangTreeBubbleRet: 
            packet = new selnero.message.GCGangTreeBubbleRet();
            break;
        case selnero.message.MessageID.CGClickGangTreeBubble: 
            packet = new selnero.message.CGClickGangTreeBubble();
            break;
        case selnero.message.MessageID.GCClickGangTreeBubbleRet: 
            packet = new selnero.message.GCClickGangTreeBubbleRet();
            break;
        case selnero.message.MessageID.GCSendGangTreeAwardRet: 
            packet = new selnero.message.GCSendGangTreeAwardRet();
            break;
        case selnero.message.MessageID.CGAskGangTreePointInfo: 
            packet = new selnero.message.CGAskGangTreePointInfo();
            break;
        case selnero.message.MessageID.GCAskGangTreePointInfoRet: 
            packet = new selnero.message.GCAskGangTreePointInfoRet();
            break;
        case selnero.message.MessageID.CGAskGangTreeFruit: 
            packet = new selnero.message.CGAskGangTreeFruit();
            break;
        case selnero.message.MessageID.GCAskGangTreeFruitRet: 
            packet = new selnero.message.GCAskGangTreeFruitRet();
            break;
        case selnero.message.MessageID.GCCurrentGangTreePoint: 
            packet = new selnero.message.GCCurrentGangTreePoint();
            break;
        case selnero.message.MessageID.CGGangOutInfo: 
            packet = new selnero.message.CGGangOutInfo();
            break;
        case selnero.message.MessageID.GCGangOutInfoRet: 
            packet = new selnero.message.GCGangOutInfoRet();
            break;
        case selnero.message.MessageID.CGGetCurActInfo: 
            packet = new selnero.message.CGGetCurActInfo();
            break;
        case selnero.message.MessageID.GCGetCurActInfo: 
            packet = new selnero.message.GCGetCurActInfo();
            break;
        // GWGetCurActInfo and WGGetCurActInfo sit beside the CG and GC versions of the same name:
        // four ids, four classes. The caller picks one by the id it passes, and the factory never
        // substitutes one for another.
        case selnero.message.MessageID.GWGetCurActInfo: 
            packet = new selnero.message.GWGetCurActInfo();
            break;
        case selnero.message.MessageID.WGGetCurActInfo: 
            packet = new selnero.message.WGGetCurActInfo();
            break;
        case selnero.message.MessageID.WGSyncActInfo: 
            packet = new selnero.message.WGSyncActInfo();
            break;
        case selnero.message.MessageID.GCSyncActInfo: 
            packet = new selnero.message.GCSyncActInfo();
            break;
        case selnero.message.MessageID.CGGangPreFight: 
            packet = new selnero.message.CGGangPreFight();
            break;
        case selnero.message.MessageID.GCGangPreFightRet: 
            packet = new selnero.message.GCGangPreFightRet();
            break;
        case selnero.message.MessageID.CGGetBetInfoList: 
            packet = new selnero.message.CGGetBetInfoList();
            break;
        case selnero.message.MessageID.GCGetBetInfoListRet: 
            packet = new selnero.message.GCGetBetInfoListRet();
            break;
        case selnero.message.MessageID.CGBet: 
            packet = new selnero.message.CGBet();
            break;
        case selnero.message.MessageID.GCBetRet: 
            packet = new selnero.message.GCBetRet();
            break;
        case selnero.message.MessageID.Msg_ResourceInfo: 
            packet = new selnero.message.Msg_ResourceInfo();
            break;
        case selnero.message.MessageID.CGAskResource: 
            packet = new selnero.message.CGAskResource();
            break;
        case selnero.message.MessageID.GCAskResourceRet: 
            packet = new selnero.message.GCAskResourceRet();
            break;
        case selnero.message.MessageID.CGResourceFind: 
            packet = new selnero.message.CGResourceFind();
            break;
        case selnero.message.MessageID.GCResourceFindRet: 
            packet = new selnero.message.GCResourceFindRet();
            break;
        case selnero.message.MessageID.CGResourceFindAll: 
            packet = new selnero.message.CGResourceFindAll();
            break;
        case selnero.message.MessageID.GCResourceFindAllRet: 
            packet = new selnero.message.GCResourceFindAllRet();
            break;
        // Msg_WinGangInfo is a Msg_ id placed among the gang fight win sections. Like the other
        // Msg_ sections, it is created empty and gets its id from the shared step. ToByteArray on
        // it depends on its own IsInitialized and SerializedSize.
        case selnero.message.MessageID.Msg_WinGangInfo: 
            packet = new selnero.message.Msg_WinGangInfo();
            break;
        case selnero.message.MessageID.CGAskGangFightWinInfo: 
            packet = new selnero.message.CGAskGangFightWinInfo();
            break;
        case selnero.message.MessageID.GCAskGangFightWinInfoRet: 
            packet = new selnero.message.GCAskGangFightWinInfoRet();
            break;
        case selnero.message.MessageID.CGSetWinGangMember: 
            packet = new selnero.message.CGSetWinGangMember();
            break;
        case selnero.message.MessageID.GCRobFightNoticeAll: 
            packet = new selnero.message.GCRobFightNoticeAll();
            break;
        case selnero.message.MessageID.GCPlayerDie: 
            packet = new selnero.message.GCPlayerDie();
            break;
        case selnero.message.MessageID.GCRobFightCopyState: 
            packet = new selnero.message.GCRobFightCopyState();
            break;
        case selnero.message.MessageID.GCRobFightEnd: 
            packet = new selnero.message.GCRobFightEnd();
            break;
        case selnero.message.MessageID.GCRobFightIntegralSync: 
            packet = new selnero.message.GCRobFightIntegralSync();
            break;
        case selnero.message.MessageID.CGGetRotateTableInfo: 
            packet = new selnero.message.CGGetRotateTableInfo();
            break;
        case selnero.message.MessageID.GCGetRotateTableInfoRet: 
            packet = new selnero.message.GCGetRotateTableInfoRet();
            break;
        case selnero.message.MessageID.CGOpenRotateTable: 
            packet = new selnero.message.CGOpenRotateTable();
            break;
        case selnero.message.MessageID.GCOpenRotateTableRet: 
            packet = new selnero.message.GCOpenRotateTableRet();
            break;
        case selnero.message.MessageID.CGTableRotate: 
            packet = new selnero.message.CGTableRotate();
            break;
        case selnero.message.MessageID.GCTableRotateRet: 
            packet = new selnero.message.GCTableRotateRet();
            break;
        case selnero.message.MessageID.CGRefreshTable: 
            packet = new selnero.message.CGRefreshTable();
            break;
        // GCRefreshTableRet belongs to the rotate-table ids, which end with Msg_RotateResult and
        // GCAsynPlayerTableInfo. The factory builds only what the id names. A call with
        // MessageID.GCRefreshTableRet yields a GCRefreshTableRet with packetID GCRefreshTableRet.
        case selnero.message.MessageID.GCRefreshTableRet: 
            packet = new selnero.message.GCRefreshTableRet();
            break;
        case selnero.message.MessageID.GCRotateTableClose: 
            packet = new selnero.message.GCRotateTableClose();
            break;
        case selnero.message.MessageID.Msg_RotateResult: 
            packet = new selnero.message.Msg_RotateResult();
            break;
        case selnero.message.MessageID.GCAsynPlayerTableInfo: 
            packet = new selnero.message.GCAsynPlayerTableInfo();
            break;
        case selnero.message.MessageID.CGBuyRebate: 
            packet = new selnero.message.CGBuyRebate();
            break;
        case selnero.message.MessageID.GCBuyRebateRet: 
            packet = new selnero.message.GCBuyRebateRet();
            break;
        case selnero.message.MessageID.CGGetDiceInfo: 
            packet = new selnero.message.CGGetDiceInfo();
            break;
        case selnero.message.MessageID.GCGetDiceInfoRet: 
            packet = new selnero.message.GCGetDiceInfoRet();
            break;
        case selnero.message.MessageID.CGThrowDice: 
            packet = new selnero.message.CGThrowDice();
            break;
        case selnero.message.MessageID.GCThrowDiceRet: 
            packet = new selnero.message.GCThrowDiceRet();
            break;
        case selnero.message.MessageID.CGAskRedpacket: 
            packet = new selnero.message.CGAskRedpacket();
            break;
        case selnero.message.MessageID.GCAskRedpacketRet: 
            packet = new selnero.message.GCAskRedpacketRet();
            break;
        case selnero.message.MessageID.CGRobRedpacket: 
            packet = new selnero.message.CGRobRedpacket();
            break;
        case selnero.message.MessageID.GCRobRedpacketRet: 
            packet = new selnero.message.GCRobRedpacketRet();
            break;
        case selnero.message.MessageID.CGSendRedpacket: 
            packet = new selnero.message.CGSendRedpacket();
            break;
        case selnero.message.MessageID.GCSendRedpacketRet: 
            packet = new selnero.message.GCSendRedpacketRet();
            break;
        // The contend ids start with CGAskContend. As elsewhere, if the CGAskContend constructor
        // threw, the exception would pass straight out of CreatePacket, since nothing in the
        // switch catches it and the id assignment would never run.
        case selnero.message.MessageID.CGAskContend: 
            packet = new selnero.message.CGAskContend();
            break;
        case selnero.message.MessageID.GCAskContendRet: 
            packet = new selnero.message.GCAskContendRet();
            break;
        case selnero.message.MessageID.CGBidContend: 
            packet = new selnero.message.CGBidContend();
            break;
        case selnero.message.MessageID.GCBidContendRet: 
            packet = new selnero.message.GCBidContendRet();
            break;
        case selnero.message.MessageID.CGSupContend: 
            packet = new selnero.message.CGSupContend();
            break;
        case selnero.message.MessageID.GCSupContendRet: 
            packet = new selnero.message.GCSupContendRet();
            break;
        case selnero.message.MessageID.GCContendState: 
            packet = new selnero.message.GCContendState();
            break;
        case selnero.message.MessageID.CGPickFlag: 
            packet = new selnero.message.CGPickFlag();
            break;
        case selnero.message.MessageID.CGHandInFlag: 
            packet = new selnero.message.CGHandInFlag();
            break;
        case selnero.message.MessageID.GCContendScoreSync: 
            packet = new selnero.message.GCContendScoreSync();
            break;
        case selnero.message.MessageID.GCContendFlagSync: 
            packet = new selnero.message.GCContendFlagSync();
            break;
        case selnero.message.MessageID.GCContendFightEnd: 
            packet = new selnero.message.GCContendFightEnd();
            break;
        case selnero.message.MessageID.CGContendPrize: 
            packet = new selnero.message.CGContendPrize();
            break;
        case selnero.message.MessageID.GCContendPrizeRet: 
            packet = new selnero.message.GCContendPrizeRet();
            break;
        case selnero.message.MessageID.Msg_GangHonor: 
            packet = new selnero.message.Msg_GangHonor();
            break;
        // CGAskGangActivityType and GCRetGangActivityType form a pair in name only as far as this
        // switch goes. Each section stands alone and builds its own class, and either can be
        // created without the other ever being touched.
        case selnero.message.MessageID.CGAskGangActivityType: 
            packet = new selnero.message.CGAskGangActivityType();
            break;
        case selnero.message.MessageID.GCRetGangActivityType: 
            packet = new selnero.message.GCRetGangActivityType();
            break;
        case selnero.message.MessageID.CGGangActivityTask: 
            packet = new selnero.message.CGGangActivityTask();
            break;
        case selnero.message.MessageID.GCRetGangActivityTask: 
            packet = new selnero.message.GCRetGangActivityTask();
            break;
        case selnero.message.MessageID.CGGangMatch: 
            packet = new selnero.message.CGGangMatch();
            break;
        case selnero.message.MessageID.GCRetGangMatch: 
            packet = new selnero.message.GCRetGangMatch();
            break;
        case selnero.message.MessageID.CGGangHonor: 
            packet = new selnero.message.CGGangHonor();
            break;
        case selnero.message.MessageID.GCRetSelfGangHonor: 
            packet = new selnero.message.GCRetSelfGangHonor();
            break;
        case selnero.message.MessageID.GCRetGangHonorRank: 
            packet = new selnero.message.GCRetGangHonorRank();
            break;
        case selnero.message.MessageID.CGClearGangCd: 
            packet = new selnero.message.CGClearGangCd();
            break;
        case selnero.message.MessageID.GCClearGangCdRet: 
            packet = new selnero.message.GCClearGangCdRet();
            break;
        case selnero.message.MessageID.CGAskCrazyActivity: 
            packet = new selnero.message.CGAskCrazyActivity();
            break;
        case selnero.message.MessageID.GCAskCrazyActivityRet: 
            packet = new selnero.message.GCAskCrazyActivityRet();
            break;
        case selnero.message.MessageID.GCSub_TimeLimitRet: 
            packet = new selnero.message.GCSub_TimeLimitRet();
            break;
        case selnero.message.MessageID.CGAskBagItems: 
            packet = new selnero.message.CGAskBagItems();
            break;
        case selnero.message.MessageID.GCAskBagItemsRet: 
            packet = new selnero.message.GCAskBagItemsRet();
            break;
        // Near the end, the time-limited goods ids follow the same rule as the first section: one
        // id gives one new object of the class written beside it, with packetID filled in
        // afterwards. CreatePacket(MessageID.CGBuyTimeLimitGood) therefore returns a
        // CGBuyTimeLimitGood reporting that id.
        case selnero.message.MessageID.CGBuyTimeLimitGood: 
            packet = new selnero.message.CGBuyTimeLimitGood();
            break;
        case selnero.message.MessageID.GCBuyTimeLimitGoodRet: 
            packet = new selnero.message.GCBuyTimeLimitGoodRet();
            break;
        case selnero.message.MessageID.CGBuyBagItems: 
            packet = new selnero.message.CGBuyBagItems();
            break;
        case selnero.message.MessageID.GCBuyBagItemsRet: 
            packet = new selnero.message.GCBuyBagItemsRet();
            break;
        case selnero.message.MessageID.CGAskActivityList: 
            packet = new selnero.message.CGAskActivityList();
            break;
        case selnero.message.MessageID.GCAskActivityListRet: 
            packet = new selnero.message.GCAskActivityListRet();
            break;
        case selnero.message.MessageID.CGGetChargeFeedBackInfo: 
            packet = new selnero.message.CGGetChargeFeedBackInfo();
            break;
        case selnero.message.MessageID.GCGetChargeFeedBackInfoRet: 
            packet = new selnero.message.GCGetChargeFeedBackInfoRet();
            break;
        case selnero.message.MessageID.CGGetChargeSubActivityInfo: 
            packet = new selnero.message.CGGetChargeSubActivityInfo();
            break;
        case selnero.message.MessageID.GCGetChargeSubActivityInfoRet: 
            packet = new selnero.message.GCGetChargeSubActivityInfoRet();
            break;
        case selnero.message.MessageID.CGAskChargeActivityReward: 
            packet = new selnero.message.CGAskChargeActivityReward();
            break;
        case selnero.message.MessageID.GCAskChargeActivityRewardRet: 
            packet = new selnero.message.GCAskChargeActivityRewardRet();
            break;
        case selnero.message.MessageID.CGAskActivityDetails: 
            packet = new selnero.message.CGAskActivityDetails();
            break;
        case selnero.message.MessageID.GCAskAcitivityDetailsRet: 
            packet = new selnero.message.GCAskAcitivityDetailsRet();
            break;
        // AskActivityReward has no two-letter prefix, unlike the ids around it, but it is handled
        // the same way: the label names the enum member and the constructor names the class. The
        // GC section after it is GCRetActivityReward, a different class with its own id.
        case selnero.message.MessageID.AskActivityReward: 
            packet = new selnero.message.AskActivityReward();
            break;
        case selnero.message.MessageID.GCRetActivityReward: 
            packet = new selnero.message.GCRetActivityReward();
            break;
        case selnero.message.MessageID.CGGetSevenDayInfo: 
            packet = new selnero.message.CGGetSevenDayInfo();
            break;
        case selnero.message.MessageID.CGAskLimitGood: 
            packet = new selnero.message.CGAskLimitGood();
            break;
        case selnero.message.MessageID.GCAskLimitGoodRet: 
            packet = new selnero.message.GCAskLimitGoodRet();
            break;
        case selnero.message.MessageID.GCGetSevenDayInfoRet: 
            packet = new selnero.message.GCGetSevenDayInfoRet();
            break;
        case selnero.message.MessageID.GCAysnSevenDayInfoRet: 
            packet = new selnero.message.GCAysnSevenDayInfoRet();
            break;
        case selnero.message.MessageID.CGAskSevenDayReward: 
            packet = new selnero.message.CGAskSevenDayReward();
            break;
        case selnero.message.MessageID.GCAskSevenDayRewardRet: 
            packet = new selnero.message.GCAskSevenDayRewardRet();
            break;
        case selnero.message.MessageID.GCAsynSevenDaySmallTips: 
            packet = new selnero.message.GCAsynSevenDaySmallTips();
            break;
        // Last section of the switch. An id not matched here or by any earlier section leaves
        // packet null and goes on to the null check below. To make another id creatable, add a
        // section before the switch's closing brace, with a label not used above.
        case selnero.message.MessageID.GCAsynPreFight: 
            packet = new selnero.message.GCAsynPreFight();
            break;
        }
        // Guards the id assignment. For an unmatched id, packet is still null, and writing
        // packet.packetID would throw a NullReferenceException. Because of this check,
        // CreatePacket returns null quietly instead.
        if (packet != null)
        {
            // Writes the requested id into the new object's protected field. Because this happens
            // after construction, it replaces any value the concrete constructor may have set.
            // Example: CreatePacket(MessageID.CGHeartBeat) leaves packetID equal to CGHeartBeat,
            // which getMessageID later returns. The static method may set this protected member on
            // another instance because the access is made inside PacketDistributed through a
            // PacketDistributed reference.
            packet.packetID = packetID;
        }
        // Returns either the new packet or null. Callers must handle null for ids that have no
        // section in the switch.
        return packet;
    }    
    
    /// <summary>
    /// Serializes this message into a byte array whose length equals SerializedSize. The steps must
    /// run in this order: IsInitialized before anything is allocated, SerializedSize to size the
    /// buffer, WriteTo to fill it, and CheckNoSpaceLeft to prove it was filled completely. packetID
    /// is not written by this method itself.
    /// </summary>
    public byte[] ToByteArray()
    {
        // Refuses to serialize a message that reports itself incomplete. Whether a given message
        // passes is decided entirely by the concrete IsInitialized.
        if (!IsInitialized())
        {
            // Throws the exception that ErrorMsg builds from this fixed text, so the caller sees a
            // failure rather than a partial byte array. No array is allocated on this path.
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.ErrorMsg("Request data have not set");
        }
        // Sizes the buffer once, from SerializedSize, and never grows it, so WriteTo must fit
        // within this length. For a message reporting 0, the array is empty and WriteTo must write
        // nothing for the later check to pass.
        byte[] bytes = new byte[SerializedSize()];
        // Wraps the array in a protobuf output stream that writes straight into it, starting at
        // index 0 and bounded by its length, with no underlying stream to flush to.
        Google.ProtocolBuffers.CodedOutputStream stream = Google.ProtocolBuffers.CodedOutputStream.CreateInstance(bytes);
        {
            // Lets the concrete message write its fields into the array. If it tries to write past
            // the end, the protobuf stream throws because it has nowhere else to put the bytes,
            // and no array is returned.
            WriteTo(stream);
        }
        // Confirms that every byte of the array was written. The protobuf library throws here when
        // space remains, so a SerializedSize larger than what WriteTo produced is caught instead
        // of leaving unwritten bytes at the end. Example: size 10 and 9 bytes written leaves 1
        // byte free, so this call throws.
        stream.CheckNoSpaceLeft();
        // Returns the array the stream wrote into, which now holds exactly the serialized fields
        // and nothing else.
        return bytes;
    }
    
    /// <summary>
    /// Fills a message from a complete byte array by handing the work to the concrete MergeFrom. It
    /// is an instance method, so it needs an object of the right type first, such as one returned
    /// by CreatePacket for the id that describes the bytes. The return value is whatever MergeFrom
    /// gives back, so callers should use that value rather than assume the receiver was filled.
    /// </summary>
    public PacketDistributed ParseFrom(byte[] data)
    {
        // Creates a protobuf reader over the whole array, from its first byte to its last.
        Google.ProtocolBuffers.CodedInputStream _input = Google.ProtocolBuffers.CodedInputStream.CreateInstance(data);
        // Passes this object as _Inst, so the concrete MergeFrom can read fields into the instance
        // ParseFrom was called on, or return another object. The result is kept for the return
        // below.
        PacketDistributed _inst = MergeFrom(_input, this);
        // Requires the last tag read to be 0, which the protobuf reader records when it reaches
        // the end of the input. If MergeFrom stopped on some other tag, this throws
        // InvalidProtocolBufferException, so data left over in the array is reported instead of a
        // partly read message being returned.
        _input.CheckLastTagWas((uint)0);
        // Returns the object MergeFrom produced, which is not necessarily this one.
        return _inst;
    }

    /// <summary>
    /// Returns the id stored by CreatePacket. For an object created with new directly, it returns
    /// the enum's zero value unless the concrete class set packetID itself.
    /// </summary>
    public selnero.message.MessageID getMessageID()
    {
        return this.packetID;
    }
}
