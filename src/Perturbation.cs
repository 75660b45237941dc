using UnityEngine;

/// <summary>
/// Heat-haze distortion image effect on the main camera, switched on by scenes whose SceneBase
/// sets perturbate. Rendering is the camera's; this keeps the switch.
/// </summary>
public class Perturbation : MonoBehaviour
{
    public bool enablePreturbation = false;
}
