// Stand-in for the CameraSmoothControl camera script (global namespace): ScrollFactor, from 0 (camera at half
// height) to 1 (full height), which MainCameraCtrl reads each frame; the mouse wheel moves it.
using UnityEngine;

public class CameraSmoothControl : MonoBehaviour
{
    public static float ScrollFactor { get; private set; }

    static CameraSmoothControl()
    {
        ScrollFactor = 1f;
    }

    void Update()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel");
        if (scroll != 0f)
            ScrollFactor = Mathf.Clamp01(ScrollFactor - scroll);
    }
}
