// Replaces NGUI's TweenTransform (the NGUI plug-in is not in this build): tweens position, rotation and
// scale from one transform (or from where the object was when the tween began) to another.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	Vector3 mPos;
	Quaternion mRot;
	Vector3 mScale;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (to == null) return;
		Vector3 pos = from != null ? from.position : mPos;
		Quaternion rot = from != null ? from.rotation : mRot;
		Vector3 scale = from != null ? from.localScale : mScale;
		Transform t = transform;
		t.position = pos + (to.position - pos) * factor;
		t.rotation = Quaternion.Slerp(rot, to.rotation, factor);
		t.localScale = scale + (to.localScale - scale) * factor;
	}

	/// <summary>Tweens the object from where it is now to the target transform.</summary>
	public static TweenTransform Begin(GameObject go, float duration, Transform to)
	{
		TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
		Transform t = go.transform;
		comp.mPos = t.position;
		comp.mRot = t.rotation;
		comp.mScale = t.localScale;
		comp.from = null;
		comp.to = to;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
