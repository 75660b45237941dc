// Stand-in for the Unity Logs Viewer's Reporter (global namespace), drawn by the game's ReporterGUI. The
// headless stand-in draws nothing: the log goes to the console through the engine stand-in's Debug.
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public void OnGUIDraw()
    {
    }
}
