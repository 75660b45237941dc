// Replaces NGUI's UIPanel (the NGUI plug-in is not in this build): the container of widgets, with its
// depth, alpha and clipping offset. Nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	int mDepth = 0;
	Vector2 mClipOffset = Vector2.zero;
	UIDrawCall mDrawCall = new UIDrawCall();

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp(value, 0f, 1f); }
	}

	public int depth { get { return mDepth; } set { mDepth = value; } }

	/// <summary>The offset of the clipped region; a scroll view moves it against its own moves.</summary>
	public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

	/// <summary>The one draw call the panel's widgets share.</summary>
	public UIDrawCall drawCall { get { return mDrawCall; } }

	/// <summary>The size of the region the panel shows: the screen, as nothing sets a clipping region.</summary>
	public Vector2 GetViewSize()
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(transform);
		float adjustment = root != null ? root.pixelSizeAdjustment : 1f;
		return new Vector2(Screen.width * adjustment, Screen.height * adjustment);
	}
}
