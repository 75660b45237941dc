/*
 * Concrete event classes. Each passes its own IEventType to the IEvent constructor and adds the
 * payload fields that EventFactory fills. Every constructor calls Reset. Every Reset override
 * calls base.Reset first, which sets mUnused, and then sets its own fields back to zero or null.
 * As a result, an instance that EventFactory takes from its pool starts with no values from an
 * earlier use.
 */
using static GuideSystem;

/// <summary>
/// Payload is copyId, written by EventFactory.CreateEventCopyWin.
/// </summary>
public class EventCopyWin : IEvent
{
	public int copyId;
	public EventCopyWin() : base(IEventType.CopyWin)
	{
		Reset();
	}

	public override void Reset()
	{
		base.Reset();
		copyId = 0;
	}
}

/// <summary>
/// functionId holds the integer value of a FunctionType, as cast in
/// EventFactory.CreateEventOpenNewFunction.
/// </summary>
public class EventOpenNewFunction : IEvent
{
	public int functionId;
	public EventOpenNewFunction() : base(IEventType.OpenNewFunction)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		functionId = 0;
	}
}

/// <summary>
/// Same shape as EventOpenNewFunction, but the factory takes functionId as a plain int rather than
/// casting a FunctionType.
/// </summary>
public class EventNewFunctionAnimationOver : IEvent
{
	public int functionId;
	public EventNewFunctionAnimationOver() : base(IEventType.NewFunctionAnimationOver)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		functionId = 0;
	}
}

public class EventAcceptMission : IEvent
{
	public int missionId;

	public EventAcceptMission() : base(IEventType.AcceptMission)
	{
		Reset();
	}

	public override void Reset()
	{
		base.Reset();
		missionId = 0;
	}
}

public class EventCompleteMission : IEvent
{
	public int missionId;

	public EventCompleteMission() : base(IEventType.CompleteMission)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		missionId = 0;
	}
}

public class EventEnterMissionTrigger : IEvent
{
	public int triggerId;

	public EventEnterMissionTrigger() : base(IEventType.EnterMissionTrigger)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		triggerId = 0;
	}
}

/// <summary>
/// Carries a GuideSystem.GuideData reference plus a step index.
/// </summary>
public class EventGuideButtonClicked : IEvent
{
	public GuideSystem.GuideData guideData;
	public int guideStepIndex;
	
	public EventGuideButtonClicked() : base(IEventType.GuideButtonClicked)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		// Nulling the reference means a reused instance keeps no link to guide data from an
		// earlier push.
		guideData = null;
		guideStepIndex = 0;
	}
}

/// <summary>
/// Same fields and reset rules as EventGuideButtonClicked, under the GuideIgnored type.
/// </summary>
public class EventGuideIgnored : IEvent
{
	public GuideSystem.GuideData guideData;
	public int guideStepIndex;
	
	public EventGuideIgnored() : base(IEventType.GuideIgnored)
	{
		Reset();
	}
	
	public override void Reset()
	{
		base.Reset();
		guideData = null;
		guideStepIndex = 0;
	}
}

public class EventGetItem : IEvent
{
	public int itemId;

	public EventGetItem() : base(IEventType.GetItem)
	{
		Reset();
	}

	public override void Reset()
	{
		base.Reset();
		itemId = 0;
	}
}

public class EventGetSkill : IEvent
{
	public int skillIndex;

	public EventGetSkill() : base(IEventType.GetSkill)
	{
		Reset();
	}

	public override void Reset()
	{
		base.Reset();
		skillIndex = 0;
	}
}

public class EventMovieFinished : IEvent
{
    public int movieId;

    public EventMovieFinished()
        : base(IEventType.MovieFinished)
    {
        Reset();
    }

    public override void Reset()
    {
        base.Reset();
        movieId = 0;
    }
}

/// <summary>
/// Has no payload fields, so its Reset only restores the base mUnused flag.
/// </summary>
public class EventNewPlayerReward : IEvent
{
public EventNewPlayerReward()
        : base(IEventType.NewPlayerReward)
    {
        Reset();
    }

    public override void Reset()
    {
        base.Reset();
    }

}
