// Stand-in for the Vignetting image effect of Unity's Standard Assets (global namespace): the settings the
// game sets and reads back. Nothing is drawn.
using UnityEngine;

public class Vignetting : MonoBehaviour
{
    public float intensity;
    public Shader vignetteShader;
    public Shader separableBlurShader;
    public Shader chromAberrationShader;
}
