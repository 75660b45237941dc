// Stand-in for the GrayscaleEffect image effect of Unity's Standard Assets (global namespace): its shader and
// enabled state, as the game sets them. Nothing is drawn.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
    public Shader shader;
}
