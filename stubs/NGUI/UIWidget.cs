// Replaces NGUI's UIWidget (the NGUI plug-in is not in this build): a rectangle with a colour, size,
// depth and pivot. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public enum AspectRatioSource
	{
		Free,
		BasedOnWidth,
		BasedOnHeight,
	}

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;
	UIPanel mPanel;

	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
	public float aspectRatio = 1f;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha
	{
		get { return mColor.a; }
		set { mColor = new Color(mColor.r, mColor.g, mColor.b, value); }
	}

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public int width
	{
		get { return mWidth; }
		set
		{
			mWidth = Mathf.Max(2, value);
			if (keepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.Max(2, Mathf.FloorToInt(mWidth / aspectRatio + 0.5f));
			OnWidthChanged();
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = Mathf.Max(2, value);
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight) mWidth = Mathf.Max(2, Mathf.FloorToInt(mHeight * aspectRatio + 0.5f));
		}
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	/// <summary>The panel that holds this widget: the nearest UIPanel at or above it.</summary>
	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = NGUITools.FindInParents<UIPanel>(transform);
			return mPanel;
		}
	}

	/// <summary>The draw call of the widget's panel; null outside a panel.</summary>
	public UIDrawCall drawCall { get { UIPanel p = panel; return p != null ? p.drawCall : null; } }

	/// <summary>Forgets the cached panel after the widget moved to another parent.</summary>
	public void ParentHasChanged() { mPanel = null; }

	/// <summary>The widget's corners in its own space: bottom-left and top-right, placed by the pivot.</summary>
	public void GetLocalCorners(out Vector3 min, out Vector3 max)
	{
		float px = (mPivot == Pivot.TopLeft || mPivot == Pivot.Left || mPivot == Pivot.BottomLeft) ? 0f :
			(mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) ? 1f : 0.5f;
		float py = (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) ? 0f :
			(mPivot == Pivot.TopLeft || mPivot == Pivot.Top || mPivot == Pivot.TopRight) ? 1f : 0.5f;
		min = new Vector3(-px * mWidth, -py * mHeight, 0f);
		max = new Vector3((1f - px) * mWidth, (1f - py) * mHeight, 0f);
	}

	/// <summary>Called after the width was set.</summary>
	protected virtual void OnWidthChanged() { }

	/// <summary>Sets the widget to its content's natural size; a plain widget has none.</summary>
	public virtual void MakePixelPerfect() { }
}
