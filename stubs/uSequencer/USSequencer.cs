// Stand-in for uSequencer's USSequencer (WellFired), written from the game's calls: Play() runs the sequence
// for its Duration, firing the USEventBase events under it at their FireTime, then calls PlaybackFinished;
// Stop() ends it and calls PlaybackStopped. The callbacks are plain fields, assigned with "=".
using System.Collections.Generic;
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        public delegate void PlaybackDelegate(USSequencer sequencer);

        public PlaybackDelegate PlaybackStarted;
        public PlaybackDelegate PlaybackPaused;
        public PlaybackDelegate PlaybackStopped;
        public PlaybackDelegate PlaybackFinished;

        // Length of the sequence in seconds.
        public float Duration;

        bool playing;
        float runningTime;
        List<USEventBase> pending = new List<USEventBase>();
        List<USEventBase> fired = new List<USEventBase>();

        public void Play()
        {
            if (playing)
                return;
            playing = true;
            runningTime = 0f;
            pending = new List<USEventBase>(GetComponentsInChildren<USEventBase>());
            fired.Clear();
            if (PlaybackStarted != null)
                PlaybackStarted(this);
        }

        public void Stop()
        {
            if (!playing)
                return;
            playing = false;
            if (PlaybackStopped != null)
                PlaybackStopped(this);
        }

        void Update()
        {
            if (!playing)
                return;
            runningTime += Time.deltaTime;
            for (int i = 0; i < pending.Count; i++)
            {
                if (pending[i].FireTime <= runningTime)
                {
                    pending[i].FireEvent();
                    fired.Add(pending[i]);
                    pending.RemoveAt(i--);
                }
            }
            foreach (USEventBase e in fired)
                e.ProcessEvent(runningTime - e.FireTime);

            if (runningTime < Duration)
                return;
            playing = false;
            if (PlaybackFinished != null)
                PlaybackFinished(this);
        }
    }
}
