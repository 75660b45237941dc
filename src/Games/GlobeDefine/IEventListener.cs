/*
 * Declares a single event-handling method that returns a bool for the event it receives.
 */
namespace Games.GlobeDefine
{
	public interface IEventListener
	{
		bool HandleEvent(IEvent e);
	}
}
