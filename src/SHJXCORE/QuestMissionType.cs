namespace SHJXCORE
{
    /// <summary>
    /// Requests QuestManager.UpdateMissionList sends for a mission. A feature mission (using a
    /// function such as the money maker) is done by using it: closing the function's panel reports
    /// the mission's action as performed, UpdateMissionList's state 3.
    /// </summary>
    public enum QuestMissionType
    {
        MT_feature = 3,
    }
}
