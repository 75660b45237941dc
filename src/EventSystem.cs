/*
 * Keeps a list of listeners and calls HandleEvent on every non-null one, in the order they were
 * added, for each pushed event. AddListener ignores null and duplicate handlers.
 */
using System.Collections.Generic;
using SHJXCORE;
using Games.GlobeDefine;

public class EventSystem : Singleton<EventSystem>
{
	List<IEventListener> mListenerList = new List<IEventListener>();

	public void AddListener(IEventListener handler)
	{
		if(handler == null || mListenerList.Contains(handler))
			return;
		
		mListenerList.Add(handler);
	}

	public void RemoveListener(IEventListener handler)
	{
		mListenerList.Remove(handler);
	}

	public void PushEvent(IEvent evt)
	{
		for (int i = 0; i < mListenerList.Count; ++i)
		{
			if (mListenerList[i] != null)
				mListenerList[i].HandleEvent(evt);
		}
	}
}
