using UnityEngine;

/// <summary>
/// The animation side of a character model, as RuntimeSettings sees a friendly NPC's model when it
/// toggles role shadows. DummyPlayer is the one implementation.
/// </summary>
public abstract class NpcAnimationController : MonoBehaviour
{
    public abstract void ShowShadowEffect(bool bShow);
}
