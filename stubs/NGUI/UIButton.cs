// Replaces NGUI's UIButton (the NGUI plug-in is not in this build): a button that runs its onClick
// delegates when OnClick reaches its object, while UIButton.current is itself.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	/// <summary>The button whose onClick delegates are running.</summary>
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	bool mIsEnabled = true;

	/// <summary>A disabled button takes no clicks; its collider is switched with it.</summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = collider;
			return col != null ? col.enabled : mIsEnabled;
		}
		set
		{
			mIsEnabled = value;
			Collider col = collider;
			if (col != null) col.enabled = value;
			ShowColor(value ? defaultColor : disabledColor);
		}
	}

	protected void OnClick()
	{
		if (!isEnabled) return;
		UIButton previous = current;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = previous; }
	}
}
