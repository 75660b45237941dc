/*
 * One-shot timer that the caller polls. Begin sets a deadline from Time.time, and Update must be
 * called to notice that the deadline has passed. The ready flag then stays true until Begin or
 * CancelTimer clears it.
 */
using UnityEngine;

public class QuickTimer
{
    private float m_fWaitSkillTime;

    private bool m_bWorking;

    // 定时器定时结束
    private bool m_bTimerReady;

    public void Begin(float fTime)
    {
        m_bWorking = true;
        m_bTimerReady = false;
        m_fWaitSkillTime = Time.time + fTime;
    }

	public void CancelTimer()
	{
		m_bWorking = false;
		m_bTimerReady = false;
	}

    public bool IsWaitUsingSkill()
    {
        return m_bWorking;
    }

    /// <summary>
    /// Returns true only on the single call that detects expiry; after that, working is cleared, so
    /// the lasting state is read through IsTimerReady.
    /// </summary>
    public virtual bool Update()
    {
        // runtime calculate
        if (m_bWorking && m_fWaitSkillTime <= Time.time)
        {
            m_bWorking = false;
            OnTimeReady();
            return true;
        }
        return false;
    }

    protected virtual void OnTimeReady()
    {
        m_bTimerReady = true;
    }

    public bool IsTimerReady()
    {
        return m_bTimerReady;
    }
}
