using UnityEngine;

/// <summary>
/// Debug overlay with the frames per second, measured over each interval in real time.
/// </summary>
public class ShowFps : MonoBehaviour
{
    public float interval = 1f;

    private int frames = 0;
    private float lastTime = 0;
    private float fps = 0;

    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        ++frames;
        float now = Time.realtimeSinceStartup;
        if (now - lastTime >= interval)
        {
            fps = frames / (now - lastTime);
            frames = 0;
            lastTime = now;
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(10, Screen.height - 50, 400, 300), "FPS:" + fps.ToString("F1"));
    }
}
