/*
 * UI enums for friend requests, confirm dialogs, mail panels, activity kinds, charge UI and gang
 * sides.
 */
using UnityEngine;

//@Brief  UI模块的定义
public enum ApplyFriendOperType
{
    //好友操作类型
    Agree_Type = 1, //同意
    Refuse_Type

}

public enum ConfirmTipsType
{

    Ok_Button = 1,
    Cancel_Ok_Button,
    No_Button,
    /// <summary>
    /// Counting up from Ok_Button = 1 makes Total 4, one past No_Button.
    /// </summary>
    Total

}


public enum MailPanelType
{

    ReceiveType = 0,
    SendType

}

/// <summary>
/// 活动类型
/// </summary>
public enum ActType
{

    Charge = 1,             //充值活动
    TimeLimit   //时限礼包活动
}

public enum ChargeUItype
{
    Default = 0,
    haveTips = 1
}

public enum CarnivalActivityType
{
    LimitGoods = 1,
    MonsterAffence = 2
}
public enum GangPosType
{
    Unkwn_Type = 0,
    Blue_Type = 1,
    Red_Type = 2
}
