/*
 * Sends the hero's position to the server at a throttled rate, starts navigation toward NPCs or
 * skill targets, and reacts when navigation ends. The branch taken on arrival depends on
 * PersonControl's current run type. Arrival at a scripted NPC queues a callback in eventlist that
 * Update polls each frame until the NPC can be found and talked to. Position syncs share one
 * cooldown field, which counts down only on calls that do not send.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

/// <summary>
///  主角移动管理器
/// </summary>
public class HeroMoveManager
{
    //sync pos
    public const float _SyncPos2ServerInterver = 0.33333f;  //1s3次
    public const float _SYncPos2ServerInterverInCity = 1;//城内1s1次
    /// <summary>
    /// Seconds left before the next regular send; lowered by deltaTime on each call that does not
    /// send.
    /// </summary>
    public float _SyncPos2ServerCD = 0f;
    #region Sync position
    public HeroMoveManager()
    {
    }


    public void OnStop()
    {
        GameDefines.RunType LastRunType = PersonControl.Instance.CurrRunType;

        // Cleared before the stop sync, so later checks of the run type see no active movement.
        PersonControl.Instance.CurrRunType = GameDefines.RunType.Invalid;
		
		SyncPos2Server(Enum_MoveType.MST_STOP);
    }
    public void SyncPos2Server(Enum_MoveType t)
    {
        // Precedence makes this STOP OR (cooldown expired AND hero alive), so a stop is sent even
        // while dead or cooling down. Example: called every frame at 60 fps outside scene 11, the
        // 0.33333 s cooldown lets roughly one send through every 20 frames.
        if (t == Enum_MoveType.MST_STOP || _SyncPos2ServerCD <= 0 && !PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
        {
            if (SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID ==  11)
            {
                _SyncPos2ServerCD = _SYncPos2ServerInterverInCity;
            }
            else
            {
                _SyncPos2ServerCD = _SyncPos2ServerInterver;
            }
            SHJXCORE.SingletonObject<SceneManager>.Instance.SyncPosition(PersonControl.Instance.GetPosition(), PersonControl.Instance.GetRotation(), (int)t, 0);
        }
        else
        {
            // The cooldown only falls when this method is called, so it must run every frame for
            // the interval to hold.
            _SyncPos2ServerCD -= UnityEngine.Time.deltaTime;
        }
    }
    #endregion

    #region Move To Target
    /// <summary>
	/// 移动到指定NPC
	/// </summary>
	public void MoveToNpc(SpritePlayer pTargetNpc)
	{
        PersonControl.Instance.TargetObject = pTargetNpc;
        // The final argument of 1 is the stopping distance used when no skill range applies.
        PersonControl.Instance.MoveTo(PersonControl.Instance.TargetObject.GetPosition(), GameDefines.RunType.NavAgent, 1);
    }
	/// <summary>
	/// 移动到技能目标
	/// </summary>
	public void MoveToSkillTarget(int nSkillId)
	{
        try
        {
            var skillbase = Config.GetSkillBase(nSkillId);
            if (skillbase != null)
            {
                // A cast distance of 0 means the skill needs no approach, so the hero stops where
                // it is.
                if (skillbase.castDistance == 0)
                {
                    PersonControl.Instance.StopMove();
                }
                else
                {
                    // Cast distance is stored in hundredths of a unit: 250 becomes a stop range of
                    // 2.5.
                    PersonControl.Instance.MoveTo(PersonControl.Instance.TargetObject.GetPosition(), 
                        GameDefines.RunType.NavAgent, skillbase.castDistance / 100.0f
                    );
                }
            }
            else
            {
                // Unknown skill IDs fall back to the default stop range of 1.
                PersonControl.Instance.MoveTo(PersonControl.Instance.TargetObject.GetPosition(), GameDefines.RunType.NavAgent, 1);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.EXCEPTION);
        }
	}

    public void OnStopMove()
    {
    }

    /// <summary>
    /// Callback polled by Update; returning true means it is done and can be dropped.
    /// </summary>
    delegate bool aevent(object tag);
    /// <summary>
    /// One pending callback paired with the argument it is invoked with.
    /// </summary>
    class pvvv
        {

        public System.Object obj;


        public aevent ev;
    }

   List<pvvv> eventlist = new List<pvvv>();


    public void Update() {
        int ccount = eventlist.Count;
        // Walking backwards lets RemoveAt drop finished entries without skipping the ones not yet
        // visited; entries added during the loop wait for the next frame.
        for (int i = ccount - 1; i >= 0; i--) {
            if (eventlist[i].ev(eventlist[i].obj)) {
                eventlist.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// 角色寻路到达目标点后的回调接口
    /// </summary>
    public void OnMoveEnd()
    {
        // Picks the arrival handler from the run type set when the move began.
        GameDefines.RunType _CurrRunType = PersonControl.Instance.CurrRunType;
        if (_CurrRunType == GameDefines.RunType.Mission)
        {
            SHJXCORE.Singleton<QuestManager>.Instance.ArriveAtTargetHandle(true);
        }
        else if (_CurrRunType == GameDefines.RunType.Map)
        {
			MapManager.Instance.OnArriveAtTarget();
        }
        else if (_CurrRunType == GameDefines.RunType.CNpc)
        {
            // The NPC may not exist yet, so the talk is retried each frame through Update instead
            // of run once.
            pvvv st = new pvvv();
            st.ev = MoveToCNpcCallBack;
            st.obj = MinPathFinding.Instance.targetNpcID;
            eventlist.Add(st);
           
        }
        else if (_CurrRunType == GameDefines.RunType.NpcCollection)
        {
            MoveToNpcCollectionCallBack();
        }
        else if (_CurrRunType != GameDefines.RunType.JoyStick && _CurrRunType != GameDefines.RunType.Touch)
        {
			NewPlayerGuideControl.HandleNavStop();
            FabaoCopyControl.HandleNavStop();
            SoulCopyControl.HandleNavStop();
            MoveToTargetCallBack();
        }
		// Hidden after every arrival, whichever branch ran.
		AutoPathFindManager.Instance.ShowAutoFindPanel(false);
    }
    public void MoveToTargetCallBack()
    {
        try
        {
            if (PersonControl.Instance.TargetObject != null)
            {
                // Client-only objects handle arrival through their own event and skip the NPC and
                // skill logic.
                if (PersonControl.Instance.TargetObject.IsPureClientObject)
                {
                    //采矿！打宝箱！
                    PersonControl.Instance.TargetObject.PureClientEvent.SendEvent(SAEvent.ArriveTarget);
                    return;
                }

                if (PersonControl.Instance.TargetObject is CNpc)
                {
                    // The squared 2D distance is compared directly with mStopRange, so that field
                    // acts as a squared range.
                    if (MathUtility.CalcSqrDistance2D(PersonControl.Instance.TargetObject.GetPosition(), PersonControl.Instance.GetPosition()) <= PersonControl.Instance.mStopRange)
                    {
                        ((CNpc)PersonControl.Instance.TargetObject).DoTalk();
                    }
                }
                else if (PersonControl.Instance.TargetObject is NpcRobot)
                {
                    if (MathUtility.CalcSqrDistance2D(PersonControl.Instance.TargetObject.GetPosition(), PersonControl.Instance.GetPosition()) <= PersonControl.Instance.mStopRange)
                    {
                        ((NpcRobot)PersonControl.Instance.TargetObject).DoTalk();
                    }
                }
                else
                {
                    // A skill ID above 0 chosen before the move is cast once the target is
                    // reached.
                    if (PersonControl.Instance.skillId > 0)
                    {
                        SHJXCORE.Singleton<HeroSkillManager>.Instance.TryUseSkill(PersonControl.Instance.skillId, GameDefines.SkillFromIdentifier.Unknowe);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.EXCEPTION);
        }
    }

    /// <summary>
    /// 移动到指定ID的Npc
    /// </summary>
    bool MoveToCNpcCallBack(object argv)
    {
        // The argument must be a boxed int; any other type makes the cast throw.
        int targetNpcID =(int)argv;
        bool bSuccess = false;
        CNpc pTargetNpc = null;

        if (Singleton<SpriteManager>.Instance.HasNpc(targetNpcID))
        {
            pTargetNpc = Singleton<SpriteManager>.Instance.GetNpc(targetNpcID);
        }
        if (pTargetNpc != null)
        {
            PersonControl.Instance.TargetObject = pTargetNpc;
            pTargetNpc.DoTalk();
            bSuccess = true;
        }
        // False leaves the entry queued, so Update retries until the NPC appears.
        return bSuccess;
       
    }
    /// <summary>
    /// 移动到指定ID的采集点
    /// </summary>
    public void MoveToNpcCollectionCallBack()
    {
        try
        {
            CNpc pTargetNpc = null;
            // Runs once; if the collection point is missing, nothing is retried.
            int targetNpcID = MinPathFinding.Instance.targetNpcID;
            if (SpriteManager.m_pCollectManager.HasCollection(targetNpcID))
            {
                pTargetNpc = SpriteManager.m_pCollectManager.GetCollection(targetNpcID);
            }
            if (pTargetNpc != null)
            {
                PersonControl.Instance.TargetObject = pTargetNpc;
                pTargetNpc.DoTalk();
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.EXCEPTION);
        }
    }
    #endregion
}
