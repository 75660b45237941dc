// Replaces HUDText from the HUD Text add-on to NGUI (the add-on is not in this build): floating texts
// (damage numbers and the like) that rise and fade by its curves. Nothing is drawn: it keeps each text
// until its time is up. The separate x and y offset curves and the four-argument Add are this game's.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	/// <summary>One shown text.</summary>
	class Entry
	{
		public string text;
		public Color color;
		public float stay;
		public float time;
	}

	public int fontSize = 20;
	public AnimationCurve alphaCurve = new AnimationCurve();
	public AnimationCurve scaleCurve = new AnimationCurve();
	public AnimationCurve xOffsetCurve = new AnimationCurve();
	public AnimationCurve yOffsetCurve = new AnimationCurve();

	List<Entry> mList = new List<Entry>();

	public void Add(object obj, Color c, float stayDuration)
	{
		Add(obj, c, stayDuration, false);
	}

	/// <summary>
	/// Shows obj's text in the colour for stayDuration seconds, then for as long as its curves run. The
	/// game's extra flag only changes how the text is drawn, and nothing is drawn here.
	/// </summary>
	public void Add(object obj, Color c, float stayDuration, bool flag)
	{
		if (!enabled || obj == null) return;
		Entry e = new Entry();
		e.text = obj.ToString();
		e.color = c;
		e.stay = stayDuration;
		e.time = RealTime.time;
		mList.Add(e);
	}

	protected void Update()
	{
		float end = Mathf.Max(Mathf.Max(LastTime(alphaCurve), LastTime(scaleCurve)), Mathf.Max(LastTime(xOffsetCurve), LastTime(yOffsetCurve)));
		float now = RealTime.time;
		for (int i = mList.Count - 1; i >= 0; --i)
		{
			Entry e = mList[i];
			if (now - e.time > e.stay + end) mList.RemoveAt(i);
		}
	}

	static float LastTime(AnimationCurve curve)
	{
		Keyframe[] keys = curve.keys;
		return keys.Length == 0 ? 0f : keys[keys.Length - 1].time;
	}
}
