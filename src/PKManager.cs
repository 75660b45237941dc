/*
 * Lazily created singleton that builds arena request messages and sends them to the game server
 * through NetManager, with no reply handling here. Fixed arena ids appear throughout: 300 for the
 * offline list and cooldown, 301 for online sign-up and matching. InitPkSceneData and
 * CreatePKCopyScene also write the client scene id and fight duration into SceneManager before the
 * fight.
 */
using System;
using UnityEngine;
using selnero.message;
using SHJXCORE;


public class PKManager
{
    public PKManager() { }
    private static PKManager instance = null;
    public static PKManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PKManager();
            }
            return instance;
        }
    }


    public void InitPkSceneData(Arena arena)
    {        
        SceneManager.Instance.mPKTransData.ClientSceneId = arena.sceneBaseId;
        // fightTime is converted from milliseconds to seconds, so 90000 becomes 90.
        SceneManager.Instance.mPkTime = ((float) arena.fightTime) / 1000.0f;        
    }

    /// <summary>
    /// 玩家请求创建副本
    /// </summary>
    /// <param name="arenaId"></param>
    public void CreatePKCopyScene(int areaId, long playerId, int pkType)
    {
        CGCreatePKCopyScene data = new CGCreatePKCopyScene();
        data.ArenaId = areaId;
        data.PlayerId = playerId;
        data.ArenaType = pkType;

        //创建前获取场景资源
        Arena arena = null;
        // pkType 1 loads arena 300 and pkType 2 loads 301. Any other type leaves the scene data
        // unchanged, and the request is still sent with the given areaId.
        if (pkType == 1)
        {
            arena = Config.GetArena(300);
        }
        else if (pkType == 2)
        {
            arena = Config.GetArena(301);
        }
        if (arena != null)
        {
            SceneManager.Instance.mPKTransData.ClientSceneId = arena.sceneBaseId;
            SceneManager.Instance.mPkTime = ((float) arena.fightTime) / 1000.0f;
        }

        NetManager.Instance.SendToGameServer(data);
    }

    /// <summary>
    /// 向服务器请求玩家信息
    /// </summary>
    public void AskPKPlayerList(int arenaId, int type)
    {
        // AskPVEPlayerList passes 1 as the type.
        CGOutLineArena message = new CGOutLineArena();        
        message.OutLineArenaType = type;
        message.ArenaId = arenaId;
        NetManager.Instance.SendToGameServer(message);
    }
    //个人竞技场界面请求列表
    public void AskPVEPlayerList()
    {
        Arena arena = Config.GetArena(300);
        if (arena != null)
        {
            AskPKPlayerList(arena.id, 1);
        }
    }
    public void ClearCDTime()
    {
        CGCleanUpArenaCD message = new CGCleanUpArenaCD();        
        message.ArenaId = 300;
        NetManager.Instance.SendToGameServer(message);
    }

    /// <summary>
    /// 界面打开请求
    /// </summary>
    public void SignUpArena()
    {
        CGArenaSignUp message = new CGArenaSignUp();
        message.ArenaId = 301;
        NetManager.Instance.SendToGameServer(message);
    }

    public void OnlineArenaMatch()
    {
        CGOnlineArenaMatch message = new CGOnlineArenaMatch(); 
        message.ArenaId = 301;
        NetManager.Instance.SendToGameServer(message);
    }

    /// <summary>
    /// 在线竞技场离开副本
    /// </summary>
    public void ExitPk()
    {
        CGChallengeGiveUp data = new CGChallengeGiveUp();
        NetManager.Instance.SendToGameServer(data);
    }

    /// <summary>
    /// 从服务器拿自己的奖励
    /// arenaId 竞技场Id
    /// </summary>
    public void RewardPKBox()
    {
        CGReqArenaAward msg = new CGReqArenaAward();
        // Sends the data model's current arena id. The online panel sets it to 301, and recording
        // an offline challenge resets it to 0.
        msg.ArenaId = PKDataModel.Instance.curArenaId;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void RewardPKAllGet()
    {
        CGGetArenaAward msg = new CGGetArenaAward();
        msg.ArenaIndex = -1;
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 竞技场购买挑战次数
    /// </summary>
    /// <param name="arenaId"></param>
    /// <param name="count"></param>
    public void ButPKCount(int arenaId, int count)
    {
        CGBuyPKCount msg = new CGBuyPKCount();
        msg.ArenaId = arenaId;
        msg.Count = count;
        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 在线竞技场取消匹配
    /// </summary>
    public void GiveUpArenaMatch()
    {
        // The same give-up message that OnlinePKPanel's stop button sends directly.
        CGPVPMatchGiveUp data = new CGPVPMatchGiveUp();
        NetManager.Instance.SendToGameServer(data);
    }

    /// <summary>
    /// 向服务器请求排行榜信息
    /// </summary>
    public void AskRankList(int type)
    {
        CGRankList message = new CGRankList();
        message.Type = type;
        NetManager.Instance.SendToGameServer(message);
    }
    
    /// <summary>
    /// 向服务器在线竞技场放弃挑战
    /// </summary>
    public void AskChallengeGiveUp()
    {
        CGChallengeGiveUp message = new CGChallengeGiveUp();
        NetManager.Instance.SendToGameServer(message);
    }
}
