// Replaces NGUI's RealTime (the NGUI plug-in is not in this build): time that ignores Time.timeScale.
using UnityEngine;

public static class RealTime
{
	static int mFrame = -1;
	static float mLast = 0f;
	static float mDelta = 0f;

	/// <summary>Real seconds since the start.</summary>
	public static float time { get { return Time.realtimeSinceStartup; } }

	/// <summary>Real seconds between the previous frame and this one.</summary>
	public static float deltaTime
	{
		get
		{
			int frame = Time.frameCount;
			if (frame != mFrame)
			{
				float now = Time.realtimeSinceStartup;
				mDelta = mFrame < 0 ? 0f : Mathf.Max(0f, now - mLast);
				mLast = now;
				mFrame = frame;
			}
			return mDelta;
		}
	}
}
