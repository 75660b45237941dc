/*
 * Builds and sends activity requests to the game server: the activity list, details for one
 * activity type (or -1 through LoadForInfo), and a reward claim for a type and sort.
 * AskGotoRandCopy enters the copy scene tied to an NPC. A player outside a team, or in a team of
 * one, enters alone. In a larger team only the leader may apply, and the team path saves the copy
 * info before sending.
 */
using UnityEngine; 
using selnero.message;
using SHJXCORE;
using Sequencer;


public class ActivityManager : Singleton<ActivityManager>
{

    public void AskActivityList()
    {
        var msg = new CGAskActivityList();
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskActivityDetailsList(int id)
    {
        var msg = new CGAskActivityDetails();
        msg.ActivityId = id;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskActivityReward(int activityType, int activitySort)
    {
        var msg = new AskActivityReward();
        msg.ActivityType = activityType;
        msg.ActivitySort = activitySort;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void LoadForInfo()
    {
        var msg = new CGAskActivityDetails();
        msg.ActivityId = -1;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskGotoRandCopy(int npcBaseId)
    {
        var npcBase = Config.GetNpcBase(npcBaseId);
        if (null == npcBase)
        {
            return;
        }

        var tblCopyScene = Config.GetCopyScene(npcBase.copyId);
        if (null == tblCopyScene)
        {
            return;
        }

        // A one-member team counts as solo; a teamMemberListCount of 1 takes the single-player
        // path.
        if (false == TeamModel.Instance.IsInTeam || TeamModel.Instance.TeamInfo.teamMemberListCount <= 1) 
        {
            CopySceneManager.Instance.EnterCopyScene(npcBase.copyId, CopySceneType.Single_Type, tblCopyScene.commonActivityID); 
        }
        else
        {
            if ((!TeamModel.Instance.isLeader))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                     TeamTips.OnlyTeamLeaderCanDo,
                                     Color.yellow, 0);
                return;
            }

            CopySceneManager.Instance.SaveCopySceneInfo(npcBase.copyId, CopySceneType.Team_Type); 

            CGApplyEnterSence msg = new CGApplyEnterSence();
            msg.CopySceneId = npcBase.copyId;
            msg.DifficultType = -1;
            NetManager.Instance.SendToGameServer(msg); 
            
            // The dictionary key is the scene's commonActivityID, the same id the solo path passes
            // to EnterCopyScene.
            CopySceneManager.Instance.LastCopyInfo = DataManager.Instance.CopyInfoDic[tblCopyScene.commonActivityID];  
        }
    }
}
