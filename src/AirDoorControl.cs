/*
 * Wraps a navigation obstacle that blocks a passage. SetInfo builds the obstacle under this
 * object. OpenDoor then switches it off while playing "guard", or back on while playing "run".
 */
using UnityEngine;

public class AirDoorControl : BaseObj {
    private Animator animator;

    private int sceneType;
    private int sceneID;
    private int type;
    private int defaultStatus;

    private GameObject airDoors;

    protected override void SelfStart()
    {
        animator = selfGameObject.GetComponent<Animator>();
    }

    protected override void SelfUpdate(){
    }
    protected override void UpdateSecond()
    {
    }

    /// <summary>
    /// 设置相应数据
    /// </summary>
    /// <param name="airDoor">障碍物数据，用于创建空气墙</param>
    public void SetInfo(Obstacle airDoor)
    {
        // The obstacle is created as a child of this transform. OpenDoor uses it without a null
        // check, so SetInfo must run before the first OpenDoor call.
        airDoors = ResUtil.CreateNavMeshObstacle(airDoor, selfTransform, 5);
        sceneType = airDoor.sceneType;
        sceneID = airDoor.sceneType;
        type = airDoor.sceneType;
        defaultStatus = airDoor.sceneType;
    }

    /// <summary>
    /// 进入激活触发器时调用
    /// </summary>
    public void OpenDoor(bool bOpen)
    {
        if (bOpen)
        {
            // With no Animator on the object, the animation is skipped but the obstacle is still
            // toggled.
            if (null != animator)
            {
                animator.Play("guard");
            }

            airDoors.SetActive(false);
        }
        else
        {
            if (null != animator)
            {
                animator.Play("run");
            }
            airDoors.SetActive(true);
        }
    }
}
