// Replaces NGUI's TweenAlpha (the NGUI plug-in is not in this build): tweens the alpha of the object's
// widget or panel.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIRect mRect;

	UIRect target
	{
		get
		{
			if (mRect == null)
			{
				mRect = GetComponent<UIWidget>();
				if (mRect == null) mRect = GetComponent<UIPanel>();
			}
			return mRect;
		}
	}

	public float value
	{
		get { UIRect r = target; return r != null ? r.alpha : 1f; }
		set { UIRect r = target; if (r != null) r.alpha = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	/// <summary>Tweens the alpha from what it is to alpha; a duration of 0 or less sets it at once.</summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
