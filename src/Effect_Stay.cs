using UnityEngine;

/// <summary>
/// An effect left in the world where a bone of DP stands now (the model's root when the bone is
/// missing): Pos is an offset in DP's facing, Rotate is added to DP's facing; it does not follow
/// DP and is destroyed after LifeTime seconds (never when 0 or less).
/// </summary>
public static class Effect_Stay
{
    public static void Play(DummyPlayer DP, GameUtility.enBone bone, int EffectResID, float LifeTime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, object ExtParam)
    {
        if (null == DP)
            return;
        Transform boneTr = Utility.FindBone(DP.transform, bone);
        if (null == boneTr)
            boneTr = DP.transform;
        Quaternion rotation = DP.transform.rotation;
        Vector3 position = boneTr.position + rotation * Pos;

        ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate (int tblId, Object obj, object param)
        {
            if (null == obj)
                return;
            GameObject goEffect = obj as GameObject;
            goEffect.transform.parent = Utility.GetEffectRoot();
            goEffect.transform.position = position;
            goEffect.transform.rotation = rotation * Quaternion.Euler(Rotate);
            goEffect.transform.localScale = Scale;
            NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
            if (LifeTime > 0f)
            {
                Object.Destroy(goEffect, LifeTime);
            }
        }, ExtParam, Utility.GetEffectRoot());
    }
}
