// Replaces NGUI's UITweener (the NGUI plug-in is not in this build): the base of the tweens. Nothing is
// animated frame by frame: a playing tween shows its start value, and once its delay and the rest of
// its duration have passed it jumps to its end value and runs onFinished. Looping and ping-pong tweens
// never finish.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor = 0f;
	bool mForward = true;
	bool mStarted = false;
	float mElapsed = 0f;
	float mEnd = 0f;

	/// <summary>How far the tween is, 0 (from) to 1 (to).</summary>
	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp(value, 0f, 1f); } }

	protected void Update()
	{
		float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mElapsed = 0f;
			mEnd = delay + duration * (mForward ? 1f - mFactor : mFactor);
			Sample(mFactor, false);
		}
		else mElapsed += delta;

		if (style != Style.Once || mElapsed < mEnd) return;

		mFactor = mForward ? 1f : 0f;
		Sample(mFactor, true);
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	/// <summary>Shows the tween at the factor.</summary>
	public void Sample(float factor, bool isFinished)
	{
		OnUpdate(Mathf.Clamp(factor, 0f, 1f), isFinished);
	}

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	/// <summary>Plays from where the tween is, towards to (forward) or from.</summary>
	public void Play(bool forward)
	{
		mForward = forward;
		mStarted = false;
		enabled = true;
	}

	/// <summary>Goes back to the start of the direction it plays in, and shows it.</summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mForward ? 0f : 1f;
		Sample(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>The object's tween of type T (added the first time), set to play forward from the start over duration.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.mForward = true;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}
}
