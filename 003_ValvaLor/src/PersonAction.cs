public static class PersonAction
{
    /// <summary>
    /// Status bits of IsOnStatus: an escort (arc) task is GameDefines.ROLE_STATUS_POS_MISSION.
    /// </summary>
    public enum StatusType
    {
        ArcTask = GameDefines.ROLE_STATUS_POS_MISSION
    }
}
