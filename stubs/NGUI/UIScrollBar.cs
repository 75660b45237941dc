// Replaces NGUI's UIScrollBar (the NGUI plug-in is not in this build): a slider whose thumb size is the
// part of the content in view.
using UnityEngine;

public class UIScrollBar : UISlider
{
	protected float mSize = 1f;

	/// <summary>The thumb's size: the part of the content in view, 0 to 1.</summary>
	public float barSize
	{
		get { return mSize; }
		set { mSize = Mathf.Clamp(value, 0f, 1f); }
	}
}
