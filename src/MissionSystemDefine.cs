public enum MissionDialogShowTime
{
    TargetClear = 0,//目标完成前显示(提交之前)
    BeforeCommit = 1,//提交之前,大对话框
    AfterCommit = 2,//提交之后
}

public enum MissionUpdateType
{
    AcceptMissoin = 1, //接
    ComitMission = 2, //交
    UpdateMission = 3, //任务更新
    GiveUpMission = 4, //放弃任务
    /// <summary>
    /// Implicit value 5.
    /// </summary>
    CommitNoExpMission	//提交任务,无奖励
}



//任务状态
public enum MissionSystemState
{
    Accept = 1,//接受
    Doing = 2,//进行中
    Done = 3,//已完成
    Over = 4,//领取
    GiveUp = 5,//放弃
}

public enum MissionTipType
{
    LateShow = 1,//延迟任务提示
    LateHide =2,
}
//快捷开始   任务类型说明:1表示交,2表示接,3表示任务更新
public enum MissionQuickType
{
    /// <summary>
    /// MissionUpdateType uses 1 for accept and 2 for commit.
    /// </summary>
    None = 0,
    Update_ArriveToTargetScene = 1,	//到达目标场景
    Update_ArriveToTargetNPC = 2,		//到达目标npc需要寻路
    Commit_ArriveToTargetScene = 3,	//到达交任务场景
    Commit_ArriveToTargetNPC = 4,		//到达交任务场景NPC需要寻路
}
