// Replaces NGUI's RealTime (the NGUI plug-in is not in this build): time that ignores Time.timeScale.
using UnityEngine;

public static class RealTime
{
	static int mFrame = -1;
	static float mLast = 0f;
	static float mDelta = 0f;

	/// <summary>Real seconds since the start.</summary>
	public static float time { get { return Time.realtimeSinceStartup; } }

	/// <summary>
	/// This frame's length without the time scale: the frame's time divided by the scale, or, while time
	/// stands still (scale 0), the real seconds since the previous frame.
	/// </summary>
	public static float deltaTime
	{
		get
		{
			int frame = Time.frameCount;
			if (frame != mFrame)
			{
				float now = Time.realtimeSinceStartup;
				float scale = Time.timeScale;
				if (scale > 0f) mDelta = Time.deltaTime / scale;
				else mDelta = mFrame < 0 ? 0f : Mathf.Max(0f, now - mLast);
				mLast = now;
				mFrame = frame;
			}
			return mDelta;
		}
	}
}
