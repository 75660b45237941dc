// Replaces NGUI's UIStretch (the NGUI plug-in is not in this build): it sizes its widget to the screen.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
	public enum Style
	{
		None,
		Horizontal,
		Vertical,
		Both,
		BasedOnHeight,
		BasedOnWidth,
		FillKeepingRatio,
		FitInternalKeepingRatio,
	}

	public Camera uiCamera;
	public Style style = Style.None;
	public Vector2 relativeSize = new Vector2(1f, 1f);

	void Update()
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget == null || style == Style.None) return;
		UIRoot root = NGUITools.FindInParents<UIRoot>(transform);
		float adjustment = root != null ? root.pixelSizeAdjustment : 1f;
		float w = Screen.width * adjustment * relativeSize.x;
		float h = Screen.height * adjustment * relativeSize.y;
		switch (style)
		{
			case Style.Horizontal: widget.width = Mathf.FloorToInt(w + 0.5f); break;
			case Style.Vertical: widget.height = Mathf.FloorToInt(h + 0.5f); break;
			case Style.BasedOnWidth: widget.width = Mathf.FloorToInt(w + 0.5f); widget.height = Mathf.FloorToInt(w * relativeSize.y / relativeSize.x + 0.5f); break;
			case Style.BasedOnHeight: widget.height = Mathf.FloorToInt(h + 0.5f); widget.width = Mathf.FloorToInt(h * relativeSize.x / relativeSize.y + 0.5f); break;
			// FillKeepingRatio and FitInternalKeepingRatio land here and size both sides to the
			// screen, unlike NGUI, which keeps the aspect ratio for them.
			default: widget.width = Mathf.FloorToInt(w + 0.5f); widget.height = Mathf.FloorToInt(h + 0.5f); break;
		}
	}
}
