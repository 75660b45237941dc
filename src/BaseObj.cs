using UnityEngine;

/// <summary>
/// Base of every object placed in the scene (characters, drops, arrows, portals). Awake caches the
/// transform and GameObject; Start calls SelfStart once, Update calls SelfUpdate every frame and
/// UpdateSecond once per second.
/// </summary>
public class BaseObj : MonoBehaviour
{
    public Transform selfTransform;
    public GameObject selfGameObject;

    private float mSecondTime = 0f;

    public virtual void Awake()
    {
        selfTransform = transform;
        selfGameObject = gameObject;
    }

    void Start()
    {
        SelfStart();
    }

    void Update()
    {
        SelfUpdate();

        mSecondTime += Time.deltaTime;
        if (mSecondTime >= 1f)
        {
            mSecondTime -= 1f;
            UpdateSecond();
        }
    }

    protected virtual void SelfStart()
    {
    }

    protected virtual void SelfUpdate()
    {
    }

    protected virtual void UpdateSecond()
    {
    }

    public Vector3 GetPosition()
    {
        return transform.position;
    }

    public virtual void SetPosition(Vector3 pos)
    {
        transform.position = pos;
    }

    public void SetLocalPosition(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    public void SetParent(Transform parent)
    {
        transform.parent = parent;
    }

    public void SetRotation(float yDeg)
    {
        transform.rotation = Quaternion.Euler(0f, yDeg, 0f);
    }

    public void SetRotation(Quaternion rot)
    {
        transform.rotation = rot;
    }

    public Quaternion GetRotation()
    {
        return transform.rotation;
    }

    public float GetDirection()
    {
        return transform.eulerAngles.y;
    }

    public void SetScale(float scale)
    {
        transform.localScale = new Vector3(scale, scale, scale);
    }
}
