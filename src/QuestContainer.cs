/// <summary>
/// Holds one accepted mission: a validity flag, the server's mission info and its config row. Reset
/// clears all three fields, and OnAccept fills them before checking for a collect effect.
/// </summary>
public class QuestContainer
{
    public bool m_bVaild;
    public selnero.message.Msg_MissionInfo m_pInfo;
    public MissionBase m_pQuestConfig;

    public void Reset()
    {
        m_bVaild = false;
        m_pInfo = null;
        m_pQuestConfig = null;
    }
    
    public void OnAccept(selnero.message.Msg_MissionInfo pInfo)
    {
        m_bVaild = true;
        m_pInfo = pInfo;
        AddCollectMissionEffect();
    }

    private void AddCollectMissionEffect()
    {
        // The config is looked up here, so m_pQuestConfig stays null when the task ID has no
        // config row, and no effect is shown.
        m_pQuestConfig = Config.GetMissionBase(m_pInfo.TaskId);
        if ( null == m_pQuestConfig ) 
        {
            return;
        }
        // The effect is shown only for a mission that is still in progress and whose config task
        // type is 5.
        if (m_pInfo.TaskState == (int)selnero.message.Enum_taskState.MS_CONTINUE && m_pQuestConfig.taskType == 5)
        {
            SpriteManager.m_pCollectManager.ShowCollectEffect(m_pQuestConfig.taskTarget, m_pQuestConfig.id);
        }
    }

    
}
