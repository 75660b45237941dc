/*
 * Viewer for legacy animations. LateUpdate orbits this transform around TargetObj using right-drag
 * and the scroll wheel. OnGUI shows one button per clip in the target's Animation, a replay of the
 * last chosen clip, a loop/once toggle, and a 0 to 4 slider for the global time scale.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 需要制作成Legacy Anim
/// </summary>
public class LegacyAnimTest : MonoBehaviour
{
	
	public Transform TargetObj;
	public Camera CameraMain;
	public float height;
	
	public float xSpeed = 200.0f;
    public float ySpeed = 200.0f;
    public float scrollSpeed = 10;
 
    public float yMinLimit = -50;
    public float yMaxLimit = 50;
 
    public float distance = 2;
 
    public float minDistance = 2;
    public float maxDistance = 30;
 
    /// <summary>
    /// Orbit yaw and pitch in degrees, seeded from the main camera's angles in Start.
    /// </summary>
    private float x = 0.0f;
    private float y = 0.0f;
 
	private bool isLoop = false;
	
	private string animName;
	
	public float animRate = 1.0f;
	
    // Use this for initialization
    void Start ()
    {
        if (null == CameraMain)
		{
            CameraMain = Camera.main;
		}
		
        x =   CameraMain.transform.eulerAngles.y;
		y = CameraMain.transform.eulerAngles.x;
		
        y = ClampAngle(y, yMinLimit, yMaxLimit);
    }
 
    void LateUpdate()
    {
        if (Input.GetMouseButton(1))
        {
            x += Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime;
            y -= Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime;
 
            y = ClampAngle(y, yMinLimit, yMaxLimit);
        }
 
        // Scrolling forward shortens the distance; the result is clamped to the min and max
        // distance.
        distance -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed ;
        distance = Mathf.Clamp(distance, minDistance, maxDistance);
 
        Quaternion rotation = Quaternion.Euler(y, x, 0);
        Vector3 position = new Vector3(0, height, -distance);
        // Rotating the offset (0, height, -distance) places the camera behind the target; yaw 90,
        // pitch 0, height 0 and distance 2 put it 2 units on the target's -X side.
        position = rotation *position + TargetObj.position;
 
        transform.rotation = rotation;
        transform.position = position;
    }
 
    /// <summary>
    /// Wraps at most one turn before clamping. For example, 370 becomes 10 and stays 10, while -70
    /// clamps to -50 with the default limits.
    /// </summary>
    private float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
	
	void OnGUI()
	{
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height - 50, 100, 30), "Replay"))
        {
            // Replays the clip last picked from the list buttons.
            TargetObj.animation.Play(animName);
        }
		
		// isLoop chooses the label, so the toggle always offers the mode not currently set.
		if(!isLoop)
		{
	        if (GUI.Button(new Rect(Screen.width / 2 +100, Screen.height - 50, 100, 30), "Loop"))
	        {
	            TargetObj.animation.wrapMode = WrapMode.Loop;
				isLoop = true;
	        }
		}
		else
		{
	        if (GUI.Button(new Rect(Screen.width / 2 +100, Screen.height - 50, 100, 30), "Once"))
	        {
	            TargetObj.animation.wrapMode = WrapMode.Once;
				isLoop = false;
	        }
		}
		
		
		// timeScale also scales Time.deltaTime, so at 0 the right-drag orbit stops moving.
		Time.timeScale = GUI.HorizontalSlider (new Rect(Screen.width - 150, Screen.height - 50, 100, 30), Time.timeScale, 0.0F, 4.0F);
		GUI.Label (new Rect(Screen.width - 100, Screen.height - 30, 100, 30),Time.timeScale.ToString());

        if (TargetObj)
        {
            int index = 0;
            System.Collections.IEnumerator enu = TargetObj.animation.GetEnumerator();
            while (enu.MoveNext())
            {
                AnimationState animState = enu.Current as AnimationState;
                // One button per clip, stacked 50 pixels apart from y 40; each press stops
                // everything and then plays that clip.
                if (GUI.Button(new Rect(10, 40 + index * 50, 100, 30), animState.name))
                {
                    TargetObj.animation.Stop();
					animName = animState.name;
                    TargetObj.animation.Play(animState.name);
                }
                index++;
            }
        }
	}
}
