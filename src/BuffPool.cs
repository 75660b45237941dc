using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs (server impacts) on one sprite, keyed by the server's impact index. Each entry keeps
/// its SkillBuff row, stack count and the time it runs out (lifeTime in ms, 0 = until removed).
/// </summary>
public class BuffPool
{
    public class BuffData
    {
        public int impactId;
        public int impactIndex;
        public int stackCount;
        public float endTime;
        public SkillBuff buffTbl;
    }

    private Dictionary<int, BuffData> m_dicBuffs = new Dictionary<int, BuffData>();

    public void Add(int impactId, int impactIndex, int stackCount, int lifeTime)
    {
        BuffData data = new BuffData();
        data.impactId = impactId;
        data.impactIndex = impactIndex;
        data.stackCount = stackCount;
        data.endTime = lifeTime > 0 ? Time.time + lifeTime * 0.001f : 0f;
        data.buffTbl = Config.GetSkillBuff(impactId);
        m_dicBuffs[impactIndex] = data;
    }

    public bool IsOnBuffById(int buffId)
    {
        foreach (BuffData data in m_dicBuffs.Values)
        {
            if (data.impactId == buffId && (data.endTime <= 0f || data.endTime > Time.time))
                return true;
        }
        return false;
    }

    public void RemoveByIndex(int impactIndex)
    {
        m_dicBuffs.Remove(impactIndex);
    }

    public void RemoveAll()
    {
        m_dicBuffs.Clear();
    }
}
