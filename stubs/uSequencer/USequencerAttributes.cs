// Stand-ins for uSequencer's event attributes (WellFired): the name and menu path of an event type, and
// whether its duration is hidden, for the sequencer's editor.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerFriendlyNameAttribute : Attribute
    {
        public readonly string friendlyName;

        public USequencerFriendlyNameAttribute(string friendlyName)
        {
            this.friendlyName = friendlyName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventHideDurationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventAttribute : Attribute
    {
        public readonly string eventPath;

        public USequencerEventAttribute(string eventPath)
        {
            this.eventPath = eventPath;
        }
    }
}
