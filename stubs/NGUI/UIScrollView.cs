// Replaces NGUI's UIScrollView (the NGUI plug-in is not in this build): it scrolls its content by moving
// itself and its panel's clip offset the other way. Nothing is drawn or animated: moves are immediate.
// onDragFinishedEx is this game's addition, called with onDragFinished when a drag ends.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
	}

	public Movement movement = Movement.Horizontal;

	/// <summary>How far one unit of Scroll moves, as a part of the scrollable length.</summary>
	public float scrollWheelFactor = 0.25f;

	public OnDragNotification onDragFinished;
	public OnDragNotification onDragFinishedEx;

	UIPanel mPanel;

	UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	bool canMoveHorizontally { get { return movement != Movement.Vertical; } }
	bool canMoveVertically { get { return movement != Movement.Horizontal; } }

	/// <summary>The content's bounds and the visible region's centre and size, in the scroll view's space.</summary>
	void GetRegions(out Bounds content, out Vector2 viewCenter, out Vector2 viewSize)
	{
		content = NGUIMath.CalculateRelativeWidgetBounds(transform);
		UIPanel p = panel;
		viewCenter = p != null ? p.clipOffset : Vector2.zero;
		viewSize = p != null ? p.GetViewSize() : Vector2.zero;
	}

	/// <summary>Moves the content by relative, and the view the other way, so the content shows moved.</summary>
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null)
		{
			Vector2 co = p.clipOffset;
			p.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
		}
	}

	/// <summary>
	/// Scrolls so that the view's left (x) and top (y) edge sit at that part of the scrollable length:
	/// 0 at the content's start, 1 at its end.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Bounds b;
		Vector2 center, size;
		GetRegions(out b, out center, out size);
		float dx = 0f;
		float dy = 0f;
		if (canMoveHorizontally)
		{
			float left = b.center.x - b.size.x * 0.5f + Mathf.Max(0f, b.size.x - size.x) * x;
			dx = left + size.x * 0.5f - center.x;
		}
		if (canMoveVertically)
		{
			float top = b.center.y + b.size.y * 0.5f - Mathf.Max(0f, b.size.y - size.y) * y;
			dy = top - size.y * 0.5f - center.y;
		}
		if (dx != 0f || dy != 0f) MoveRelative(new Vector3(-dx, -dy, 0f));
	}

	/// <summary>Scrolls back to the start: the content's top left in view.</summary>
	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
	}

	/// <summary>Moves the content back inside the view where it left it; true when it moved.</summary>
	public bool RestrictWithinBounds(bool instant)
	{
		Bounds b;
		Vector2 center, size;
		GetRegions(out b, out center, out size);
		float dx = 0f;
		float dy = 0f;
		if (canMoveHorizontally)
		{
			float left = b.center.x - b.size.x * 0.5f;
			float right = b.center.x + b.size.x * 0.5f;
			float viewLeft = center.x - size.x * 0.5f;
			float viewRight = center.x + size.x * 0.5f;
			if (b.size.x <= size.x || viewLeft < left) dx = left - viewLeft;
			else if (viewRight > right) dx = right - viewRight;
		}
		if (canMoveVertically)
		{
			float top = b.center.y + b.size.y * 0.5f;
			float bottom = b.center.y - b.size.y * 0.5f;
			float viewTop = center.y + size.y * 0.5f;
			float viewBottom = center.y - size.y * 0.5f;
			if (b.size.y <= size.y || viewTop > top) dy = top - viewTop;
			else if (viewBottom < bottom) dy = bottom - viewBottom;
		}
		if (dx == 0f && dy == 0f) return false;
		MoveRelative(new Vector3(-dx, -dy, 0f));
		return true;
	}

	/// <summary>Scrolls by delta (a mouse wheel's turn): positive towards the start.</summary>
	public void Scroll(float delta)
	{
		Bounds b;
		Vector2 center, size;
		GetRegions(out b, out center, out size);
		float step = -delta * scrollWheelFactor;
		// step > 0 takes the view towards the end: down, or right.
		if (canMoveVertically) MoveRelative(new Vector3(0f, step * Mathf.Max(0f, b.size.y - size.y), 0f));
		else MoveRelative(new Vector3(-step * Mathf.Max(0f, b.size.x - size.x), 0f, 0f));
		RestrictWithinBounds(true);
	}

	/// <summary>A press on the content (from UIDragScrollView); its release ends the drag.</summary>
	public void Press(bool pressed)
	{
		if (pressed) return;
		RestrictWithinBounds(true);
		if (onDragFinished != null) onDragFinished();
		if (onDragFinishedEx != null) onDragFinishedEx();
	}

	/// <summary>A drag on the content (from UIDragScrollView): the content follows it along the movement.</summary>
	public void Drag(Vector2 delta)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(transform);
		float adjustment = root != null ? root.pixelSizeAdjustment : 1f;
		MoveRelative(new Vector3(canMoveHorizontally ? delta.x * adjustment : 0f, canMoveVertically ? delta.y * adjustment : 0f, 0f));
	}
}
