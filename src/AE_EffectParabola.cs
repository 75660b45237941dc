using UnityEngine;

/// <summary>
/// An effect thrown along an arc from a bone of DPself: either length ahead in DPself's facing
/// (turned by Rotate) or onto a bone of DPself's target, landing after LifeTime seconds.
/// </summary>
public class AE_EffectParabola : com.talneria.ShowBase
{
    /// <summary>Height of the arc's top per unit of distance thrown.</summary>
    public const float ArcHeight = 0.25f;

    public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, Vector3 Rotate, float LifeTime, float Length, int[] Ext)
    {
        Transform boneTr = Utility.FindBone(DPself.transform, bone);
        if (null == boneTr)
            boneTr = DPself.transform;
        Vector3 from = boneTr.position;
        Vector3 dir = DPself.transform.rotation * Quaternion.Euler(Rotate) * Vector3.forward;
        Vector3 to = from + dir * Length;
        to.y = Utility.GetTerrainY(to);
        Throw(DPself, EffectResID, from, to, null, LifeTime);
    }

    public static void Play(DummyPlayer DPself, GameUtility.enBone boneFrom, GameUtility.enBone boneTo, int EffectResID, float LifeTime, int[] Ext)
    {
        SpritePlayer target = DPself.TargetObj;
        if (null == target || null == target.dummyPlayer)
            return;
        Transform fromTr = Utility.FindBone(DPself.transform, boneFrom);
        if (null == fromTr)
            fromTr = DPself.transform;
        Transform toTr = Utility.FindBone(target.dummyPlayer.transform, boneTo);
        if (null == toTr)
            toTr = target.dummyPlayer.transform;
        Throw(DPself, EffectResID, fromTr.position, toTr.position, toTr, LifeTime);
    }

    static void Throw(DummyPlayer DPself, int EffectResID, Vector3 from, Vector3 to, Transform target, float LifeTime)
    {
        ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate (int tblId, Object obj, object param)
        {
            if (null == obj)
                return;
            GameObject goEffect = obj as GameObject;
            goEffect.transform.parent = Utility.GetEffectRoot();
            goEffect.transform.position = from;
            NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
            ParabolaMover mover = goEffect.AddComponent<ParabolaMover>();
            mover.Init(from, to, target, LifeTime);
        }, null, Utility.GetEffectRoot());
    }

    /// <summary>
    /// Moves its object along the arc in time seconds (toward the moving target when there is
    /// one), then destroys it.
    /// </summary>
    public class ParabolaMover : MonoBehaviour
    {
        Vector3 mFrom;
        Vector3 mTo;
        Transform mTarget;
        float mTime;
        float mElapsed = 0f;

        public void Init(Vector3 from, Vector3 to, Transform target, float time)
        {
            mFrom = from;
            mTo = to;
            mTarget = target;
            mTime = time;
        }

        void Update()
        {
            if (null != mTarget)
                mTo = mTarget.position;
            mElapsed += Time.deltaTime;
            float t = mTime > 0f ? Mathf.Clamp01(mElapsed / mTime) : 1f;
            Vector3 pos = Vector3.LerpUnclamped(mFrom, mTo, t);
            pos.y += 4f * ArcHeight * Vector3.Distance(mFrom, mTo) * t * (1f - t);
            transform.position = pos;
            if (t >= 1f)
                Destroy(gameObject);
        }
    }
}
