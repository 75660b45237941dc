/*
 * Makes nearby monsters call out lines of text once the player is crowded by them, then repeats
 * this on a cooldown. Init registers two GameTimer callbacks. Tick latches isShootFrist once more
 * than three enemies are within radius 9. CheckShout then counts delayTime down and, at zero, sets
 * isShout, picks up to three enemies per model id within radius 8, and has them shout lines from
 * their monster config. StartShoutQueue clears isShout and sets a 30-step delay when a round
 * completes, and Reset returns all three fields to their start values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShoutOutManager
{
    /// <summary>
    /// isShout is set while a round is being started and blocks CheckShout. isShootFrist stays true
    /// from the first crowd detection until Reset. delayTime counts the CheckShout calls left
    /// before the next round.
    /// </summary>
    private bool isShout = false;
    private bool isShootFrist = false;
    private int delayTime = 0;

    /// <summary>
    /// Maps each model id to the enemies chosen to shout in the current round; it is cleared at the
    /// start of each round.
    /// </summary>
    Dictionary<int, ArrayList> enemyDic = new Dictionary<int, ArrayList>();

    private static ShoutOutManager instance = null;

    public static ShoutOutManager Instance
    {
        get
        {
            // The instance is created on first access.
            if (instance == null)
            {
                instance = new ShoutOutManager();
            }

            return instance;
        }
    }

    public void Init()
    {
        // Tick is registered with 0.5 and CheckShout with 1; CheckShout does nothing until Tick
        // has set isShootFrist.
        GameTimer.GetMe().AddTimer(Tick, 0.5f, -1);
        GameTimer.GetMe().AddTimer(CheckShout, 1, -1);
    }

    public void Reset()
    {
        isShout = false;
        isShootFrist = false;
        delayTime = 0;
    }

    void Tick()
    {
        // Once latched, Tick stops scanning enemies.
        if (!isShootFrist && CheckOutMonster())
        {
            isShootFrist = true;
        }
    }

    void CheckShout()
    {
        if (!isShootFrist)
            return;

        if (isShout == true)
        {
            return;
        }

        // Each call removes one step. With delayTime at 30, the next round starts on the 31st call
        // after the previous one ended.
        if (delayTime > 0)
        {
            delayTime--;
        }
        else if (delayTime <= 0)
        {
            isShout = true;
            CheckOutMonster_ShoutOut();
        }
    }

    //检测喊话
    bool CheckOutMonster()
    {
        Dictionary<int, NpcEnemy>.Enumerator enumator = SpriteManager.Instance.GetNpcEnumerator();

        int num = 0;

        while (enumator.MoveNext())
        {
            NpcEnemy m = enumator.Current.Value;
            // Counts enemies within radius 9 of the player and returns true only at 4 or more, so
            // three close enemies are not enough.
            if (null != m && MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), 9, m.GetPosition()))
            {
                num++;
            }
        }

        if (num > 3)
        {
            return true;
        }
        return false;
    }

    //喊话
    void CheckOutMonster_ShoutOut()
    {
        enemyDic.Clear();

        Dictionary<int, NpcEnemy>.Enumerator enumator = SpriteManager.Instance.GetNpcEnumerator();
        NpcEnemy m;

        Dictionary<int, ArrayList> NearEnemyList = new Dictionary<int, ArrayList>();

        while (enumator.MoveNext())
        {
            m = enumator.Current.Value;
            // Uses radius 8, smaller than the 9 used to trigger, and skips enemies without a
            // dummyPlayer because grouping needs its modelId.
            if (null != m && null != m.dummyPlayer && MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), 8, m.GetPosition()))
            {
                if (!NearEnemyList.ContainsKey(m.dummyPlayer.modelId))
                {
                    ArrayList arr = new ArrayList();
                    arr.Add(m);
                    NearEnemyList.Add(m.dummyPlayer.modelId, arr);
                }
                else
                {
                    ArrayList arr = NearEnemyList[m.dummyPlayer.modelId];
                    arr.Add(m);
                    NearEnemyList[m.dummyPlayer.modelId] = arr;
                }
            }
        }

        System.Random ran = new System.Random();

        //筛选只要3个能说话的怪
        foreach (KeyValuePair<int, ArrayList> enemy in NearEnemyList)
        {
            ArrayList arr = enemy.Value;

            // Groups of three or fewer shout in full.
            if (arr.Count <= 3)
            {
                enemyDic.Add(enemy.Key, arr);
                continue;
            }

            ArrayList targetList = new ArrayList();
            int tmpCount = 0;
            string tmpStr = string.Empty;
            while (tmpCount < 3)
            {
                // Draws random indices until three are taken; an index already recorded in tmpStr
                // is drawn again.
                int ranIndex = ran.Next(0, arr.Count);
                if (tmpStr.IndexOf(ranIndex.ToString()) >= 0) continue;

                tmpStr += ranIndex.ToString();

                targetList.Add(arr[ranIndex]);
                tmpCount++;
            }

            enemyDic.Add(enemy.Key, targetList);
        }

        // No round starts when no enemy is near enough.
        if (enemyDic.Count > 0)
        {
            StartShoutQueue();
        }
    }

    //读队列 喊话
    void StartShoutQueue()
    {
        try
        {
            var ran = new System.Random();

            List<int> keys = new List<int>(enemyDic.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                ArrayList Arr = enemyDic[keys[i]];

                if (Arr.Count == 0)
                {
                    return;
                }

                // The first enemy supplies the model id, and so the line pool, for its whole
                // group, since the group was built by that id.
                NpcEnemy npc = (NpcEnemy)Arr[0];
                if (null != npc)
                {
                    MonsterBase mb = Config.GetMonsterBase(npc.dummyPlayer.modelId);

                    List<int> sayWhat = new List<int>();
                    if (null != mb)
                    {
                        // Parses the config sayWhat field into ints and drops zero entries,
                        // leaving dictionary ids of usable lines.
                        int[] shoutArr = DConfig.GetIntArray(mb.sayWhat);
                        for (int j = 0; j < shoutArr.Length; j++)
                        {
                            if (shoutArr[j] != 0)
                            {
                                sayWhat.Add(shoutArr[j]);
                            }
                        }
                    }

                    string ranStr = string.Empty;
                    if (sayWhat.Count > 0)
                    {
                        // With more lines than shouters, each shouter gets a different line,
                        // because ranStr records the used indices and a repeat is redrawn. For
                        // example, 5 lines and 3 enemies give three distinct lines.
                        if (sayWhat.Count > Arr.Count)
                        {
                            for (int j = 0; j < Arr.Count; j++)
                            {
                                NpcEnemy monster = Arr[j] as NpcEnemy;
                                if (null != monster)
                                {
                                    //监测怪物是否死亡
                                    if (monster.IsOnStatus(2))
                                    {
                                        continue;
                                    }
                                    int shoutIndex = 0;
                                    while (true)
                                    {
                                        shoutIndex = ran.Next(0, sayWhat.Count);
                                        if (ranStr.IndexOf(shoutIndex.ToString()) >= 0)
                                        {
                                            continue;
                                        }
                                        ranStr += shoutIndex.ToString();
                                        break;
                                    }
                                    Dictionary dic = Config.GetDictionary(sayWhat[shoutIndex]);
                                    if (null != dic)
                                    {
                                        // j, the enemy's position in its group, is passed to
                                        // Shout_Out along with the text.
                                        monster.Shout_Out(dic._CN, j, 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise lines are drawn independently, so two enemies may say the
                            // same line, and an enemy that has a target stays silent.
                            for (int j = 0; j < Arr.Count; j++)
                            {
                                NpcEnemy monster = Arr[j] as NpcEnemy;
                                if (null != monster)
                                {
                                    //监测怪物是否死亡
                                    if (monster.IsOnStatus(2))
                                    {
                                        continue;
                                    }

                                    int shoutIndex = 0;

                                    shoutIndex = ran.Next(sayWhat.Count);
                                    Dictionary dic = Config.GetDictionary(sayWhat[shoutIndex]);

                                    //增加检测---怪物是否有目标
                                    if (null != dic && monster.dummyPlayer.TargetObj == null)
                                    {
                                        monster.Shout_Out(dic._CN, j, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //添加30秒延迟；
            delayTime = 30;
            // Clearing isShout lets CheckShout count the delay down and start the next round.
            isShout = false;
        }
        catch (Exception e)
        {
            // Any exception is logged as text.
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
