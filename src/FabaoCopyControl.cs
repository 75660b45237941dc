/*
 * Runs a scripted instance as a step machine kept in lastDialogStep. Start plays the opening
 * sequence. Each closed sequence requests a monster wave and moves to a brush step. Each cleared
 * wave advances the step, and the cleared waves lead to a walk to a nav point, then the next
 * sequences, and after the last one the scene's quit countdown. For example: Start sequence →
 * Brush_Monster_1 → Brush_Monster_2 → Nav_Player_1 → Xianya sequence → Brush_Monster_3 → Black
 * sequence → Brush_Monster_4 → Ruyizhu sequence → quit timer. Outside code reaches the live
 * instance through the static OnOneEnemyDead and HandleNavStop, which do nothing while Instance is
 * null.
 */
using UnityEngine;
using SHJXCORE;
using ValvaLor;
using System.Collections.Generic;

public class FabaoCopyControl : MonoBehaviour
{
    /// <summary>
    /// Read by getTvIdByStep: Start uses 4, Xianya 7, Black 8 and Ruyizhu 9.
    /// </summary>
    private int[] tvIDList = { 4, 7, 8, 9 };

    public DialogStepEnum lastDialogStep;

    List<Transform> navMovePointList = new List<Transform>();//寻路点数组

    private const string SpawnPointPath = "SpawntPoints/Point";
    private const string MovePointPath = "NavMovePoints/Point";
    private const string TreasureCameraPath = "TreasureCameraPos";

    /// <summary>
    /// The loop looks up NavMovePoints/Point0 up to this count. NAV_TO_XIANYA is the index into
    /// navMovePointList used for the walk.
    /// </summary>
    private const int NAV_TOTAL_POINT = 1;
    private const int NAV_TO_XIANYA = 0;

    public static FabaoCopyControl Instance { get; set; }

    public enum DialogStepEnum
    {
        None = 0,
        PLAY_TV_Start = 1 ,
        Brush_Monster_1 ,
        Brush_Monster_2 ,
        Nav_Player_1 ,
        PLAY_TV_Xianya ,
        Brush_Monster_3 ,
        PLAY_TV_Black ,
        Brush_Monster_4 ,
        PLAY_TV_Ruyizhu
    }

    public bool bPathing { get; set; }

    void BeforeGameInit()
    {
        SceneManager.Instance.StopAllCoroutines();

        GameObject go = null;
        // Only points that are found get added, so list indexes follow the order in which they
        // were found.
        for (int i = 0; i < NAV_TOTAL_POINT; ++i)
        {
            go = GameObject.Find(MovePointPath + i);
            if (go != null)
            {
                navMovePointList.Add(go.transform);
            }
        }
    }

    void Awake()
    {
        // Set in Awake so the static handlers can route to this object. OnDisable clears it again.
        Instance = this;

        bPathing = false;
        BeforeGameInit();
    }

    void Start()
    {
        // Subscribed in Start and removed through ClearCallBack in OnDisable, so the handler isn't
        // left on SequenceManager.
        SequenceManager.Instance.OnTvStop += OnHandleTvClosed;

        BeginPlayTV(DialogStepEnum.PLAY_TV_Start);
    }

    void OnDisable()
    {
        ClearCallBack();
        Instance = null;
    }

    public void ClearCallBack()
    {
        SequenceManager.Instance.OnTvStop -= OnHandleTvClosed;
    }

    /// <summary>
    /// Steps that are not sequences return -1.
    /// </summary>
    public int getTvIdByStep(DialogStepEnum dialogID)
    {
        int retId = -1;
        switch (dialogID)
        {
            case DialogStepEnum.PLAY_TV_Start:
                retId = tvIDList[0];
                break;
            case DialogStepEnum.PLAY_TV_Xianya:
                retId = tvIDList[1];
                break;
            case DialogStepEnum.PLAY_TV_Black:
                retId = tvIDList[2];
                break;
            case DialogStepEnum.PLAY_TV_Ruyizhu:
                retId = tvIDList[3];
                break;
            default:
                break;
        }
        return retId;
    }

    private void BeginPlayTV(DialogStepEnum dialogID)
    {
        UnLoadPathingPanel();

        // The step is set before Play so that OnHandleTvClosed sees the sequence just started.
        lastDialogStep = dialogID;
        
        SequenceManager.Instance.Play(getTvIdByStep(dialogID), true, true);
    }

    //分镜头结束
    private void OnHandleTvClosed(int seqId)
    {
        // seqId is ignored; the branch is chosen only by lastDialogStep. Ruyizhu leaves the step
        // unchanged and starts the quit countdown with 5.
        switch (lastDialogStep)
        {
            case DialogStepEnum.PLAY_TV_Start:
                CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(lastDialogStep),6);
                lastDialogStep = DialogStepEnum.Brush_Monster_1;
                break;
            
            case DialogStepEnum.PLAY_TV_Xianya:
                CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(lastDialogStep),6);
                lastDialogStep = DialogStepEnum.Brush_Monster_3;
                break;

            case DialogStepEnum.PLAY_TV_Black:
                CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(lastDialogStep),6);
                lastDialogStep = DialogStepEnum.Brush_Monster_4;
                break;
            case DialogStepEnum.PLAY_TV_Ruyizhu:
                CopySceneManager.Instance.BeginCopySceneQuitTime(5);
                break;
            default:
                break;
        }
    }

    public void OnNpcDead()
    {
        // Acts only when no enemy NPCs remain.
        if (SpriteManager.Instance.GetNpcEnemyCount() == 0)
        {
            // Clearing the first wave only advances to Brush_Monster_2 and waits for the next
            // clear. There is no walk or sequence at this point.
            if (lastDialogStep == DialogStepEnum.Brush_Monster_1)
            {
                lastDialogStep = DialogStepEnum.Brush_Monster_2;
            }
            else if (lastDialogStep == DialogStepEnum.Brush_Monster_2 || lastDialogStep == DialogStepEnum.Brush_Monster_3 || lastDialogStep == DialogStepEnum.Brush_Monster_4)
            {
                UIUtility.SwitchUI(false,false);

                UIUtility.SetTopBarVisible(false);

                UIControl.Instance.Init(UIControl.SecendLevelUIType.PathingTipPanel);

                PersonControl.Instance.ClearTarget();
                HeroSkillManager.Instance.m_pAutoUseSkillControler.EndCache();
                PersonControl.Instance.SetArrowState(false);

                //确保持续按下攻击键，导致角色攻击中不移动
                HeroSkillManager.Instance.EndAutoAttack();

                //当前动作结束后调用寻路点
                Invoke("DealWithNpcAllDead",PersonControl.Instance.dummyPlayer.GetCurrentAnimationClipRemainTime());
            }
        }
    }

    void DealWithNpcAllDead()
    {
        PersonControl.Instance.StopMove();
        PersonControl.Instance.StopSkill();

        // Brush_Monster_2 leads to the walk, Brush_Monster_3 to the Black sequence and
        // Brush_Monster_4 to the Ruyizhu sequence. Anything else gets None and restores the UI.
        DialogStepEnum step = GetNextStep();//获取下一步该干嘛
        switch (step)
        {
            case DialogStepEnum.Nav_Player_1:
                NavPlayerToTargetPos(NAV_TO_XIANYA,step);
                break;
            case DialogStepEnum.PLAY_TV_Black:
            case DialogStepEnum.PLAY_TV_Ruyizhu:
                BeginPlayTV(step);
                break;
            default:
                UIUtility.SwitchUI(true,false);
                UnLoadPathingPanel();
                break;
        }
    }

    //寻路接口回调处理
    public void OnNavStoped()
    {
       // bPathing is set only by NavPlayerToTargetPos, so nav stops from other moves are ignored.
       if (bPathing)
	   {
		   bPathing = false;
			    
           // After the walk the step is Nav_Player_1, which gives the Xianya sequence.
           DialogStepEnum step = GetNextStep();
            switch (step)
            {
                case DialogStepEnum.PLAY_TV_Xianya:
                    BeginPlayTV(step);
                    break;
                default:
                    UIUtility.SwitchUI(true,false);
                    break;
            }

            UnLoadPathingPanel();
	   }
    }

    void UnLoadPathingPanel()
    {
        PathingTipPanel pathingTipPanel = UIControl.GetPanel("PathingTipPanel") as PathingTipPanel;

        if (null != pathingTipPanel)
        {
            pathingTipPanel.UnLoad(pathingTipPanel.name);
        }
    }

    private void NavPlayerToTargetPos(int posIndex,DialogStepEnum step)
    {
        // The step is set before moving so that OnNavStoped's GetNextStep returns PLAY_TV_Xianya.
        lastDialogStep = step;
        bPathing = true;
		
		//隐藏大部分界面
        UIUtility.SwitchUI(false, false);

        UIUtility.SetTopBarVisible(false);

        //显示寻路等待界面
        if (null == UIControl.Instance.PanelManager.GetPanel("PathingTipPanel"))
		{
			UIControl.Instance.Init(UIControl.SecendLevelUIType.PathingTipPanel);
		}
        
        //执行寻路操作
        PersonControl.Instance.dummyPlayer.ResetAnimator(null,false);
        PersonControl.Instance.MoveTo(navMovePointList[posIndex].position, GameDefines.RunType.NavAgent,1, false,0);
    }

    /// <summary>
    /// Maps the current step to what follows. Any step not listed gives None.
    /// </summary>
    private DialogStepEnum GetNextStep()
    {
        DialogStepEnum nextStep = lastDialogStep;
        switch (lastDialogStep)
        {
            case DialogStepEnum.Brush_Monster_2:
                nextStep = DialogStepEnum.Nav_Player_1;
                break;
            case DialogStepEnum.Nav_Player_1:
                nextStep = DialogStepEnum.PLAY_TV_Xianya;
                break;
            case DialogStepEnum.Brush_Monster_3:
                nextStep = DialogStepEnum.PLAY_TV_Black;
                break;
            case DialogStepEnum.Brush_Monster_4:
                nextStep = DialogStepEnum.PLAY_TV_Ruyizhu;
                break;
            default:
                nextStep = DialogStepEnum.None;
                break;
        }
        return nextStep;
    }

    //当前地图内怪物死亡事件
    public static void OnOneEnemyDead()
    {
        if (Instance != null)
        {
            Instance.OnNpcDead();
        }
    }

    public static void HandleNavStop()
    {
        if (Instance != null)
        {
            Instance.OnNavStoped();
        }
    }
}
