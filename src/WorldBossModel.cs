/*
 * Client-side store for world boss state, shared through the static Instance built when the type
 * is first used. The constructor collects each distinct WorldBoss type and reads the two boss
 * scene ids from the "worldboss" constant. setBossInfo adds a default entry for each broadcast
 * WildBoss row, then overlays server state from GCWorldBossInfo. getCurAliveBoss returns the first
 * live entry. The other methods send requests to the game server, and RefreshDamageList opens,
 * updates or unloads the damage list panel.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WorldBossModel
{
    public int BossId { get; internal set; }

    public int BossType { get; internal set; }

    public string Name { get; internal set; }

    public int Damage { get; internal set; }

    /// <summary>
    /// 1 means alive: setBossInfo starts each new entry at 1 and getCurAliveBoss tests for 1.
    /// </summary>
    public int IsLive { get; internal set; }

    /// <summary>
    /// Refresh time string copied as-is from the WildBoss row.
    /// </summary>
    internal string brushTime;
}

public class WorldBossDataModel
{
    public int worldbossScene;
    public int gangbossScene;

    public string killer;

    public GCBeKillByWorldBoss curDeathInfo;

    public List<int> bossType = new List<int>();

    /// <summary>
    /// Keyed by the zero-based index i, which is also BossType; BossId is i + 1.
    /// </summary>
    public Dictionary<int, WorldBossModel> bossInfo = new Dictionary<int, WorldBossModel>();

    private WorldBossDataModel() 
    {
        // Types are kept in first-seen order, with null rows and repeats skipped.
        foreach (KeyValuePair<int, WorldBoss> kv in WorldBoss.m_dicValues)
        {
            WorldBoss row = kv.Value;

            if (row == null)
                continue;

            if (bossType.Contains(row.type))
            {
                continue;
            }

            bossType.Add(row.type);
        }

        Constant cons = Config.GetConstant("worldboss");
        if(cons != null)
        {
            worldbossScene = cons.constant2;
            // constant3 needs a cast to int, constant2 does not.
            gangbossScene = (int)cons.constant3;
        }
        else
        {
            worldbossScene = 0;
            gangbossScene = 0;
        }
    }

    // 实例
    private static WorldBossDataModel _instance = new WorldBossDataModel();

    // 填充bossinfo
    public void setBossInfo(GCWorldBossInfo ret)
    {
        for (int i = 0; i < WildBoss.m_dicValues.Count; i++)
        {
            // Existing entries are kept, so a second call does not undo server updates; Reset
            // clears them for a rebuild.
            if (!bossInfo.ContainsKey(i))
            {
                WorldBossModel boss = new WorldBossModel();
                boss.BossId = i + 1;
                boss.BossType = i;

                WildBoss tbl = Config.GetWildBoss(i + 1);
                // Non-broadcast rows are skipped before Add, so their index gets no entry and
                // server info for that type is dropped below.
                if (tbl.isBroadcast != 1)     // 判断是否是广播
                    continue;

                MonsterBase monster = Config.GetMonsterBase(tbl.monsterId);

                boss.Name = monster != null ? monster.monsterName : string.Empty;
                boss.Damage = 0;
                boss.IsLive = 1;
                boss.brushTime = tbl.refreshTime;

                bossInfo.Add(i, boss);
            }
        }
        // each boss's state as the server tells it: alive or not, its last killer and the hp taken
        if (ret == null)
            return;
        foreach (Msg_BossInfo info in ret.bossList)
        {
            WorldBossModel boss;
            // Server entries are matched by BossType against the index keys; entries whose type
            // has no key are ignored.
            if (bossInfo.TryGetValue(info.BossType, out boss))
            {
                boss.IsLive = info.IsLive;
                boss.Name = info.Name;
                boss.Damage = info.Damage;
            }
        }
    }

    public void Reset()
    {
        bossInfo.Clear();
    }

    public WorldBossModel getCurAliveBoss()
    {
        WorldBossModel target = null;
        // Keys are copied into a list and the first entry with IsLive 1 is returned, or null if
        // none is alive; Dictionary enumeration order is unspecified.
        List<int> keys = new List<int>(bossInfo.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            if (bossInfo[keys[i]].IsLive == 1)
            {
                target = bossInfo[keys[i]];
                break;
            }
        }

        return target;
    }

    public static WorldBossDataModel Instance
    {
        get { return _instance; }
    }

    public void RefreshDamageList(GCDamageList ret)
    {
        DamageListPanel damagePanel = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;

        // With the panel not loaded, an empty list is ignored, and a non-empty one creates the
        // panel only while the main panel is shown.
        if (damagePanel == null)
        {
            if (ret.damageListCount == 0)
            {
                return;
            }
            else
            {
                MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
                if (mainPanel.IsShown)
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.DamageListPanel);

                    damagePanel = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;
                    damagePanel.UpdateInfo(ret);
                }
            }
        }
        else
        {
            // An empty list unloads the open panel.
            if (ret.damageListCount == 0)
            {
                damagePanel.UnLoad(Panels.DamageListPanel);

                return;
            }

            MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
            if (mainPanel.IsShown)
            {
                damagePanel.Show(true);
                damagePanel.UpdateInfo(ret);
            }
        }
    }

    public void EnterBossScene(int type)
    {
        CGEnterBossScene cGEnterBossScene = new CGEnterBossScene();
        cGEnterBossScene.Type = type;
        NetManager.Instance.SendToGameServer(cGEnterBossScene);
    }

    public void AskBossInfo()
    {
        CGWorldBossInfo cGWorldBossInfo = new CGWorldBossInfo();
        NetManager.Instance.SendToGameServer(cGWorldBossInfo);
    }

    public void AskFindWorldBoss(int type)
    {
        CGFindWorldBoss cGFindWorldBoss = new CGFindWorldBoss();
        cGFindWorldBoss.BossId = type;
        NetManager.Instance.SendToGameServer(cGFindWorldBoss);
    }

    public void AskDeathPanel(int bossId)
    {
        CGBeKillByWorldBoss cGBeKillByWorldBoss = new CGBeKillByWorldBoss();
        cGBeKillByWorldBoss.BossId = bossId;
        NetManager.Instance.SendToGameServer(cGBeKillByWorldBoss);
    }

    public void AskRelive(int type)
    {
        CGAskReliveInBossScene cGAskReliveInWorldBossScene = new CGAskReliveInBossScene();
        // Reads curDeathInfo, so it must already hold a death reply when a relive is asked.
        cGAskReliveInWorldBossScene.BossId = curDeathInfo.BossId;
        cGAskReliveInWorldBossScene.Type = type;
        NetManager.Instance.SendToGameServer(cGAskReliveInWorldBossScene);
    }
}
