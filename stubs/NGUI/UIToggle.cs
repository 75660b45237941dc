// Replaces NGUI's UIToggle (the NGUI plug-in is not in this build): a checkbox or, with a group number,
// one of a set of radio buttons. Changing its value runs onChange while UIToggle.current is itself;
// switching one of a group on switches the others off. Set and OnClick are public, as this game's copy
// had them.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> mList = new List<UIToggle>();

	/// <summary>The toggle whose onChange delegates are running.</summary>
	public static UIToggle current;

	/// <summary>The radio group; 0 for a plain checkbox.</summary>
	public int group = 0;

	/// <summary>The value the toggle starts with.</summary>
	public bool startsActive = false;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = false;
	bool mStarted = false;

	/// <summary>The state (before Start, the starting value); setting it runs Set.</summary>
	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set { Set(value); }
	}

	protected void OnEnable() { if (!mList.Contains(this)) mList.Add(this); }

	protected void OnDisable() { mList.Remove(this); }

	protected void Start()
	{
		if (mStarted) return;
		mStarted = true;
		mIsActive = !startsActive;
		Set(startsActive);
	}

	/// <summary>A click switches a checkbox, and switches a radio button on (never off).</summary>
	public void OnClick()
	{
		if (!enabled) return;
		if (group != 0 && value) return;
		value = !value;
	}

	/// <summary>
	/// Changes the state: switching on switches the rest of the group off; a change runs onChange. Before
	/// Start it only sets the starting value.
	/// </summary>
	public void Set(bool state)
	{
		if (state && group != 0)
		{
			UIToggle[] others = mList.ToArray();
			for (int i = 0; i < others.Length; ++i)
			{
				UIToggle t = others[i];
				if (t != this && t != null && t.group == group) t.Set(false);
			}
		}

		if (!mStarted)
		{
			startsActive = state;
			return;
		}
		if (mIsActive == state) return;

		mIsActive = state;
		UIToggle previous = current;
		current = this;
		try { EventDelegate.Execute(onChange); }
		finally { current = previous; }
	}
}
