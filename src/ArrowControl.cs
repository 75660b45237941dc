/*
 * Shows a direction arrow under the player while the player has the fight status. Each frame it
 * turns toward the current target when AIControl.CanBeHit accepts that target, and otherwise along
 * the player's own forward. Create builds an empty "arrow" object, attaches this component under
 * the player's transform and loads its visual model asynchronously as a child. Hiding moves
 * localPosition to a far point captured in SelfStart instead of deactivating the object, so the
 * component keeps running. SetActiveArrow(false) both hides the arrow and stops the per-frame
 * logic.
 */
using SHJXCORE;
using UnityEngine;

public class ArrowControl : BaseObj
{
    Transform mSelf;
    Transform mTransform;

    public ArrowControl()
    {
    }

    /// <summary>
    /// When false, SelfUpdate returns at once, so the arrow stays wherever OutScreen last put it.
    /// </summary>
    bool bVisible = true;

    public void SetActiveArrow(bool b)
    {
        bVisible = b;
        // Passing true shows the arrow immediately, even out of combat, until the next SelfUpdate
        // hides it again.
        OutScreen(!bVisible);
    }

    Vector3 localPostion;
    Vector3 invalidlPostion;

    void OutScreen(bool bOut)
    {
        if (mTransform == null)
            return;

        if (bOut)
            mTransform.localPosition = invalidlPostion;
        else
            mTransform.localPosition = localPostion;
    }


    protected override void SelfStart()
    {
        mTransform = transform;
        localPostion = mTransform.localPosition;
        invalidlPostion = localPostion;
        // For example, a starting localPosition of (0, 1, 0) gives an off-screen position of
        // (8888, 1, 0).
        invalidlPostion.x += 8888f;
    }

    protected override void SelfUpdate()
    {
        if (!bVisible) return;

        if (PersonControl.Instance == null)
            return;

        if (mSelf == null)
            mSelf = PersonControl.Instance.transform;

        // 不在战斗状态
        bool inCombat = PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_FIGHT);
        if (!inCombat)
        {
            OutScreen(true);
            return;
        }

        // 在战斗状态
        OutScreen(false);
        // 没有目标则是自己的面向
        if (PersonControl.Instance.TargetObject == null)
        {
            Utility.LookAtTargetSlerp(this, mSelf.forward, 8f);
        }
        else if (AIControl.CanBeHit(PersonControl.Instance.TargetObject))
        {
            Utility.LookAtTargetSlerp(this, PersonControl.Instance.TargetObject, 8f);
        }
        else
        {
            Utility.LookAtTargetSlerp(this, mSelf.forward, 8f);
        }
    }

    protected override void UpdateSecond()
    {
        
    }

    public static ArrowControl Create()
    {
        try
        {
            GameObject ArrowObj = new GameObject("arrow");
            ArrowControl mArrowControl = ArrowObj.AddComponent<ArrowControl>();
            ArrowObj.transform.parent = PersonControl.Instance.selfTransform;
            ArrowObj.transform.localPosition = Vector3.zero;

            ResourceManager.Instance.CreateGameObjectAsync(1253, delegate(int tblId, Object obj, System.Object param)
            {
                if (null != obj )
                {
                    // Under Unity's equality a destroyed arrow compares equal to null, so in that
                    // case the loaded model is destroyed instead of being parented.
                    if (null != ArrowObj)
                    {
                        GameObject temple = obj as GameObject;
                        temple.transform.parent = ArrowObj.transform;
                        temple.transform.localPosition = Vector3.zero;
                    }
                    else
                    {
                        Object.Destroy(obj);
                    }
                }
            }, null, PersonControl.Instance.selfTransform);

            return mArrowControl;
        }
        catch (UnityException EX)
        {
            LogManager.Log(EX.ToString());
        }

        return null;
    }

    void OnApplicationQuit()
    {
        DestroyImmediate(selfGameObject);
    }
}
