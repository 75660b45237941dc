// Replaces NGUI's UIRoot (the NGUI plug-in is not in this build): the top of a UI, which scales it to
// the screen.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
		FixedSizeOnMobiles,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	/// <summary>The height of the UI in its own units.</summary>
	public int activeHeight
	{
		get
		{
			if (scalingStyle != Scaling.PixelPerfect) return manualHeight;
			return Mathf.Clamp(Screen.height, minimumHeight, maximumHeight);
		}
	}

	/// <summary>UI units per screen pixel.</summary>
	public float pixelSizeAdjustment
	{
		get
		{
			int h = Screen.height;
			return h > 0 ? (float)activeHeight / h : 1f;
		}
	}
}
