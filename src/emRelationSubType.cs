/// <summary>
/// A friend's relation sub type (Msg_FriendInfo.RelationSubType, an Enum_FriendSubType). The
/// blacklist has no value there; it is numbered after fst_max.
/// </summary>
public enum emRelationSubType
{
    emRelationSubTypeBlackList = 6
}
