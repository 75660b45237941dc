/// <summary>
/// Base event that holds its type tag and an mUnused flag, which Reset sets to true.
/// </summary>
public class IEvent
{
	public IEventType mType;
	public bool mUnused;
	
	public IEvent(IEventType tp)
	{
		mType = tp;
		mUnused = true;
	}
	
	public virtual void Reset()
	{
		mUnused = true;
	}
}
