/*
 * Event type codes, with zero marking the invalid type.
 */
namespace Events
{
    public enum NewEventTypes
    {
        EVENT_TYPE_INVALID = 0,
        EVENT_TYPE_IMPACT = 1,
        EVENT_TYPE_DAMAGE = 2,
    }
}
