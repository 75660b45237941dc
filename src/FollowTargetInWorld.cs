/*
 * Moves its GameObject toward target.position plus offset through a world-space SpringPosition
 * added in Awake, and destroys the object once target is null. Update retargets the spring every
 * frame, and LateUpdate snaps straight to the point when the 2D distance exceeds 10.
 */
using UnityEngine;

public class FollowTargetInWorld : MonoBehaviour
{	
	public Transform target;
    public Vector3 offset = Vector3.zero;

    public float strength = 1;

    GameObject mObj;
    bool mIsVisible;
    SpringPosition spPosition;

    void Awake()
    {
        mObj = gameObject;

        spPosition = mObj.AddComponent<SpringPosition>();
        spPosition.worldSpace = true;
        spPosition.enabled = false;
    }

    void Update()
    {
        if (null == target)
        {
            Destroy(gameObject);
            return;
        }

        Vector3 targetPos = target.position + offset;
        spPosition.target = targetPos;
        spPosition.strength = strength;
        spPosition.onFinished = null;

        if (!spPosition.enabled)
        {
            spPosition.mThreshold = 0f;
            spPosition.enabled = true;
        }
    }

    void LateUpdate()
    {
        if (null == target)
        {
            Destroy(gameObject);
            return;
        }

        float distance = MathUtility.CalcDistance2D(transform.position, target.position + offset);
        // For example, a target that teleports 15 units away is reached at once instead of being
        // sprung toward.
        if (distance > 10)
        {
            transform.position = target.position + offset;
        }
    }
}
