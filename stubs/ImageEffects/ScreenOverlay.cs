// Stand-in for the ScreenOverlay image effect of Unity's Standard Assets (global namespace), with the game's
// own "factor": the settings the game sets and reads back. Nothing is drawn.
using UnityEngine;

public class ScreenOverlay : MonoBehaviour
{
    public enum OverlayBlendMode
    {
        AlphaBlend,
    }

    public OverlayBlendMode blendMode;
    public float intensity = 1f;
    // Scales the overlay's strength; the game runs it between 0 and 1.
    public float factor = 1f;
    public Texture2D texture;
    public Shader overlayShader;
}
