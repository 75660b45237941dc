// Replaces NGUI's UIDragScrollView (the NGUI plug-in is not in this build): it passes presses and drags
// on its object to the scroll view above it.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	UIScrollView target
	{
		get
		{
			if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(transform);
			return scrollView;
		}
	}

	protected void OnPress(bool pressed)
	{
		UIScrollView sv = target;
		if (enabled && sv != null) sv.Press(pressed);
	}

	protected void OnDrag(Vector2 delta)
	{
		UIScrollView sv = target;
		if (enabled && sv != null) sv.Drag(delta);
	}
}
