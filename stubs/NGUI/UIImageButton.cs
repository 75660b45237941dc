// Replaces NGUI's UIImageButton (the NGUI plug-in is not in this build): a button (its look per state is
// not drawn here) that runs its onClick delegates when OnClick reaches its object.
using System.Collections.Generic;
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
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
		}
	}

	protected void OnClick()
	{
		if (!isEnabled) return;
		EventDelegate.Execute(onClick);
	}
}
