// Replaces NGUI's EventDelegate (the NGUI plug-in is not in this build): a no-argument callback kept in
// the lists of UIButton.onClick, UIToggle.onChange, UIInput.onSubmit, tweens' onFinished and so on.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	public bool oneShot = false;

	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	/// <summary>Runs the callback; false when there is none.</summary>
	public bool Execute()
	{
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	/// <summary>Runs every delegate of the list in order; one-shot delegates are removed before they run.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A copy, so that callbacks may add to or remove from the list while it runs.
		EventDelegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; ++i)
		{
			EventDelegate del = copy[i];
			if (del == null) continue;
			if (del.oneShot) list.Remove(del);
			del.Execute();
		}
	}

	/// <summary>Replaces the list's contents with the one callback.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		list.Clear();
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	/// <summary>Appends the callback unless the same one is already there, and returns its entry.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		for (int i = 0; i < list.Count; ++i)
		{
			EventDelegate del = list[i];
			if (del != null && Equals(del.mCallback, callback))
			{
				del.oneShot = oneShot;
				return del;
			}
		}
		EventDelegate ed = new EventDelegate(callback);
		ed.oneShot = oneShot;
		list.Add(ed);
		return ed;
	}

	/// <summary>Removes the entry for the callback; false when it was not in the list.</summary>
	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; ++i)
		{
			EventDelegate del = list[i];
			if (del != null && Equals(del.mCallback, callback))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}
}
