// Replaces NGUI's UIButtonColor (the NGUI plug-in is not in this build): it tints the button's widget by
// state (normal, hovered, pressed). Nothing is drawn; the widget keeps the colour of its state.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public Color hoverColor = new Color(0.88f, 1f, 0.88f, 1f);
	public Color pressedColor = new Color(0.72f, 0.72f, 0.72f, 1f);
	public Color disabledColor = Color.grey;

	Color mDefaultColor = Color.white;
	bool mDefaultSet = false;
	protected bool mPressed = false;
	protected bool mHovered = false;

	UIWidget target { get { return GetComponent<UIWidget>(); } }

	/// <summary>The colour of the normal state; setting it shows it unless the button is pressed or hovered.</summary>
	public Color defaultColor
	{
		get
		{
			if (!mDefaultSet)
			{
				UIWidget w = target;
				if (w != null) mDefaultColor = w.color;
				mDefaultSet = true;
			}
			return mDefaultColor;
		}
		set
		{
			mDefaultColor = value;
			mDefaultSet = true;
			if (!mPressed && !mHovered) ShowColor(value);
		}
	}

	protected void ShowColor(Color c)
	{
		UIWidget w = target;
		if (w != null) w.color = c;
	}

	protected virtual void OnHover(bool isOver)
	{
		Color normal = defaultColor;
		mHovered = isOver;
		if (!mPressed) ShowColor(isOver ? hoverColor : normal);
	}

	protected virtual void OnPress(bool isPressed)
	{
		Color normal = defaultColor;
		mPressed = isPressed;
		ShowColor(isPressed ? pressedColor : (mHovered ? hoverColor : normal));
	}
}
