/*
 * Runs registered callbacks from a persistent object each frame, either every frame or every
 * CDInterval seconds, for a set count or indefinitely. Add calls append nodes after a duplicate
 * check; Del calls only null a node's delegate, and OnUpdate removes such nodes on its next
 * backward pass, where it also counts down, fires, logs exceptions and retires expired nodes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameTimer : MonoBehaviour
{
    /// <summary>
    /// Holds either a plain callback or a callback with its object; a node with neither is removed
    /// by OnUpdate.
    /// </summary>
    class InnerNode
    {
        public OnTimeTick timer;
        public OnTimeTickWithObject timerObj;
        public UnityEngine.Object obj;
        public float CDInterval;//timer resolution<seconds>
        public float CDtime;//passedtime<seconds>
        /// <summary>
        /// Negative values never count down, so -1 (the default) repeats forever.
        /// </summary>
        public int PlayTimes;//play times
    }

    const string s_ObjName = "_3_GameTimer";
    static GameTimer s_Me = null;
    static GameObject s_Obj = null;

    List<InnerNode> _InnerNodeList = new List<InnerNode>();

    public static GameTimer GetMe()
    {
        if (null == s_Me)
        {
            if (null == s_Obj)
            {
                s_Obj = new GameObject(s_ObjName);
                s_Obj.AddComponent<GameTimer>();
                DontDestroyOnLoad(s_Obj);
            }
            s_Me = s_Obj.GetComponent<GameTimer>();
        }

        return s_Me;
    }

    /// <summary>
    /// Delegate equality skips a second registration of the same method on the same target; CDtime
    /// starts at the full interval, so the first call comes one interval after adding.
    /// </summary>
    public void AddTimer(OnTimeTick timer, float timeinterval = 0, int PlayTimes = -1)
    {
        for (int i = 0; i < _InnerNodeList.Count; ++i)
        {
            InnerNode n = _InnerNodeList[i];
            if (null != timer && timer.Equals(n.timer))
                return;
        }
        InnerNode node = new InnerNode();
        node.timer = timer;
        node.CDInterval = timeinterval;
        node.CDtime = timeinterval;
        node.PlayTimes = PlayTimes;
        _InnerNodeList.Add(node);
    }
    public void DelTimer(OnTimeTick timer)
    {
        for (int i = 0; i < _InnerNodeList.Count; ++i)
        {
            InnerNode n = _InnerNodeList[i];
            if (null != timer && timer.Equals(n.timer))
            {
                // The node stays in the list until OnUpdate's next pass removes it, so list
                // indices never shift from here.
                n.timer = null;
                return;
            }
        }
    }

    public void AddTimerEx(OnTimeTickWithObject timer, UnityEngine.Object obj, float timeinterval = 0, int PlayTimes = -1)
    {
        for (int i = 0; i < _InnerNodeList.Count; ++i)
        {
            InnerNode n = _InnerNodeList[i];
            // A match needs both the delegate and the object, so one callback may be registered
            // for several objects.
            if (null != timer && timer.Equals(n.timerObj) && null != obj && obj.Equals(n.obj))
                return;
        }
        InnerNode node = new InnerNode();
        node.timerObj = timer;
        node.obj = obj;
        node.CDInterval = timeinterval;
        node.CDtime = timeinterval;
        node.PlayTimes = PlayTimes;
        _InnerNodeList.Add(node);
    }
    public void DelTimerEx(OnTimeTickWithObject timer, UnityEngine.Object obj)
    {
        for (int i = 0; i < _InnerNodeList.Count; ++i)
        {
            InnerNode n = _InnerNodeList[i];
            if (null != timer && timer.Equals(n.timerObj) && null != obj && obj.Equals(n.obj))
            {
                n.timerObj = null;
                n.obj = null;
                return;
            }
        }
    }

    public void DelAllTimer()
    {
        _InnerNodeList.Clear();
    }

    void OnUpdate(float Interval)
    {
        if (_InnerNodeList.Count <= 0)
            return;
        // Walking backward lets RemoveAt(i) drop a node without skipping the next one.
        for (int i = _InnerNodeList.Count - 1; i >= 0; --i)
        {
            InnerNode n = _InnerNodeList[i];
            if (null == n || (null == n.timer && null == n.timerObj))
            {
                _InnerNodeList.RemoveAt(i);
            }
            else
            {
                //区分出没有时间限制的Timer，do it right now！and as CDInterval must be positive by test ahead,so our logic here sounds right
                if (n.CDInterval > 0)
                {
                    /////////////////////////////////////////////////////////////
                    //in this case,we have to run all over the list for save the cpu
                    //but i am not feel well that i have to go throught the loop again after Reach what i want.
                    //so i invert the loop direction,and bellow as the same,then i just have to not go through those ones has been checked
                    /////////////////////////////////////////////////////////////
                    n.CDtime -= Interval;

                    //time not over,check the next action
                    if (n.CDtime > 0)
                        continue;
                }
                // The reset discards any overshoot: interval 1.0 with steps of 0.3 goes 0.7, 0.4,
                // 0.1, -0.2, fires, and restarts at 1.0.
                n.CDtime = n.CDInterval;

                // Catching here keeps one failing callback from stopping the rest of the pass.
                try
                {
                    if (n.timer != null)
                        n.timer();
                    else if (n.timerObj != null)
                        n.timerObj(n.obj);
                }
                catch (Exception e)
                {
                    //add error log
                    LogManager.Log("Got Exception while timer() : " + n.timer + ",Exception:" + e.StackTrace, LogType.Exception);
                }
                // PlayTimes 3 fires three times and is removed after the third; 0 behaves like 1,
                // since it drops to -1 and is removed.
                if (n.PlayTimes >= 0)
                {
                    n.PlayTimes--;
                    if (n.PlayTimes <= 0)
                    {
                        _InnerNodeList.RemoveAt(i);
                    }
                }
            }
        }
    }

    void Update()
    {
        OnUpdate(RealTime.deltaTime);
    }
}
