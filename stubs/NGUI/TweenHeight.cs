// Replaces NGUI's TweenHeight (the NGUI plug-in is not in this build): tweens a widget's height.
using UnityEngine;

public class TweenHeight : UITweener
{
	public int from = 100;
	public int to = 100;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.height = Mathf.FloorToInt(Mathf.Lerp(from, to, factor) + 0.5f);
	}
}
