using UnityEngine;

/// <summary>
/// Moves DPself's character at once beside its target, Distance short of it on the line
/// between them, facing the target.
/// </summary>
public class AE_Blink2Target : com.talneria.ShowBase
{
    public const float Distance = 1.0f;

    public static void Play(DummyPlayer DPself)
    {
        SpritePlayer self = DPself.PlayerObj;
        SpritePlayer target = DPself.TargetObj;
        if (null == self || null == target)
            return;

        Vector3 dir = target.GetPosition() - self.GetPosition();
        dir.y = 0f;
        if (dir.sqrMagnitude <= Distance * Distance)
            return;
        Vector3 pos = target.GetPosition() - dir.normalized * Distance;
        pos.y = Utility.GetTerrainY(pos);
        self.SetPosition(pos);
        Utility.LookAtTargetImmediately(self, target);
    }
}
