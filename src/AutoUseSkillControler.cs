/*
 * Drives automatic skill casting for the hero. While the auto-attack flag is set, each skill-end
 * notice starts a 0.1 s timer, and when it expires the controller tries to cast a skill. The skill
 * is chosen by an inner CacheSkillControler, which holds one manually cached id for 2 s before its
 * own timer clears it. A usable cached skill wins and is consumed; otherwise, when AIControlMain
 * is not working, the button 1 skill is used. Update ticks both this timer and the cache's timer.
 */
using SHJXCORE;

/// <summary>
/// 自动放技能的执行器
/// </summary>
public class AutoUseSkillControler:QuickTimer
{
    /// <summary>
    /// 目标决定后启动自动技能
    /// </summary>
    public bool m_bAutoAtack;

    /// <summary>
    /// 等待进入战斗的最后时间
    /// </summary>
     private readonly float m_fWaitSkillTimeMax = 0.1f;

    /// <summary>
    /// 缓存的技能
    /// </summary>
    public CacheSkillControler m_pCacheSkillControler = new CacheSkillControler();

    /// <summary>
    /// 方便调试,设置自动攻击的标志
    /// </summary>
    public void BeginAutoAttack()
    {
        m_bAutoAtack = true;
    }
    /// <summary>
    /// 方便调试,取消自动攻击的标志
    /// </summary>
    public void EndAutoAttack()
    {
        m_bAutoAtack = false;
        // Clearing the flag alone would still let a wait already started by OnSkillEnd fire, so
        // the timer is cancelled too.
        CancelTimer();
    }

    /// <summary>
    /// 缓存技能
    /// </summary>
    /// <param name="nSkillID"></param>
    public void CacheSkill(int nSkillID)
    {
        m_pCacheSkillControler.CacheSkill(nSkillID);
    }

    /// <summary>
    /// 结束缓存
    /// </summary>
    public void EndCache()
    {
        // Caching id 0 clears the cached skill and cancels its expiry timer instead of starting a
        // new window.
        m_pCacheSkillControler.CacheSkill(0);
    }

    public override bool Update()
    {
        base.Update();
        m_pCacheSkillControler.Update();
        // The base result is ignored, and false is always returned.
        return false;
    }

    /// <summary>
    /// 技能结束时的通知
    /// </summary>
    public void OnSkillEnd()
    {
        if (m_bAutoAtack)
        {
            // Each skill end restarts the short wait, so the next automatic cast comes about 0.1 s
            // later, but only while the flag is set.
            Begin(m_fWaitSkillTimeMax);
        }
    }
    protected override void OnTimeReady()
    {
        AutoUseSkill();
    }

    /// <summary>
    /// 自动使用技能
    /// </summary>
    public void AutoUseSkill()
    {
        // Does nothing while a skill is in progress; the next OnSkillEnd schedules another try.
        if (PersonControl.Instance.IsUsingSkill())
        {//正在使用技能中
            return;
        }
        int nSkillID = SelectSkill();
        // 0 means there is neither a usable cached skill nor a button fallback.
        if (nSkillID == 0)
        {
            return;
        }

        // 如果选中目标, 需要检查是否有目标
        bool bUse = false;
        SkillBase skillBase = Config.GetSkillBase(nSkillID);
        if (skillBase != null)
        {
            // A skill with target 0 is cast without a target. Any other skill needs a current
            // target that AIControl.CanBeHit accepts. An id with no config entry is never cast.
            if (skillBase.target == 0)
            {
                bUse = true;
            }
            else if(PersonControl.Instance.TargetObject != null && AIControl.CanBeHit(PersonControl.Instance.TargetObject))
            {
                bUse = true;
            }
        }

        if(bUse)
        {
            // The cast is tagged as coming from the cache source.
            HeroSkillManager.Instance.TryUseSkill(nSkillID, GameDefines.SkillFromIdentifier.Cache);
        }
    }

    public int SelectSkill()
    {
        return m_pCacheSkillControler.SelectSkill();
    }
}

/// <summary>
/// 缓存技能执行器
/// </summary>
public class CacheSkillControler : QuickTimer
{
    /// <summary>
    /// 是否自动使用技能
    /// </summary>
    public bool m_bAutoUseSkill;

    /// <summary>
    /// 手动使用技能的缓存
    /// </summary>
    public int skillIdCache;

    /// <summary>
    /// 技能缓存的时间, 缓存时间超时后智能AI选择技能
    /// </summary>
    //默认超时时间为2秒。
    private readonly float cacheLimitTime = 2;
    /// <summary>
    /// 缓存一个技能。
    /// 
    /// 技能缓存有时间限制， 超时后回复到自动选择技能
    /// nSkillId = 0表示不使用缓存技能
    /// </summary>
    public void CacheSkill(int nSkillID)
    {
        skillIdCache = nSkillID;
        if(nSkillID > 0)
        {
            // Each nonzero id restarts the 2 s window; when it elapses, OnTimeReady drops the id.
            Begin(cacheLimitTime);      
        }
        else
        {   
            CancelTimer();
        }
    }

    /// <summary>
    /// 清除缓存
    /// </summary>
    public void ClearCache()
    {
        skillIdCache = 0;
        CancelTimer();
    }

    protected override void OnTimeReady()
    {
        skillIdCache = 0;
    }


    /// <summary>
    /// 获取缓存的技能
    /// </summary>
    /// <returns></returns>
    public int GetCaheSkill()
    {
        return skillIdCache;
    }

    /// <summary>
    /// 选择要释放的技能。
    /// </summary>
    /// <returns></returns>
    public int SelectSkill()
    {
        int nSkillId = GetCaheSkill();
        // 使用缓存技能
        if (nSkillId > 0 && HeroSkillManager.Instance.CanUseSkill(nSkillId,true))
        {
            // Selecting consumes the cached skill, so one cached id is returned at most once.
            ClearCache();
            return nSkillId;
        }

        // 手动时按钮点击时,自动技能选择技能
        if (AIControlMain.IsWorking == false)
        {
            // The button 1 skill is the fallback only while the AI is not working; otherwise 0 is
            // returned and nothing is cast.
            return HeroSkillManager.Instance.GetSkillIdByBtn(1);
        }

        return 0;
    }
}
