using UnityEngine;

/// <summary>
/// A homing projectile: after stayTime seconds it flies toward the target bone at speed, turning
/// to face it, and is destroyed on arrival.
/// </summary>
public class Effect_Tracking : MonoBehaviour
{
    public float stayTime = 0f;

    private Transform mEffect;
    private Transform mTarget;
    private float mSpeed;

    public void Init(DummyPlayer self, Transform effect, Transform targetBone, float speed, int[] ext)
    {
        mEffect = effect;
        mTarget = targetBone;
        mSpeed = speed;
    }

    void Update()
    {
        if (stayTime > 0f)
        {
            stayTime -= Time.deltaTime;
            return;
        }
        if (null == mEffect || null == mTarget)
        {
            Destroy(gameObject);
            return;
        }

        Vector3 dir = mTarget.position - mEffect.position;
        float dist = Mathf.Sqrt(dir.sqrMagnitude);
        float step = mSpeed * Time.deltaTime;
        if (dist <= step || dist <= 0.0001f)
        {
            mEffect.position = mTarget.position;
            Destroy(gameObject);
            return;
        }
        mEffect.rotation = Quaternion.LookRotation(dir);
        mEffect.position += dir * (step / dist);
    }
}
