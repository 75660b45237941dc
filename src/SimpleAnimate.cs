/*
 * Flip-book animation on an NGUI sprite. Each frame interval of 1/FramesPerSecond seconds, Update
 * switches the sprite to the next name in FrameNames. At the end it wraps to the first frame when
 * Loop is set, or stays on the last frame otherwise. Start shows the first frame.
 */
using UnityEngine;

public class SimpleAnimate : MonoBehaviour
{
	public UISprite Sprite;
	public string[] FrameNames;
	public int FramesPerSecond = 15;
	public bool Loop = true;
	
	private float mTimePassed = 0f;
	private int frameIndex = 0;
	
	void Start ()
	{
		Reset ();
	}
	
	void Update ()
	{
		if (FrameNames == null || null == Sprite) {
			return;
		}
		
		// A non-looping animation that has reached its last frame stops doing any work.
		if (!Loop && frameIndex == FrameNames.Length - 1) {
			return;
		}
		
		float timeInterval = 1f / FramesPerSecond;
		mTimePassed += Time.deltaTime;
		
		if (mTimePassed > timeInterval) {
			// The time left over after the interval is dropped, not carried into the next frame.
			mTimePassed = 0f;
			
			frameIndex++;
			
			if (frameIndex >= FrameNames.Length) {
				if (Loop) {
					frameIndex = 0;
				} else {
					frameIndex = FrameNames.Length - 1;
				}
			}
			
			Sprite.spriteName = FrameNames [frameIndex];
		}
	}
	
	void Reset ()
	{
		mTimePassed = 0f;
		frameIndex = 0;
		
		if (FrameNames != null && null != Sprite) {
			Sprite.spriteName = FrameNames [frameIndex];
		}
	}
}
