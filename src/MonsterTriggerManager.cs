/*
 * A lazily created singleton that runs scene trigger events chosen by an integer trigger type,
 * mostly on the client. DealWithOneTrigger picks a parameter, which can depend on the player's
 * career, then shows tips, opens dialogs, creates trigger objects or calls CopySceneManager. The
 * countdown trigger starts a one-second GameTimer callback that shows the formatted countdown and
 * removes itself once the counter reaches zero. When OnTvStop is called, it sends a monster
 * request if the flag is set, resets the TV state and unsubscribes itself from SequenceManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ValvaLor;
using SHJXCORE;

using selnero.message;

/// <summary>
/// 处理场景上刷出怪物的触发事件
/// </summary>
public class MonsterTriggerManager
{
    static MonsterTriggerManager instance = null;

    /// <summary>
    /// The instance is created on first access and reused afterwards.
    /// </summary>
    public static MonsterTriggerManager Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new MonsterTriggerManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// 刷怪
    /// </summary>
    const int TRIGGER_TYPE_BRUSH_MONSTER = 1;

    /// <summary>
    /// 大字
    /// </summary>
    const int TRIGGER_TYPE_BIG_WORD = 2;

    /// <summary>
    /// 弹出一个对话框
    /// </summary>
    const int TRIGGER_TYPE_DIALOG = 3;

    /// <summary>
    /// 飘字
    /// </summary>
    const int TRIGGER_TYPE_FLOAT_TIP = 4;

    /// <summary>
    /// 倒计时
    /// </summary>
    const int TRIGGER_TYPE_TIME_DOWN = 5;

    /// <summary>
    /// 电视机
    /// </summary>
    const int TRIGGER_TYPE_TV = 6;

    /// <summary>
    /// 创建触发用碰撞体
    /// </summary>
    const int TRIGGER_TYPE_COLLECTION_COLLIDER = 10;

    /// <summary>
    /// 激活场景剧情NPC
    /// </summary>
    const int TRIGGER_TYPE_ACTIVE_COLLECTION_NPC = 11;

    /// <summary>
    /// 存活时间
    /// </summary>
    const int TRIGGER_TYPE_MOTIFY_AliveTime = 14;
    
    bool bSendMessage2Server = false;   //是否需要发送服务器刷怪请求
    int beginTVID = 0;  //TV的ID

    /// <summary>
    /// 处理bigword等不需要与服务器交互的触发事件
    /// </summary>
    /// <param name="triggerType"></param>
    /// <param name="param"></param>
    public void DealWithOneTrigger(int triggerType, IList<int> param, bool bCheckProfession)
    {
        string paraInfo = string.Empty;
        int info_ID = 0;
        if (bCheckProfession)
        {
            // careerId is 1-based, so career 1 reads param[0] and career 2 reads param[1]. param
            // must hold at least careerId entries.
            info_ID = param[PersonControl.Instance.careerId - 1];   //专门针对固定字典中对话显示的是根据玩家职业来取字典表数据的
        }
        else
        {
            info_ID = param[0];    //其他的固定字典参数传第一个就可以了
        }

        switch (triggerType)
        {
            case TRIGGER_TYPE_BIG_WORD:	//大字
                paraInfo = Config.GetDictionary(info_ID)._CN;
                TipsManager.SetTips(TipsSystemType.BigWord, paraInfo, Color.red);
                break;

            case TRIGGER_TYPE_DIALOG:	//弹对话框
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(info_ID, -1, -1, -1);
                break;
            case TRIGGER_TYPE_FLOAT_TIP:	//飘字
                paraInfo = Config.GetDictionary(info_ID)._CN;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, paraInfo, Color.green);
                break;

            case TRIGGER_TYPE_TIME_DOWN:	//玩家副本倒计时
                // param[0] is the dictionary id of the format text and param[1] is the number of
                // seconds. A dictionary id of zero or less starts no countdown.
                if (param[0] > 0)
                {
                    paraInfo = Config.GetDictionary(param[0])._CN;

                    BeginCopySceneReadyTime(param[1], paraInfo);
                }
                break;

            case TRIGGER_TYPE_TV:	//电视机触发
                //收到与服务器的消息刷出对应的怪
                CopySceneManager.Instance.ReqBrushMonsterAfterDialog(info_ID, (int)CopySceneItemType.TV_MONSTER);
                break;

            case TRIGGER_TYPE_COLLECTION_COLLIDER:  //触发次碰撞体
                //根据表中参数执行function 
                QuestTool.CreateMissionTriggerObj(param[0],
                    new Vector3((float)param[1], (float)param[2], (float)param[3]) * 0.01f, 23, param[4]);
                break;

            case TRIGGER_TYPE_ACTIVE_COLLECTION_NPC:
                QuestTool.ActiveCollectionEffect(info_ID);
                break;

            case TRIGGER_TYPE_MOTIFY_AliveTime:
                CopySceneManager.Instance.SetLastTickCount(param[0]);
                break;
        }
    }

    /// <summary>
    /// TV 动作播放完后的回调
    /// </summary>
    /// <param name="seqId"></param>
    void OnTvStop(int seqId)
    {
        // The request is sent only when the flag was set. The state is then reset and the handler
        // unsubscribes, so each subscription fires once.
        if (bSendMessage2Server)
        {
            CopySceneManager.Instance.ReqBrushMonsterAfterDialog(beginTVID, (int)CopySceneItemType.TV_MONSTER);
        }

        bSendMessage2Server = false;
        beginTVID = 0;
        ValvaLor.Singleton<SequenceManager>.Instance.OnTvStop -= OnTvStop;
    }

    private int CountDownTime
    {
        get;
        set;
    }

    private String formatStr
    {
        get;
        set;
    }

    /// <summary>
    /// 副本 准备倒计时中
    /// </summary>
    /// <param name="time"></param>
    /// <param name="tipStr"></param>
    public void BeginCopySceneReadyTime(int time, string tipStr)
    {
        // If time is 0 or less, nothing is shown and no timer is added.
        CountDownTime = time;
        formatStr = tipStr;

        if (CountDownTime > 0)
        {
            // The handler is called once at once, so the first value appears without waiting a
            // second, and then it is registered to repeat every second.
            DealWithCountDownTime();
            GameTimer.GetMe().AddTimer(DealWithCountDownTime, 1, -1);
        }
    }

    public void DeleteTimer()
    {
        GameTimer.GetMe().DelTimer(DealWithCountDownTime);
    }

    private void DealWithCountDownTime()
    {
        // For example, time=3 shows 3, 2 and 1 on successive ticks. The tick that finds 0 removes
        // the timer, and the counter is decremented on every tick regardless.
        string text = string.Format(formatStr, CountDownTime);
        if (CountDownTime > 0)
        {
            if (CopySceneManager.Instance.IsCopyInstanceScene())
            {
                        //只有副本场景才能弹
                if (GameUtility.GetCurrentSceneType() == 3 || GameUtility.GetCurrentSceneType() == 8)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.green);
                }
            }
        }
        else if (CountDownTime <= 0)
        {
            DeleteTimer();
        }
        CountDownTime--;
    }
}
