/// <summary>
/// Mission classes (MissionBase.taskClassify): an activity task is E_QUEST_CLASS.Activity.
/// </summary>
public enum QuestType
{
    ActivityTask = (int)E_QUEST_CLASS.Activity
}
