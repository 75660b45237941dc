/*
 * Sends the gang feature's client requests to the game server. Most public methods build one
 * outgoing message, copy their arguments into it and send it through NetManager.Instance. Several
 * first check local state from GangManager, PersonControl or the Config tables and show a red
 * floating tip instead of sending when a check fails. Two methods put the send behind an OK/Cancel
 * confirmation, and HasAcceptMission only reads quest state. The class keeps no fields apart from
 * the static instance, so the server's replies and any resulting state live outside this code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCommon;
using SHJXCORE;
using uSequencer;
using selnero.message;
using System.Text.RegularExpressions;
public class GangModel  
{
	/// <summary>
	/// The constructor is private, so code outside the class cannot create more models and must go
	/// through instance.
	/// </summary>
	private GangModel()
    {
    }

	/// <summary>
	/// Created when the type is initialised and shared by every caller; no method here reads or
	/// writes per-instance data.
	/// </summary>
	public static GangModel instance = new GangModel ();

    /// <summary>
    //请求军团列表
    /// </summary>
    public void ReqAllGangList( int nIdx = 0 )
    {
        CGGetAllGangInfo reqMsg = new CGGetAllGangInfo();
        // The page index defaults to 0, so a call with no argument asks for the first page.
        reqMsg.PageIdx = nIdx;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    ///// <summary>
    ///// 获取自己的详细信息
    ///// </summary>
    public void ReqGangBaseInfo()
    {
        CGGetMyGangDetail reqMsg = new CGGetMyGangDetail();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    public void ReqGangMembers()
    {
        CGGetGangMembers reqMsg = new CGGetGangMembers();
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    
    //创建军团  军团名称  创建军团消耗方式( 1: 元宝创建 ，2.绑定元宝);玩家大陆
    public void ReqCreateGang(string name, int type, int campId)
    {
        CGCreateGang msg = new CGCreateGang();
        // The name, consume type and camp id go to the server unchanged; no length or value check
        // happens on the client.
        msg.SetGangNM(name);
        msg.SetConsumeType(type);
        msg.SetCampId(campId);
        NetManager.Instance.SendToGameServer(msg);
    }

    //申请入会
    public void ReqJoinGang(long gangId,string gangName = "")
    {
        // Dictionary entry 7032 is used as a format string with the gang name as {0}; an empty
        // gangName puts nothing at that spot.
        string txt = string.Format( Config.GetDictionary( 7032 )._CN , gangName );
        // No message is sent until the player presses OK, because the send happens inside the
        // confirm callback; Cancel passes null, so it does nothing.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", txt, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            CGApplyGang event_obj = new CGApplyGang();
            event_obj.SetGangId(gangId);
            SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(event_obj);
        }, null);
    }

    //是否同意加入军团。0拒绝，非0同意
    public void ReqIsAgreeJoinGang(long targetId, int isAgree)
    {
        CGAgreeApplyGang msg = new CGAgreeApplyGang();
        msg.SetTargetId(targetId);
        // The flag is sent as an int: 0 refuses the applicant and any other value accepts.
        msg.SetAgreeFlg(isAgree);
        NetManager.Instance.SendToGameServer(msg);
    }

    //踢出玩家
    public void ReqKickOut(long userId)
    {
        CGKickOut msg = new CGKickOut();
        msg.SetTargetId(userId);
        NetManager.Instance.SendToGameServer(msg);
    }

    
    /// <summary>
    /// 发布通告 
    /// </summary>
    /// <param name="content">通告内容</param>
    public void ReqChangeNotice(string content)
    {
        CGChangeNotice msg = new CGChangeNotice();
        msg.SetNewNotice(content);
        NetManager.Instance.SendToGameServer(msg);
    }
    
    /// <summary>
    /// 发布军团邮件 
    /// </summary>
    /// <param name="content">邮件内容</param>
    public void ReqSendGangMail(string content)
    {
        CGGangSendMail msg = new CGGangSendMail();
        // The mail text is sent as given; length limits, if any, are left to the server.
        msg.SetMailContent(content);
        NetManager.Instance.SendToGameServer(msg);
    }
    
    /// <summary>
    /// 任命
    /// </summary>
    /// <param name="targetId">被任命玩家guid</param>
    /// <param name="newJob">新的任命等级</param>
    public void ReqChangeJob(long targetId, int newJob)
    {
        CGChangeJob msg = new CGChangeJob();
        msg.SetTargetId(targetId);
        // newJob is sent as a raw int. The same MemberJob scale is compared with 2 in
        // ReqLevelGangBuilding and ReqStudyGangSkill.
        msg.SetNewJob(newJob);
        NetManager.Instance.SendToGameServer(msg);
    }
    
    /// <summary>
    /// 解散军团
    /// </summary>
    public void ReqDestoryGang()
    {
        CGDestoryGang msg = new CGDestoryGang();
        NetManager.Instance.SendToGameServer(msg);
    }
    
    /// <summary>
    /// 邀请进军团
    /// </summary>
    public void ReqInviteGangMem()
    {
        var reqMsg = new CGInvite();
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    
    /// <summary>
    /// 输入玩家名进入军团
    /// </summary>
    public void ReqInviteByNM(string targetName)
    {
        var reqMsg = new CGInviteByNM();
        reqMsg.SetTargetNM(targetName);
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    
    /// <summary>
    /// 邀请进军团
    /// </summary>
    /// <param name="userId">被邀请者guid</param>
    public void ReqInviteById(long userId)
    {
        var reqMsg = new CGInviteById();
        reqMsg.SetTargetId(userId);
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    
    /// <summary>
    /// 是否同意加入军团
    /// </summary>
    public void ReqAgreeInvite(long gangId, int result)
    {
        var reqMsg = new CGAgreeInvite();
        // result is sent as the accept flag next to the gang id. The fields are set in a different
        // order than in ReqAskAgreeInvite, but the message built is the same.
        reqMsg.SetAcceptJoin(result);
        reqMsg.SetGangId(gangId);
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    
    public void ReqApplyMembers()
    {
        var reqMsg = new CGGetApplyMembers();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    public void ReqAskAgreeInvite(long gangId, int isAgree)
    {
        // Builds the same CGAgreeInvite as ReqAgreeInvite, so either method can answer an invite.
        var reqMsg = new CGAgreeInvite();
        reqMsg.SetGangId(gangId);
        reqMsg.SetAcceptJoin(isAgree);
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求玩家退出军团
    /// </summary>
    public void ReqCGOutGang()
    {
        var reqMsg = new CGOutGang();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    //任务更新
    public void ReqMissionUpdate()
    {
    }

    /// <summary>
    ///  设置攻城方式(1.今日自动 2.明日自动 0.手动)
    /// </summary>
    public void ReqSetApplyAtk(int type)
    {
        CGSetApplyAtk reqMsg = new CGSetApplyAtk();
        // type follows the scale in the summary: 0 manual, 1 automatic today, 2 automatic
        // tomorrow. It is sent without a range check.
        reqMsg.SetType(type);
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  捐赠 刷新捐赠次数 
    /// </summary>
    public void ReqGangDonateTimes()
    {
        CGRefreshGangDonate reqMsg = new CGRefreshGangDonate();
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    /// <summary>
    ///  捐赠 Type(1.10000铜钱 2.20元宝)
    /// </summary>
    public void ReqGiveMoney(int type)
    {
        CGGiveMoney reqMsg = new CGGiveMoney();
        // The donate type is passed through as is; the summary lists 1 for copper and 2 for
        // ingots.
        reqMsg.SetType(type);
        NetManager.Instance.SendToGameServer(reqMsg);        
    }

    /// <summary>
    ///  军团升级
    /// </summary>
    public void ReqGangLvUp()
    {
        CGGangLvUp reqMsg = new CGGangLvUp();
        NetManager.Instance.SendToGameServer(reqMsg);         
    }

    /// <summary>
    /// The int values are sent as CGGangCopyEnter.ActivityType by ReqCGGangManorEnter, so each
    /// member must keep the number the server expects.
    /// </summary>
    public enum GangSceneType
    {
        manor = 1,      //庄园战斗
        preFight = 2,   //备战战斗
        robFight = 3,   //攻城战斗
        manorFight = 4, //荒蛮之地战斗
        gangSenceActivity = 5,  //军团副本
    }

    /// <summary>
    /// 获取军团备战活动数据
    /// </summary>
    public void ReqGetGangActList()
    {
    }


    /// <summary>
    /// 军团战报名
    /// </summary>
    public void ReqApplyGangFight()
    {
        LogManager.Log("enter ReqApplyGangFight ------");
    }

    /// <summary>
    /// 请求进入军团战场景
    /// </summary>
    public void ReqCreateCopyGangScene(int copySceneId)
    {
    }


    public void ReqCreateGangFightTest(int copySceneId)
    {
        LogManager.Log("enter ReqCreateGangFightTest ------");
    }

    public void ReqOriRevive()
    {
    }
    
    /// <summary>
    /// Only wefare_week is given a value (1). The others count up from it: wefare_salary is 2 and
    /// wefare_day is 3, which match the ReqType literals used by the three welfare claim methods.
    /// </summary>
    public enum wefaretype
    {
        wefare_week = 1,
        wefare_salary, 
        wefare_day,
    }
    /// <summary>
    /// 请求福利面板
    /// </summary>
    public void ReqGangWelfareInfo()
    {
        LogManager.Log("ReqGangWelfareInfo ------");
        CGWefareRewardInfo reqMsg = new CGWefareRewardInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  领取每周福利
    /// </summary>
    public void ReqGangWelfareReward()
    {
        LogManager.Log("ReqGangWelfareReward wefare_week------");
        CGReceiveWefare reqMsg = new CGReceiveWefare();
        // ReqType 1 matches wefaretype.wefare_week.
        reqMsg.ReqType = 1;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  请求领取军团礼包
    /// </summary>
    /// <param name="giftCount">选择数量</param>
    public void ReqGangGiftReward(int giftCount)
    {
        LogManager.Log("ReqGangGiftReward ------");
        CGReceiveGangGift reqMsg = new CGReceiveGangGift();
        // giftCount is the number the player picked and is sent unchecked.
        reqMsg.SetGiftCount(giftCount);
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  请求捐赠军团礼包
    /// </summary>
    /// <param name="playerGuidList">捐赠玩家列表</param>
    public void ReqDistrubuteGangGift(List<long> playerGuidList)
    {
        LogManager.Log("ReqDistrubuteGangGift ------");
        CGDistributeGangGift reqMsg = new CGDistributeGangGift();
        // Each guid is added in list order, and duplicates are kept. An empty list sends a message
        // with no targets, and a null list throws on Count before anything is sent.
        for(int i = 0; i < playerGuidList.Count; i++)
        {
            reqMsg.AddTargetGuid(playerGuidList[i]);
        }        
        NetManager.Instance.SendToGameServer(reqMsg);
    }


    /// <summary>
    ///  领取工资福利 
    /// </summary>
    public void ReqGangSalaryReward()
    {
        LogManager.Log("ReqGangSalaryReward wefare_salary------");
        CGReceiveWefare reqMsg = new CGReceiveWefare();
        // ReqType 2 matches wefaretype.wefare_salary.
        reqMsg.ReqType = 2;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  领取每日福利 
    /// </summary>
    public void ReqGangDayReward()
    {
        LogManager.Log("ReqGangSalaryReward wefare_day------");
        CGReceiveWefare reqMsg = new CGReceiveWefare();
        // ReqType 3 matches wefaretype.wefare_day.
        reqMsg.ReqType = 3;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  请求升级军团建筑
    /// </summary>
    public void ReqLevelGangBuilding(int index, UnionBuilding buildingBase, string name)
    {
        // A missing building record ends the call silently, with no tip.
        if (buildingBase == null)
        {
            return;
        }
        // The first check is the player's MemberJob: a value above 2 is refused with tip 500037,
        // and 0 to 2 go on to the building checks.
        if (GangManager.Instance.GangMyselfInfo.MemberJob > 2)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN,Color.red,0);
            return; 
        }

        // nextBuilding of -1 marks a building with no next level. The tip formats the passed
        // display name into dictionary entry 500049.
        if (buildingBase.nextBuilding == -1)
        {
            string mark = string.Format(Config.GetDictionary(500049)._CN, name);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, mark, Color.red, 0);
            return;
        }
        // The next record is looked up only to confirm it exists, and a missing one gets the same
        // 500049 tip as -1. Every cost compared below comes from buildingBase, the current record.
        UnionBuilding nextBuildBase = Config.GetUnionBuilding(buildingBase.nextBuilding);
        if (nextBuildBase == null)
        {
            string mark = string.Format(Config.GetDictionary(500049)._CN, name);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, mark, Color.red, 0);
            return;
        }
        // The gang level, building points and wealth checks each pick between two tips. A
        // buildingLevel of 0 or below gets the 708x entry and a higher level gets the 5000xx
        // entry. For example, buildingLevel 0 with GangLevel 2 and needGangLevel 3 shows 7084.
        if( GangManager.Instance.MyGangDetail.GangLevel < buildingBase.needGangLevel)
        {
            if (buildingBase.buildingLevel <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7084)._CN, Color.red, 0f);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500051)._CN, Color.red, 0);
            }
            return ;
        }

        // This runs only after the gang level check has passed, so at most one tip is shown per
        // call.
        if (GangManager.Instance.MyGangDetail.GangBuildingPoint < buildingBase.needGangDegree)
        {
            if (buildingBase.buildingLevel <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7082)._CN, Color.red, 0f);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500086)._CN, Color.red, 0);
            }
            return;
        }

        // Wealth is compared with the current record's upgradeCost and not with the next record's.
        if (GangManager.Instance.MyGangDetail.GangWealth < buildingBase.upgradeCost)
        {
            if (buildingBase.buildingLevel <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7083)._CN, Color.red, 0f);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500087)._CN, Color.red, 0);
            }
            return;
        }

        // After every check passes, only the slot index goes to the server; buildingBase and name
        // are used only for the local checks and tips.
        CGLevelupGangBuilding reqMsg = new CGLevelupGangBuilding();
        reqMsg.Index = index;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  请求学习军团技能
    /// </summary>
    public void ReqStudyGangSkill(int skillIndex, UnionSkill skillBase, int buildLevel)
    {
        // Like the building upgrade, a null record returns silently and a MemberJob above 2 is
        // refused with tip 500037.
        if (skillBase == null)
        {
            return;
        }
        if (GangManager.Instance.GangMyselfInfo.MemberJob > 2)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN, Color.red, 0);
            return ;
        }
        // At skill level 0, being short on building level shows tip 6612. The same building-level
        // test comes again after the max-level check with tip 6613, so 6613 is seen only when
        // skillLevel is not 0. buildingLevel must have at least two entries, because index 1 is
        // read.
        if (skillBase.skillLevel == 0 && buildLevel < skillBase.buildingLevel[1])
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6612)._CN, Color.red, 0);
            return ;
        }

        // nextSkill of -1 means no next level and gives tip 500053, which is also shown when the
        // next record cannot be found.
        if (skillBase.nextSkill == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500053)._CN, Color.red, 0);
            return;
        }

        // Example: with buildLevel 2 and buildingLevel[1] 3, a level 0 skill stops at 6612 and a
        // level 1 skill stops here with 6613.
        if (buildLevel < skillBase.buildingLevel[1]) //军团等级
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6613)._CN, Color.red, 0f);
            return;
        }



        UnionSkill nextSkillBase = Config.GetUnionSkill(skillBase.nextSkill); 
        
        if (nextSkillBase == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500053)._CN, Color.red, 0);
            return;
        }

        // Gang wealth is compared with the current record's studyCost. The tip formats the skill
        // name from the SkillBase table and that cost into dictionary entry 500055.
        if (GangManager.Instance.MyGangDetail.GangWealth < skillBase.studyCost)
        {
            SkillBase skillBaseInfo = Config.GetSkillBase(skillBase.skillBaseId);
            string mark = string.Format(Config.GetDictionary(500055)._CN, skillBaseInfo.skillName, skillBase.studyCost); ;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, mark, Color.red, 0);
            return;
        }

        // Only the skill slot index is sent; skillBase and buildLevel are used only for the local
        // checks.
        CGStudyGangSkill reqMsg = new CGStudyGangSkill();
        reqMsg.SkillIndex = skillIndex;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    ///  请求学习/升级个人技能
    /// </summary>
    public void ReqLearnGangSkill(GangSkillItem skillItem, int buildLevel)
    {
        // The slot index is read but not sent: the message below carries a skill id and no index.
        int SkillIndex = skillItem.getCurItemIndex();
        UnionSkill gangBase = skillItem.getCurGangSkillBase();
        if (gangBase == null)
        {
            return;
        }
        long SkillBaseId = skillItem.SelfSkillBaseId;
        // A SelfSkillBaseId of 0 is treated as not learned, and the first id is made from the
        // skill type. For example, skillType 3 gives 300 + gangSkillStartIndex.
        if (skillItem.SelfSkillBaseId == 0)
        {
            SkillBaseId = gangBase.skillType * 100 + HeroSkillManager.gangSkillStartIndex;
        }
                
        // The UnionSkill lookup removes the start offset again. With a stored id of 0 and
        // skillType 3 it reads record 300, whose studyLevel, studyContribution and studyMoneyCost
        // are then checked.
        UnionSkill nextSkillBase = Config.GetUnionSkill((int)SkillBaseId - HeroSkillManager.gangSkillStartIndex);
        if (nextSkillBase == null)
        {
            return;
        }

        // This compares the player's stored id, not the derived SkillBaseId, with the gang skill's
        // skillBaseId. Reaching or passing it stops the upgrade with error 522203, so the personal
        // skill cannot go past the gang's.
        if (skillItem.SelfSkillBaseId >= skillItem.getCurGangSkillBase().skillBaseId)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(522203, NetModuleError.ErrorType.GangError), Color.red, 0);
            return;
        }
        //等级不够
        if (PersonControl.Instance.level < nextSkillBase.studyLevel)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(522200, NetModuleError.ErrorType.GangError), Color.red, 0);
            return;
        }

        // The player's MemberCurAttr is compared with the record's studyContribution; falling
        // short gives error 522202.
        if (GangManager.Instance.GangMyselfInfo.MemberCurAttr < nextSkillBase.studyContribution)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(522202, NetModuleError.ErrorType.GangError), Color.red, 0);
            return;
        }

        // Gold below studyMoneyCost gives error 522201. The checks run in this order: cap, level,
        // contribution, gold. Only the first one that fails shows a tip.
        if (PersonControl.Instance.gold < nextSkillBase.studyMoneyCost)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(522201, NetModuleError.ErrorType.GangError), Color.red, 0);
            return;
        }
      

        CGLevelUpGangSkill reqMsg = new CGLevelUpGangSkill();
        // The id sent is one past the current id. Continuing the example with stored id 0,
        // skillType 3 and start index S, the server gets 300 + S + 1.
        reqMsg.SetSkillId(SkillBaseId + 1);
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团战战绩信息
    /// </summary>
    public void ReqGangFightDetail()
    {

        CGGangFightDetail reqMsg = new CGGangFightDetail();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求某军团信息（战报用）
    /// </summary>
    /// <param name="gangGuid">军团ID</param>
    public void ReqOneGangDetailInfo(long gangGuid)
    {
        CGGetOneGangDetail reqMsg = new CGGetOneGangDetail();
        reqMsg.GangId = gangGuid;
        NetManager.Instance.SendToGameServer(reqMsg); 
    }

    /// <summary>
    /// 点击进入军团战场景
    /// </summary>
    public void ReqEnterGangFightScene()
    {
        // The IsCanJoinGangFight flag on GangManager decides between sending and showing the
        // GANG_FIGHT_INFO_NULL error tip; no other state is checked.
        if (GangManager.Instance.IsCanJoinGangFight)
        {
             //请求到服务器。
             CGEnterFight reqMsg = new CGEnterFight();
             NetManager.Instance.SendToGameServer(reqMsg);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(NetModuleError.GANG_FIGHT_INFO_NULL, NetModuleError.ErrorType.GangError), Color.red, 0);
        }
    }

    /// <summary>
    /// 请求安邦事项组合BUFF
    /// </summary>
    public void ReqAskAddCollectionBuff()
    {
        CGAskAddCollectionBuff reqMsg = new CGAskAddCollectionBuff();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    public void ReqCommitCollectionItem(bool bClearBuff, bool bAddScore = true)
    {
        CGCommitCollectionItem reqMsg = new CGCommitCollectionItem();
        // Both bools are sent as ints, 1 for true and 0 for false. AddScore defaults to true, so a
        // caller that gives only bClearBuff sends AddScore 1.
        reqMsg.ClearBuff = bClearBuff? 1:0;
        reqMsg.AddScore = bAddScore? 1:0;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    public void ReqGangCircleMission()
    {
        CGGangCircleMission reqMsg = new CGGangCircleMission();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团打坐
    /// </summary>
    public void ReqGangDaZuo()
    {
        // A gangId of 0 or below stops the request with tip 7076 and no message is sent.
        if (PersonControl.Instance.gangId <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7076)._CN, Color.red, 0);
            return;
        }
        //发送军团打坐请求
        CGGangDazuoOpenAsk reqMsg = new CGGangDazuoOpenAsk();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 点击加速面板的加速按钮请求
    /// </summary>
    public void ReqOpenGangDaZuo(int type)
    {
        CGGangDazuoOpen reqMsg = new CGGangDazuoOpen();
        // type is copied into XiangType unchanged.
        reqMsg.XiangType = type;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    public void ReqCGGatherCheck(int type)
    {
        CGGatherCheck reqMsg = new CGGatherCheck();
        // The four gather methods fill the same Gtype field from their caller. Begin, Sync and
        // Interrpt also carry the item id.
        reqMsg.Gtype = type;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 资源采集
    /// </summary>
    public void ReqCGGatherBegin(int type,int itemId)
    {
        CGGatherBegin reqMsg = new CGGatherBegin();
        reqMsg.Gtype = type;
        reqMsg.Itemid = itemId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 采集同步
    /// </summary>
    public void ReqCGGatherSync(int type, int itemId)
    {
        CGGatherSync reqMsg = new CGGatherSync();
        reqMsg.Gtype = type;
        reqMsg.Itemid = itemId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 采集中断
    /// </summary>
    public void ReqCGGatherInterrpt(int type, int itemId)
    {
        CGGatherInterrpt reqMsg = new CGGatherInterrpt();
        reqMsg.Gtype = type;
        reqMsg.Itemid = itemId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }


    public void ReqCGGangDazuoLogin()
    {
        CGGatherCanGo reqMsg = new CGGatherCanGo();
        // Unlike the gather methods, this sends CGGatherCanGo with Gtype fixed at 2, not a value
        // from the caller.
        reqMsg.Gtype = 2;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团征收
    /// </summary>
    public void ReqCGGangTruck()
    {
        CGGangTruck reqMsg = new CGGangTruck();
        NetManager.Instance.SendToGameServer(reqMsg);
    }


    /// <summary>
    /// 请求灵树信息
    /// </summary>
    public void ReqCGAskGangTree( int askType = 0 )
    {
        CGAskGangTree reqMsg = new CGAskGangTree();
        // askType defaults to 0 when the caller gives none.
        reqMsg.AskType    = askType;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求灵树训练
    /// </summary>
    /// <param name="itemGuid">物品Guid</param>
    public void ReqCGAskTrainGangTree( long itemGuid )
    {
        CGAskTrainGangTree reqMsg = new CGAskTrainGangTree();
        reqMsg.ItemGuid  = itemGuid;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求灵树祈福
    /// </summary>
    public void ReqCGAskPrayGangTree()
    {
        CGAskPrayGangTree reqMsg = new CGAskPrayGangTree();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求开始浇灌
    /// </summary>
    public void ReqCGAskStartPourGangTree( int status )
    {
        CGAskStartPourGangTree reqMsg = new CGAskStartPourGangTree();
        reqMsg.Status = status;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求点击灵树泡泡
    /// </summary>
    public void ReqCGClickGangTreeBubble(int index, int bubbleType )
    {
        CGClickGangTreeBubble reqMsg = new CGClickGangTreeBubble();
        // The index and type go into a nested Msg_TreeBubble, which is then put on the request;
        // the request has no bubble fields of its own.
        Msg_TreeBubble  treeBubble = new Msg_TreeBubble();
        treeBubble.TreeBubbleIndex  = index;
        treeBubble.TreeBubbleType   = bubbleType;
        reqMsg.TreeBubble = treeBubble;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求灵树的浇灌气血信息
    /// </summary>
    public void ReqCGAskGangTreePointInfo()
    {
        CGAskGangTreePointInfo reqMsg = new CGAskGangTreePointInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求灵树灵果
    /// </summary>
    public void ReqCGAskGangTreeFruit()
    {
        CGAskGangTreeFruit reqMsg = new CGAskGangTreeFruit();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求激活瑞兽造化界面
    /// </summary>
    public void ReqCGGangActiveBeast( int nActiveId, string beastName)
    {
        string strMsg = string.Format(Config.GetDictionary(6611)._CN, beastName);
        // Dictionary entry 6611 is formatted with the beast name and shown with an empty title.
        // Nothing is sent unless the player presses OK.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, strMsg , ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            // On OK, the active-beast panel is closed first if it is open, and the activation
            // request is sent either way.
            GangActiveBeastPanel panel = UIControl.GetPanel(Panels.GangActiveBeastPanel) as GangActiveBeastPanel;
            if (null != panel)
            {
                panel.OnBtnCloseClick(null);
            }
            CGGangActiveBeast reqMsg = new CGGangActiveBeast();
            reqMsg.BeastId = nActiveId;
            NetManager.Instance.SendToGameServer(reqMsg);
        }, null);

       
    }

    /// <summary>
    /// 请求当前的造化信息
    /// </summary>
    public void ReqCGGangBeastInfo()
    {
        // The flag on GangManager is set before the send, so it is already true by the time a
        // reply can arrive; this method never clears it.
        GangManager.Instance.bAskOpenGangBeastPanel = true;
        CGGangAskBeastInfo reqMsg = new CGGangAskBeastInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求给自己的造化信息喂草
    /// </summary>
    public void ReqCGGangBeastFeed(long nGrassId, int nGrassNum)
    {
        CGGangBeastFeed reqMsg = new CGGangBeastFeed();
        reqMsg.GrassId = nGrassId;
        // The grass id and count are sent as given; there is no local check on item count.
        reqMsg.GrassNum = nGrassNum;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求消除魔气
    /// </summary>
    public void ReqCGGangBeastClearDevil()
    {
        CGGangClearDevil reqMsg = new CGGangClearDevil();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团活动状态
    /// </summary>
    public void ReqCGGangActivityStatus()
    {
        CGGangActivityStatus reqMsg = new CGGangActivityStatus();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团副本状态
    /// </summary>
    public void ReqCGGangCopyStatus()
    {
        CGGangCopyStatus reqMsg = new CGGangCopyStatus();
        NetManager.Instance.SendToGameServer(reqMsg);
    }
    /// <summary>
    /// 请求军团庄园
    /// </summary>
    public void ReqCGGangManorEnter(GangModel.GangSceneType activityType, long gangid = 0)
    {
        CGGangCopyEnter reqMsg = new CGGangCopyEnter();
        // The enum is cast to its int value, so ReqCGGangManorEnter(GangSceneType.robFight) sends
        // 3. Temp carries gangid, which defaults to 0.
        reqMsg.ActivityType = (int)activityType;
        reqMsg.Temp = gangid;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团防御界面
    /// </summary>
    public void ReqCGGangDefenceOpen()
    {
        CGGangDefenceOpen reqMsg = new CGGangDefenceOpen();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团战竞猜信息
    /// </summary>
    public void ReqCGAskGangFightWinInfo()
    {
        CGAskGangFightWinInfo reqMsg = new CGAskGangFightWinInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求设置 胜出军团模拟器人物
    /// </summary>
    public void ReqCGSetWinGangMember( int playerId, int index)
    {
        CGSetWinGangMember reqMsg = new CGSetWinGangMember();
        reqMsg.PlayerId = playerId;
        reqMsg.Index = index;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求竞猜列表
    /// </summary>
    public void ReqCGGetBetInfoList( int betType )
    {
        CGGetBetInfoList reqMsg = new CGGetBetInfoList();
        reqMsg.BetType = betType;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求竞猜下注
    /// </summary>
    public void ReqCGBet(int betType, int itemType, int itemNum, long matchId, long teamId)
    {
        CGBet reqMsg = new CGBet();
        reqMsg.BetType = betType;
        reqMsg.ItemType = itemType;
        reqMsg.ItemNum = itemNum;
        reqMsg.Match = matchId;
        reqMsg.Team = teamId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求日常战信息
    /// </summary>
    public void ReqCGAskDailyFightInfo()
    {
        CGAskDailyFightInfo reqMsg = new CGAskDailyFightInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团预战
    /// </summary>
    public void ReqCGGangPreFight()
    {
        CGGangPreFight reqMsg = new CGGangPreFight();
        NetManager.Instance.SendToGameServer(reqMsg);
    }



    /// <summary>
    /// 军团离队信息
    /// </summary>
    public void ReqCGGangOutInfo()
    {
        CGGangOutInfo reqMsg = new CGGangOutInfo();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 军团信息页
    /// </summary>
    /// <param name="first">1第一名，2第二名</param>
    public void ReqCGGangFightSumAssistant(int first)
    {
        CGGangFightSumAssistant reqMsg = new CGGangFightSumAssistant();
        // first follows the summary: 1 asks for the first place and 2 for the second.
        reqMsg.First = first;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 军团我的信息页
    /// </summary>
    public void ReqCGGangFightViewSelf()
    {
        CGGangFightViewSelf reqMsg = new CGGangFightViewSelf();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求红包信息
    /// </summary>
    public void ReqCGAskRedpacket(int packetType)
    {
        CGAskRedpacket reqMsg = new CGAskRedpacket();
        reqMsg.Packettype = packetType;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 抢红包
    /// </summary>
    public void ReqCGRobRedpacket(long senderid, int packetType, long packetId)
    {
        CGRobRedpacket reqMsg = new CGRobRedpacket();
        reqMsg.Senderid = senderid;
        reqMsg.Packettype = packetType;
        reqMsg.Packetid = packetId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 发送红包
    /// </summary>
    public void ReqCGSendRedpacket(int packetType, long money, int moneyType, int splitnum)
    {
        CGSendRedpacket reqMsg = new CGSendRedpacket();
        // All four values are sent unchecked; the amount, money type and split count are left to
        // the server to validate.
        reqMsg.Packettype = packetType;
        reqMsg.Money = money;
        reqMsg.Moneytype = moneyType;
        reqMsg.Splitnum = splitnum;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团竞标
    /// </summary>
    public void ReqCGAskContend()
    {
        CGAskContend reqMsg = new CGAskContend();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求出价
    /// </summary>
    public void ReqCGBidContend(int manorId, int bidNum)
    {
        CGBidContend reqMsg = new CGBidContend();
        // The manor id and bid amount are sent as given.
        reqMsg.Manorid = manorId;
        reqMsg.Bidnum = bidNum;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求下注
    /// </summary>
    public void ReqCGSupContend(int manorId, long gangId, int supNum)
    {
        CGSupContend reqMsg = new CGSupContend();
        reqMsg.Manorid = manorId;
        reqMsg.GangId = gangId;
        reqMsg.SupNum = supNum;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 领旗帜
    /// </summary>
    public void ReqCGPickFlag(int flagId)
    {
        CGPickFlag reqMsg = new CGPickFlag();
        reqMsg.Flagid = flagId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 交旗帜
    /// </summary>
    public void ReqCGHandInFlag()
    {
        CGHandInFlag reqMsg = new CGHandInFlag();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 领取竞标胜利军团奖励
    /// </summary>
    public void ReqCGContendPrize()
    {
        CGContendPrize reqMsg = new CGContendPrize();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求日常活动任务信息 1:军团副本，2:军团商貂，3:军团庄园，4:军团立旗，.,9顽石，10神魔,11围剿,12归来
    /// </summary>
    public void ReqCGActivityTask(Enum_GangMenuType flagId)
    {
        CGGangActivityTask reqMsg = new CGGangActivityTask();
        // The enum is assigned straight to ActivityType; the numbering in the summary (1 copy, 2,
        // 3 manor, 4 flag, and so on) is the one the server receives.
        reqMsg.ActivityType = flagId;
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团声望信息
    /// </summary>
    public void ReqCGGangHonor()
    {
        CGGangHonor reqMsg = new CGGangHonor();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求军团匹配信息
    /// </summary>
    public void ReqCGGangMatch()
    {
        CGGangMatch reqMsg = new CGGangMatch();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 请求日常军团活动类型。加上服务来控制每天的活动类型
    /// </summary>
    public void ReqCGGangActivityType()
    {
        CGAskGangActivityType reqMsg = new CGAskGangActivityType();
        NetManager.Instance.SendToGameServer(reqMsg);
    }

    /// <summary>
    /// 已经接取了任务？
    /// </summary>
    public bool HasAcceptMission(int type)
    {
        // The constant's constant7 array stores inclusive mission id ranges in pairs: type 1 reads
        // entries 0 and 1, type 2 reads entries 2 and 3, and so on. A missing constant or array
        // returns false.
        Constant constant = Config.GetConstant("gang_activity_mission");
        if (constant != null && constant.constant7 != null)
        {
            // Example: for type 2 with constant7[2] = 101 and constant7[3] = 105, missions 101
            // through 105 are checked. type must be 1 or higher and the array must hold at least
            // 2*type entries, or the index read throws.
            for (int i=constant.constant7[(type-1)*2]; i<=constant.constant7[(type-1)*2+1]; ++i)
            {
                // A mission counts as accepted when QuestManager returns an index above 0. The
                // first hit returns true at once, and an empty range, where the start is above the
                // end, returns false.
                if (0 < Singleton<QuestManager>.Instance.GetMissionIndex(i))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void ReqCGClearGangCd()
    {
        CGClearGangCd reqMsg = new CGClearGangCd();
        NetManager.Instance.SendToGameServer(reqMsg);
    }
}
