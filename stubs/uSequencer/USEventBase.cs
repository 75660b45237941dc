// Stand-in for uSequencer's USEventBase (WellFired): an event of a sequence, fired by USSequencer at its
// FireTime (see USSequencer.cs); the game's USTrackEvent derives from it.
using UnityEngine;

namespace WellFired
{
    public abstract class USEventBase : MonoBehaviour
    {
        // Seconds from the start of the sequence.
        public float FireTime;

        // The object the event acts on.
        public GameObject affectedObject;

        public GameObject AffectedObject
        {
            get { return affectedObject; }
        }

        public abstract void FireEvent();

        // Called every frame after the event fired, with the time since.
        public abstract void ProcessEvent(float runningTime);
    }
}
