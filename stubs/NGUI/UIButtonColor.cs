// Replaces NGUI's UIButtonColor (the NGUI plug-in is not in this build): it tints the button's widget
// by state. Nothing is drawn; the widget takes the colour of the normal (or disabled) state.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public Color hoverColor = new Color(0.88f, 1f, 0.88f, 1f);
	public Color pressedColor = new Color(0.72f, 0.72f, 0.72f, 1f);
	public Color disabledColor = Color.grey;

	Color mDefaultColor = Color.white;
	bool mDefaultSet = false;

	/// <summary>The colour of the normal state: the widget's own until set; setting it shows it.</summary>
	public Color defaultColor
	{
		get
		{
			if (!mDefaultSet)
			{
				UIWidget w = GetComponent<UIWidget>();
				if (w != null) mDefaultColor = w.color;
				mDefaultSet = true;
			}
			return mDefaultColor;
		}
		set
		{
			mDefaultColor = value;
			mDefaultSet = true;
			ShowColor(value);
		}
	}

	protected void ShowColor(Color c)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = c;
	}
}
