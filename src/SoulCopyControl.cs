/*
 * Drives the scripted story of one copy scene. lastDialogStep records which step the scene is
 * waiting on. Awake publishes Instance and collects the two navigation points; Start subscribes to
 * the end of played sequences and starts in Brush_Monster_1. When the last enemy dies,
 * DealWithNpcAllDead moves the player to point 0. Arriving there plays TV 1, then TV 2, and the TV
 * 2 end requests monsters (Brush_Monster_2). Clearing those plays TV 3, which places the player at
 * point 1, then TV 4, which adds the first soul and requests more monsters (Brush_Monster_3).
 * Clearing those plays TV 5, and its end starts a 5-second quit countdown.
 */
using UnityEngine;
using System.Collections.Generic;

using SHJXCORE;
using Log;
using ValvaLor;
using NGUI;
using selnero.message;
using selnero.resource;

public class SoulCopyControl : MonoBehaviour 
{
    const string SpawnPointPath = "SpawntPoints/Point";
    const string MovePointPath = "NavMovePoints/Point";
    const string TreasureCameraPath = "TreasureCameraPos";
    /// <summary>
    /// Point indexes: NAV_TO_TREE selects the first collected point, the run target after the first
    /// wave, and PLAYER_TARGET_POS selects the second, where the player is placed after TV 3.
    /// </summary>
    const int NAV_TOTAL_POINT = 2;
    const int NAV_TO_TREE = 0;
    const int PLAYER_TARGET_POS = 1;

    public enum DialogStepEnum
    {
        None,
        Brush_Monster_1,
        Nav_Player_1,
        PLAY_TV_1,
        PLAY_TV_2,
        Brush_Monster_2,
        PLAY_TV_3,
        PLAY_TV_4,
        Brush_Monster_3,
        PLAY_TV_5,
    }

    public static SoulCopyControl Instance { get; set; }

    /// <summary>
    /// Sequence ids for PLAY_TV_1 to PLAY_TV_5, in that order.
    /// </summary>
    private int[] tvIDList =  { 10 , 11, 12, 13, 14 };

    private List<Transform> navMovePointList = new List<Transform>();

    /// <summary>
    /// Set only while a scripted move started by NavPlayerToTargetPos is running, so OnNavStoped
    /// ignores other navigation stops.
    /// </summary>
    public bool bPathing { get; set; }

    public DialogStepEnum lastDialogStep; 

	private void BeforeGameInit()
	{
        SHJXCORE.SingletonObject<SceneManager>.Instance.StopAllCoroutines();

        GameObject pointObj = null;

        // Looks for "NavMovePoints/Point0" and "Point1" and adds them in order. A missing object
        // is skipped, and later code indexes the list at 0 and 1.
        for (int i = 0; i < NAV_TOTAL_POINT; i++)
        {
            pointObj = GameObject.Find(MovePointPath + i);
            if (pointObj != null)
            {
                navMovePointList.Add(pointObj.transform);
            }
        }
    }

    private void Awake()
    {
        Instance = this;
        bPathing = false;
        BeforeGameInit();
    }

    private void Start()
    {
        SequenceManager.Instance.OnTvStop += OnHandleTvClosed;
        lastDialogStep = DialogStepEnum.Brush_Monster_1;
    }

    /// <summary>
    /// Unsubscribing and clearing Instance makes the static HandleNavStop a no-op after the scene
    /// object goes away.
    /// </summary>
    private void OnDisable()
    {
        ClearCallBack();
        Instance = null;
    }

    public void ClearCallBack()
    {
        SequenceManager.Instance.OnTvStop -= OnHandleTvClosed;
    }

    /// <summary>
    /// Maps PLAY_TV_1 to PLAY_TV_5 onto ids 10 to 14. Every other step gives -1.
    /// </summary>
    public int getTvIdByStep(DialogStepEnum dialogID)
    {
        int seqId = -1;
        switch (dialogID)
        {
            case DialogStepEnum.PLAY_TV_1:
                seqId = tvIDList[0];
                break;
            case DialogStepEnum.PLAY_TV_2:
                seqId = tvIDList[1];
                break;
            case DialogStepEnum.PLAY_TV_3:
                seqId = tvIDList[2];
                break;
            case DialogStepEnum.PLAY_TV_4:
                seqId = tvIDList[3];
                break;
            case DialogStepEnum.PLAY_TV_5:
                seqId = tvIDList[4];
                break;
            default:
                break;
        }

        return seqId;
    }

    private void BeginPlayTV(DialogStepEnum dialogID)
    {
        UnLoadPathingPanel();
        // The step is stored before playing because OnHandleTvClosed decides what comes next from
        // lastDialogStep, not from the seqId it receives.
        lastDialogStep = dialogID;
        SequenceManager.Instance.Play(getTvIdByStep(dialogID));
    }
    
    private void OnHandleTvClosed(int seqId)
    {
        UIUtility.SwitchUI(true);
        switch (lastDialogStep)
        {
            case DialogStepEnum.PLAY_TV_1:
                {
                    BeginPlayTV(DialogStepEnum.PLAY_TV_2);
                }
                break;

            case DialogStepEnum.PLAY_TV_2:
                {
                    // Requests the next monster wave keyed by the TV id that just ended.
                    // lastDialogStep then becomes a waiting step, which GetNextStep later
                    // advances.
                    CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(lastDialogStep), 6);
                    lastDialogStep = DialogStepEnum.Brush_Monster_2;
                }
                break;
            case DialogStepEnum.PLAY_TV_3:
                {
                    Vector3 playerTargetPos = navMovePointList[PLAYER_TARGET_POS].position;
                    // Positions are stored as integer hundredths, truncated: x = 12.345 becomes
                    // 1234. The player is then re-added at that spot.
                    SceneManager.Instance.mEnterScenePlayerInfo.PosX = (int)(playerTargetPos.x*100);
                    SceneManager.Instance.mEnterScenePlayerInfo.PosY = (int)(playerTargetPos.y * 100);
                    SceneManager.Instance.mEnterScenePlayerInfo.PosZ = (int)(playerTargetPos.z * 100);
                    SpriteManager.Instance.AddPlayer(ref SceneManager.Instance.mEnterScenePlayerInfo);

                    BeginPlayTV(DialogStepEnum.PLAY_TV_4);
                }
                break; 

            case DialogStepEnum.PLAY_TV_4:
                {
                    SoulManager.Instance.AskAddFirstSoul();
                    CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(lastDialogStep), 6);
                    lastDialogStep = DialogStepEnum.Brush_Monster_3;
                }
                break;

            case DialogStepEnum.PLAY_TV_5:
                {
                    // 直接提示完成副本，倒数关闭副本 
                    CopySceneManager.Instance.BeginCopySceneQuitTime(5);        // 副本倒计时
                }
                break;
            default:
                break;
        }
    }

    public void ShowClickSoulButtonGuid(int energy)
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        panel.StopAutoStatus();
        SkillBtnInMain.UpdateSoulBtnIcon(true);
        SoulManager.Instance.SoulPower = energy;
    }

    private bool bWaitingShowFirstSkill { get; set; }

    public void ShowFirstSoulSkill()
    {
    }

    private void OnChangeSoul()
    {
        MainCameraCtrl.SetJoyStickStatus(true);
    }

    /// <summary>
    /// Does anything only when no enemy NPC is left. It hides the normal UI, shows the pathing
    /// panel and stops combat, then waits for the current animation's remaining time plus one
    /// second.
    /// </summary>
    public void OnNpcDead()
    {
        if (SpriteManager.Instance.GetNpcEnemyCount() == 0)
        {
            UIUtility.SwitchUI(false);
            UIUtility.SetTopBarVisible(false);

            UIControl.Instance.Init(UIControl.SecendLevelUIType.PathingTipPanel);
            PersonControl.Instance.ClearTarget();
            PersonControl.Instance.SetArrowState(false);
            HeroSkillManager.Instance.EndAutoAttack();
            // Invoke finds the method by its name string, so renaming DealWithNpcAllDead stops it
            // from running without a compile error.
            Invoke("DealWithNpcAllDead", PersonControl.Instance.dummyPlayer.GetCurrentAnimationClipRemainTime() + 1.0f);
        }
    }

    private void DealWithNpcAllDead()
    {
        PersonControl.Instance.StopMove();
        PersonControl.Instance.StopSkill();
        // Brush_Monster_1 leads to a move, and Brush_Monster_2 or _3 lead to TV 3 or TV 5. Any
        // other state restores the UI and removes the panel shown in OnNpcDead.
        DialogStepEnum step = GetNextStep();
        switch (step)
        {
            case DialogStepEnum.Nav_Player_1:
                NavPlayerToTargetPos(NAV_TO_TREE, step);
                break;
            case DialogStepEnum.PLAY_TV_3:
            case DialogStepEnum.PLAY_TV_5:
                BeginPlayTV(step);
                break;
            default:
                UIUtility.SwitchUI(true);
                UnLoadPathingPanel();
                break;
        }
    }

    public void OnNavStoped()
    {
        // The flag is cleared before GetNextStep so a second stop event does not advance the story
        // again.
        if (bPathing)
        {
            bPathing = false;
            DialogStepEnum step = GetNextStep();
            switch (step)
            {
                case DialogStepEnum.PLAY_TV_1:
                    BeginPlayTV(step);
                    break;
                default:
                    UIUtility.SwitchUI(true);
                    break;
            }

            UnLoadPathingPanel();
        }
    }

    // 卸载PathingPanel
    private void UnLoadPathingPanel()
    {
        PathingTipPanel panel = UIControl.GetPanel("PathingTipPanel") as PathingTipPanel;
        if (null != panel)
        {
            panel.UnLoad(panel.name);
        }
    }

    /// <summary>
    /// lastDialogStep is set before moving so that OnNavStoped's GetNextStep turns Nav_Player_1
    /// into PLAY_TV_1. The pathing panel is created only if OnNpcDead has not already made one.
    /// </summary>
    private void NavPlayerToTargetPos(int posIndex, DialogStepEnum step)
    {
        lastDialogStep = step;
        bPathing = true;

        UIUtility.SwitchUI(false);
        UIUtility.SetTopBarVisible(false);
        if (null == UIControl.Instance.PanelManager.GetPanel("PathingTipPanel"))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.PathingTipPanel);
        }

        PersonControl.Instance.dummyPlayer.ResetAnimator(null);
        PersonControl.Instance.MoveTo(navMovePointList[posIndex].position, GameDefines.RunType.NavAgent);
    }

    /// <summary>
    /// Only the four waiting steps advance. Every TV step and None give None, which callers treat
    /// as "just restore the UI".
    /// </summary>
    private DialogStepEnum GetNextStep()
    {
        DialogStepEnum step = lastDialogStep;
        switch (lastDialogStep)
        {
            case DialogStepEnum.Brush_Monster_1:
                step = DialogStepEnum.Nav_Player_1;
                break;
            case DialogStepEnum.Nav_Player_1:
                step = DialogStepEnum.PLAY_TV_1;
                break;
            case DialogStepEnum.Brush_Monster_2:
                step = DialogStepEnum.PLAY_TV_3;
                break;
            case DialogStepEnum.Brush_Monster_3:
                step = DialogStepEnum.PLAY_TV_5;
                break;
            default:
                step = DialogStepEnum.None;
                break;
        }

        return step;
    }

    public static void OnOneEnemyDead()
    {
        if (Instance != null)
        {
            Debug.LogError("取消特殊处理");
            return;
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
