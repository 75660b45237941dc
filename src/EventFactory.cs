/*
 * Hands out event objects from per-type pools kept in a dictionary keyed by IEventType. Each
 * public CreateEvent… method asks GetEvent for an instance of its type, casts it to the concrete
 * class and writes its payload fields. GetEvent creates the pool list the first time a type is
 * requested. It then returns the first entry flagged mUnused, or builds a new one through
 * CreateEvent and appends it to the list. RecycleEvent resets an event, which sets its mUnused
 * flag again.
 */
using System.Collections.Generic;
using SHJXCORE;
using static GuideSystem;
public class EventFactory : Singleton<EventFactory>
{
	/// <summary>
	/// One list per event type. A list is created lazily by GetEvent, so types that are never
	/// requested have no entry.
	/// </summary>
	Dictionary<IEventType, List<IEvent>> mEventPool = new Dictionary<IEventType,List<IEvent>>();
	private IEvent GetEvent(IEventType type)
	{
		IEvent ret = null;
		List<IEvent> list = null;
		// A missing key leaves list null, which the next check treats as a first request for this
		// type.
		if (mEventPool.ContainsKey(type))
		{
			list = mEventPool[type];
		}
		if (list == null)
		{
			list = new List<IEvent>();
			mEventPool.Add(type, list);
		}
		// Linear scan that stops at the first instance whose mUnused flag is set. If none is
		// found, a fresh instance is built below.
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].mUnused)
			{
				ret = list[i];
				break;
			}
			
		}
		if (ret == null)
		{
			ret = CreateEvent(type);
			list.Add(ret);
		}
		// Resetting here clears payload fields left from an earlier use, so callers only need to
		// write the fields they care about.
		ret.Reset();
		return ret;
	}
	
	/// <summary>
	/// Null is ignored. Otherwise Reset clears the payload and sets mUnused through IEvent.Reset.
	/// </summary>
	public void RecycleEvent(IEvent evt)
	{
		if (evt != null)
		{
			evt.Reset();
		}
	}

	private IEvent CreateEvent(IEventType type)
	{
		IEvent ret = null;
		// Maps each event type to its concrete class. GetTitle, NewActivity and JoinGang leave ret
		// null, and any type without a case reaches default, which logs the numeric value and also
		// returns null.
		switch (type)
		{
		case IEventType.AcceptMission:
			ret = new EventAcceptMission();
			break;
		case IEventType.CompleteMission:
			ret = new EventCompleteMission();
			break;
		case IEventType.EnterMissionTrigger:
			ret = new EventEnterMissionTrigger();
			break;
		case IEventType.GetItem:
			ret = new EventGetItem();
			break;
		case IEventType.GetSkill:
			ret = new EventGetSkill();
			break;
		case IEventType.GetTitle:
			break;
		case IEventType.MovieFinished:
			ret = new EventMovieFinished();
			break;
		case IEventType.CopyWin:
			ret = new EventCopyWin();
			break;
		case IEventType.NewPlayerReward:
			ret = new EventNewPlayerReward();
			break;
		case IEventType.NewActivity:
			break;
		case IEventType.JoinGang:
			break;
		case IEventType.OpenNewFunction:
			ret = new EventOpenNewFunction();
			break;
		case IEventType.NewFunctionAnimationOver:
			ret = new EventNewFunctionAnimationOver();
			break;
		case IEventType.GuideButtonClicked:
			ret = new EventGuideButtonClicked();
			break;
		case IEventType.GuideIgnored:
			ret = new EventGuideIgnored();
			break;
		default:
			LogManager.Log("EventFactory CreateEvent : Known type " + (int)type, LogType.Error);
			break;
		}
		if (ret != null)
			ret.Reset();
		return ret;
	}

	/// <summary>
	/// Each factory method below follows the same pattern. The "as" cast matches because
	/// CreateEvent builds the class that belongs to the requested type; the payload argument is
	/// then copied into the event.
	/// </summary>
	public EventAcceptMission CreateEventAcceptMission(int missionId)
	{
		EventAcceptMission evt = GetEvent(IEventType.AcceptMission) as EventAcceptMission;
		evt.missionId = missionId;
		return evt;
	}

	public EventCompleteMission CreateEventCompleteMission(int missionId)
	{
		EventCompleteMission evt = GetEvent(IEventType.CompleteMission) as EventCompleteMission;
		evt.missionId = missionId;
		return evt;
	}

	public EventGetItem CreateEventEventGetItem(int itemId)
	{
		EventGetItem evt = GetEvent(IEventType.GetItem) as EventGetItem;
		evt.itemId = itemId;
		return evt;
	}

	public EventGetSkill CreateEventEventGetSkill(int skillIndex)
	{
		EventGetSkill evt = GetEvent(IEventType.GetSkill) as EventGetSkill;
		evt.skillIndex = skillIndex;
		return evt;
	}

	public EventEnterMissionTrigger CreateEventEnterMissionTrigger(int triggerId)
	{
		EventEnterMissionTrigger evt = GetEvent(IEventType.EnterMissionTrigger) as EventEnterMissionTrigger;
		evt.triggerId = triggerId;
		return evt;
	}

	public EventMovieFinished CreateEventMovieFinished(int movieId)
	{
		EventMovieFinished evt = GetEvent(IEventType.MovieFinished) as EventMovieFinished;
		evt.movieId = movieId;
		return evt;
	}

	public EventCopyWin CreateEventCopyWin(int copyId)
	{
		EventCopyWin evt = GetEvent(IEventType.CopyWin) as EventCopyWin;
		evt.copyId = copyId;
		return evt;
	}

    /// <summary>
    /// Carries no payload, so the pooled instance is returned as GetEvent reset it.
    /// </summary>
    public EventNewPlayerReward CreateEventNewPlayerReward()
    {
        EventNewPlayerReward evt = GetEvent(IEventType.NewPlayerReward) as EventNewPlayerReward;
        return evt;
    }

	public EventOpenNewFunction CreateEventOpenNewFunction(FunctionType type)
	{
		EventOpenNewFunction evt = GetEvent(IEventType.OpenNewFunction) as EventOpenNewFunction;
		// Stores the enum's integer value, so FunctionType.DailyLottery is stored as 2 and Guaji
		// as 1.
		evt.functionId = (int)type;
		return evt;
	}

	public EventNewFunctionAnimationOver CreateEventNewFunctionAnimationOver(int functionId)
	{
		EventNewFunctionAnimationOver evt = GetEvent(IEventType.NewFunctionAnimationOver) as EventNewFunctionAnimationOver;
		evt.functionId = functionId;
		return evt;
	}

	/// <summary>
	/// Stores the guide data reference and the step index side by side; EventGuideIgnored below is
	/// filled the same way.
	/// </summary>
	public EventGuideButtonClicked CreateEventGuideButtonClicked(GuideSystem.GuideData guideData, int stepIndex)
	{
		EventGuideButtonClicked evt = GetEvent(IEventType.GuideButtonClicked) as EventGuideButtonClicked;
		evt.guideData = guideData;
		evt.guideStepIndex = stepIndex;
		return evt;
	}

	public EventGuideIgnored CreateEventGuideIgnored(GuideSystem.GuideData guideData, int stepIndex)
	{
		EventGuideIgnored evt = GetEvent(IEventType.GuideIgnored) as EventGuideIgnored;
		evt.guideData = guideData;
		evt.guideStepIndex = stepIndex;
		return evt;
	}
}
