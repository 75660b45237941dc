using UnityEngine;
using SHJXCORE;

/// <summary>
/// An effect mounted on a bone of owner, following it: placed at Pos, Scale and Rotate local to
/// the bone (the owner's root when the bone is missing) and destroyed after LifeTime seconds
/// (never when 0 or less).
/// </summary>
public static class Effect_Bind
{
    public static void Play(GameObject owner, GameUtility.enBone bone, int EffectResID, float LifeTime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, object ExtParam)
    {
        if (null == owner)
            return;
        Transform boneTr = Utility.FindBone(owner.transform, bone);
        if (null == boneTr)
            boneTr = owner.transform;

        ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate (int tblId, Object obj, object param)
        {
            if (null == obj)
                return;
            GameObject goEffect = obj as GameObject;
            if (null == boneTr)
            {
                Object.Destroy(goEffect);
                return;
            }
            goEffect.transform.parent = boneTr;
            goEffect.transform.localPosition = Pos;
            goEffect.transform.localScale = Scale;
            goEffect.transform.localRotation = Quaternion.Euler(Rotate);
            NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
            if (LifeTime > 0f)
            {
                Object.Destroy(goEffect, LifeTime);
            }
        }, ExtParam, boneTr);
    }
}
