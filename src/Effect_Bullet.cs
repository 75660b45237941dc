using UnityEngine;

/// <summary>
/// A bullet: after stayTime seconds it flies from pos along dir at speed for life seconds.
/// </summary>
public class Effect_Bullet : MonoBehaviour
{
    public float stayTime = 0f;

    private Vector3 mDir;
    private float mSpeed;
    private float mLife;

    public void Init(DummyPlayer self, Vector3 pos, Vector3 dir, float speed, float life, int[] ext)
    {
        transform.position = pos;
        mDir = dir.normalized;
        mSpeed = speed;
        mLife = life;
    }

    void Update()
    {
        if (stayTime > 0f)
        {
            stayTime -= Time.deltaTime;
            return;
        }
        if (mLife <= 0f)
            return;
        mLife -= Time.deltaTime;
        transform.position += mDir * (mSpeed * Time.deltaTime);
    }
}
