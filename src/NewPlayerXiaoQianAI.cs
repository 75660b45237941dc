/*
 * Steers the tutorial companion NPC along the guide's nav points. Each frame, Update first turns
 * her on the horizontal plane toward the player or the next point, then checks the current step's
 * exit condition. She waits for the player to reach her, then waits for
 * NewPlayerGuideControl.FirstWaveKilled, then leads point by point while the player keeps up. At
 * the end XiaoQianWalkToLastPos sends her to the last point, where she stops. Init must run before
 * the first Update, because the agent, transform and points come from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class NewPlayerXiaoQianAI : MonoBehaviour
{
    //小倩NAV的登记
    private enum XiaoQianStep
    {
        /// <summary>
        /// Steps move on by adding 1, so member order is play order.
        /// </summary>
        None = 0,
        FirstPosition,
        FirstBlood,
        GoToCourtyard,
        GoToLastPosition,
        EndNav,
    }

    private Transform xiaoqianTrans;
    private NavMeshAgent agent;
    protected Animator _animator;

    List<Transform> navMovePointList = new List<Transform>();
    /// <summary>
    /// Index of the point being walked to; it starts at 1 because she spawns at point 0.
    /// </summary>
    int targetNavIndex = 1;
    private XiaoQianStep currentStep = XiaoQianStep.FirstPosition;

    protected Animator animator
    {
        get
        {
            // Found lazily in children; with no Animator, Run and Walk read false and ignore
            // writes.
            if (_animator == null)
            {
                _animator = GetComponentInChildren<Animator>();
            }
            return _animator;
        }
    }
    public bool Run
    {
        get { return (animator != null) ? animator.GetBool(GameDefines.HASH_RUN) : false; }
        set { if (animator != null) { animator.SetBool(GameDefines.HASH_RUN, value); } }
    }
    public bool Walk
    {
        // The hash is recomputed on every get and set.
        get { return (animator != null) ? animator.GetBool(Animator.StringToHash("walk")) : false; }
        set { if (animator != null) { animator.SetBool(Animator.StringToHash("walk"), value); } }
    }

    public void Init(List<Transform> pointList, NavMeshAgent agent, Transform xiaoqianTrans)
    {
        navMovePointList = pointList;
        this.agent = agent;
        // Speed and turn rate are fixed here for every walk.
        this.agent.speed = 3;
        this.agent.angularSpeed = 100;
        this.agent.updateRotation = true;
        this.agent.updatePosition = true;
        this.xiaoqianTrans = xiaoqianTrans;
    }
    void Start()
    {
        Walk = false;
        Run = false;
    }
    void Update()
    {
        switch (currentStep)
        {
            case XiaoQianStep.FirstPosition:
                // Slerp clamps its factor. At 60 fps, 10 * deltaTime covers about 0.17 of the
                // remaining turn per frame, and at frame times above 0.1 s she snaps straight to
                // the target.
                xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                LookRotation(GetTargetDirection(PersonControl.Instance.GetPosition() - xiaoqianTrans.position)), 10 * Time.deltaTime);
                break;
            case XiaoQianStep.FirstBlood:
                xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                    LookRotation(GetTargetDirection(PersonControl.Instance.GetPosition() - xiaoqianTrans.position)), 10 * Time.deltaTime);
                break;
            case XiaoQianStep.GoToCourtyard:
                if (targetNavIndex < navMovePointList.Count)
                {
                    // While walking she faces the point she heads to; while waiting she turns back
                    // to the player.
                    if (Walk)
                    {
                        xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                            LookRotation(GetTargetDirection(navMovePointList[targetNavIndex].localPosition - xiaoqianTrans.position)), 10 * Time.deltaTime);
                    }
                    else
                    {
                        xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                  LookRotation(GetTargetDirection(PersonControl.Instance.GetPosition() - xiaoqianTrans.position)), 10 * Time.deltaTime);
                    }
                }
                break;
            case XiaoQianStep.GoToLastPosition:
                if (targetNavIndex < navMovePointList.Count)
                {
                    xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                        LookRotation(GetTargetDirection(navMovePointList[targetNavIndex].localPosition - xiaoqianTrans.position)), 10 * Time.deltaTime);
                }
                break;
            case XiaoQianStep.EndNav:
                xiaoqianTrans.rotation = Quaternion.Slerp(xiaoqianTrans.rotation, Quaternion.
                LookRotation(GetTargetDirection(PersonControl.Instance.GetPosition() - xiaoqianTrans.position)), 10 * Time.deltaTime);
                break;
        }
        switch (currentStep)
        {
            case XiaoQianStep.FirstPosition:
                {
                    // Moves on once the player is within 1.2 units or past her along z, and hides
                    // both position effects.
                    if (Vector3.Distance(PersonControl.Instance.GetPosition(), xiaoqianTrans.position) <= 1.2f ||
                        PersonControl.Instance.GetPosition().z >= xiaoqianTrans.position.z)//玩家到达路途中间
                    {
                        currentStep = (XiaoQianStep)((int)currentStep + 1);
                        Walk = false;
                        NewPlayerGuideControl.Instance.ShowPosEffectStatus(false, false);
                    }
                }
                break;
            case XiaoQianStep.FirstBlood:
                {
                    // Starts the walk to point 1 and shows only the second position effect.
                    if (NewPlayerGuideControl.Instance.FirstWaveKilled)
                    {
                        currentStep = (XiaoQianStep)((int)currentStep + 1);
                        Walk = true;
                        Vector3 pos = navMovePointList[targetNavIndex].localPosition;
                        agent.SetDestination(pos);
                        NewPlayerGuideControl.Instance.ShowPosEffectStatus(false, true);
                    }
                }
                break;
            case XiaoQianStep.GoToCourtyard:
                {
                    // Arrival means within 0.01 units of the point; until then nothing changes in
                    // this step.
                    if (Vector3.Distance(navMovePointList[targetNavIndex].localPosition, xiaoqianTrans.position) < 0.01f)
                    {
                        // flag1 is true when the player lags: more than 4 units away and behind
                        // her along z. flag2 stays true when she should wait; for example, a
                        // player 5 units back makes her stop with Walk false.
                        bool flag1 = (Vector3.Distance(PersonControl.Instance.GetPosition(), xiaoqianTrans.position) > 4) && PersonControl.Instance.GetPosition().z < xiaoqianTrans.position.z;
                        bool flag2 = true;
                        // At the first point she also waits until the player is within 1.2 units
                        // or past her, as at the start.
                        if (targetNavIndex == 1)
                        {
                            if (Vector3.Distance(PersonControl.Instance.GetPosition(), xiaoqianTrans.position) <= 1.2f ||
                            PersonControl.Instance.GetPosition().z >= xiaoqianTrans.position.z)
                            {
                                if (!flag1)
                                {
                                    targetNavIndex++;
                                    flag2 = false;
                                }
                            }
                        }
                        else
                        {
                            if (!flag1)
                            {
                                targetNavIndex++;
                                flag2 = false;
                            }
                        }

                        if (!flag2)
                        {//这个i加1我写到这里面去了这样，NPC与玩家出现了时间差
                            // When the index reaches the last point she stops without a new
                            // destination and stays in this step; the last point is left for
                            // XiaoQianWalkToLastPos. With six points she walks to points 1 to 4
                            // here.
                            if (targetNavIndex == navMovePointList.Count - 1)
                            {
                                Walk = false;
                            }
                            else
                            {
                                Walk = true;
                                agent.SetDestination(navMovePointList[targetNavIndex].localPosition);
                                // Heading for point 2 hides both position effects.
                                if (targetNavIndex == 2)
                                {
                                    NewPlayerGuideControl.Instance.ShowPosEffectStatus(false, false);
                                }
                            }
                        }
                        else
                            Walk = false;
                    }
                }
                break;
            case XiaoQianStep.GoToLastPosition:
                {
                    // Reaching the last point ends navigation and stops the agent; from then on
                    // she only turns toward the player.
                    if (Vector3.Distance(navMovePointList[targetNavIndex].localPosition, xiaoqianTrans.position) < 0.01f)
                    {
                        currentStep = (XiaoQianStep)((int)currentStep + 1);
                        Walk = false;
                        agent.Stop();
                    }
                }
                break;
            case XiaoQianStep.EndNav:
                {
                    Walk = false;
                    agent.Stop();
                }
                break;
        }
    }
    private Vector3 GetTargetDirection(Vector3 dir)
    {
        // Drops the height so she turns only around the vertical axis: (3, 2, 4) becomes (3, 0,
        // 4).
        return new Vector3(dir.x, 0, dir.z);
    }


    public void XiaoQianWalkToLastPos()
    {
        currentStep = XiaoQianStep.GoToLastPosition;
        // Jumps straight to the last index, wherever she is in the courtyard walk.
        targetNavIndex = navMovePointList.Count - 1;
        Walk = true;
        agent.SetDestination(navMovePointList[targetNavIndex].localPosition);
    }
}
