/*
 * Holds the team feature's display texts as static strings, each read by numeric key from Config's
 * dictionary. All the fields are filled together the first time any TeamTips member is used, so
 * Config's dictionary must be readable by then. The values are fixed after that point and are not
 * read again later.
 */
using UnityEngine;

/// <summary>
/// Each field is public and writable, so code elsewhere can overwrite a text for the rest of the
/// run.
/// </summary>
public class TeamTips
{
    /// <summary>
    /// Keys run in order without gaps, from the first field to the last, one key per field.
    /// </summary>
    public static string CreateTeamSuccess = Config.GetDictionary(302518)._CN;
    public static string JoinInTeam = Config.GetDictionary(302519)._CN;
    public static string OnlyTeamLeaderCanDo = Config.GetDictionary(302520)._CN;
    public static string OnlyTeamLeaderOrOtherCanDo = Config.GetDictionary(302521)._CN;
    public static string TeamIsFull = Config.GetDictionary(302522)._CN;
    public static string HasNoTeam = Config.GetDictionary(302523)._CN;
    public static string SureLeaveTeam = Config.GetDictionary(302524)._CN;
    public static string SureChangeLeader = Config.GetDictionary(302525)._CN;
    public static string WhoAlreadyInTeam = Config.GetDictionary(302526)._CN;
    public static string WhoJoinInTeam = Config.GetDictionary(302527)._CN;
    public static string WhoLeaveTeam = Config.GetDictionary(302528)._CN;
    public static string WhoKickByTeam = Config.GetDictionary(302529)._CN;
    public static string WhoBecomeLeaderTeam = Config.GetDictionary(302530)._CN;
    public static string AlreadyInTeam = Config.GetDictionary(302531)._CN;
    public static string AlreadyLeaveTeam = Config.GetDictionary(302532)._CN;
    public static string SureKickMember = Config.GetDictionary(302533)._CN;
    public static string KickByLeader = Config.GetDictionary(302534)._CN;
    public static string TeamInOver = Config.GetDictionary(302535)._CN;
    public static string FuncNotOpen = Config.GetDictionary(302536)._CN;
    public static string SendInvite = Config.GetDictionary(302537)._CN;
    public static string bSendInvite = Config.GetDictionary(302538)._CN;
    public static string AcceptApply = Config.GetDictionary(302539)._CN;
    public static string SendApply = Config.GetDictionary(302540)._CN;
    /// <summary>
    /// TeamPublishItem sets its button label to this text after the player clicks to apply.
    /// </summary>
    public static string bSendApply = Config.GetDictionary(302541)._CN;
    public static string AcceptInvite = Config.GetDictionary(302542)._CN;
    public static string MemberLeaveMatch = Config.GetDictionary(302543)._CN;
    public static string MemberJoinMatch = Config.GetDictionary(302544)._CN;
    public static string LeaderLeaveMatch = Config.GetDictionary(302545)._CN;
    public static string LeaderJoinMatch = Config.GetDictionary(302546)._CN;
    public static string CreateTeam = Config.GetDictionary(302547)._CN;
    public static string LeaveTeam = Config.GetDictionary(302548)._CN;
    public static string AroundPlayer = Config.GetDictionary(302549)._CN;
    public static string AroundTeam = Config.GetDictionary(302550)._CN;
    public static string ApplyList = Config.GetDictionary(302551)._CN;
    public static string InviteList = Config.GetDictionary(302552)._CN;
    public static string CurrentWaitLeaderNum = Config.GetDictionary(302553)._CN;
    public static string CurrentWaitMemberNum = Config.GetDictionary(302554)._CN;
    public static string WaitForMatching = Config.GetDictionary(302555)._CN;
    public static string SelectMatchInfo = Config.GetDictionary(302556)._CN;
    public static string LeaderCanNotSelectEveryIsOK = Config.GetDictionary(302557)._CN;
    public static string JoinInMatchListSuccess = Config.GetDictionary(302558)._CN;
    public static string LeaveMatchListSuccess = Config.GetDictionary(302559)._CN;
    public static string AlreadyInMatchList = Config.GetDictionary(302560)._CN;
    public static string AlreadyLeaveMatchList = Config.GetDictionary(302561)._CN;
    public static string CanNotJoinInMatchListBecauseTeamIsFull = Config.GetDictionary(302562)._CN;
    public static string LaterJoinInMatchList = Config.GetDictionary(302563)._CN;
    public static string OnlyLeaderCanJoinInLeaderMatchList = Config.GetDictionary(302564)._CN;
    /// <summary>
    /// These numbered fields map to consecutive keys in the same order as their suffixes.
    /// </summary>
    public static string TitleName1 = Config.GetDictionary(302565)._CN;
    public static string TitleName2 = Config.GetDictionary(302566)._CN;
    public static string TitleName3 = Config.GetDictionary(302567)._CN;
    public static string TitleName4 = Config.GetDictionary(302568)._CN;
    public static string TitleName5 = Config.GetDictionary(302569)._CN;
    public static string TitleName6 = Config.GetDictionary(302570)._CN;
    public static string TitleName7 = Config.GetDictionary(302571)._CN;
    public static string TitleName8 = Config.GetDictionary(302572)._CN;
    /// <summary>
    /// These labels continue the same key sequence right after the title texts.
    /// </summary>
    public static string TeamPublishLabel1 = Config.GetDictionary(302573)._CN;
    public static string TeamPublishLabel2 = Config.GetDictionary(302574)._CN;
    public static string TeamPublishLabel3 = Config.GetDictionary(302575)._CN;
}
