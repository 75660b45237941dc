/// <summary>
/// Mission classes (MissionBase.taskClassify). No value implied by the code; numbered after
/// E_QUEST_CLASS.Easter.
/// </summary>
public enum MissionClassify
{
    MainCity = 13
}
