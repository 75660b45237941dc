/*
 * Sequencer event that, when fired, packs its affected object, event kind and int, float and
 * string parameters into a TrackEventStruct and hands it to the sequence manager's OnTrackEvent.
 */
using UnityEngine;

namespace WellFired
{
  [USequencerFriendlyName("TrackEvent")]
  [USequencerEventHideDuration]
  [USequencerEvent("Custom/TrackEvent")]
  public class USTrackEvent : USEventBase
  {
    public ValvaLor.TrackEvent       trackEvent = ValvaLor.TrackEvent.None;


    public int[]      intParam;
    public float[]    floatParam;
    public string[]   stringParam;


    public override void FireEvent()
    {
        // A new structure is built on every firing, so nothing carries over from one firing to the
        // next.
        ValvaLor.TrackEventStruct EventStructure = new ValvaLor.TrackEventStruct();

        EventStructure.affectedObject = AffectedObject;
        EventStructure.trackEvent     = trackEvent;

        EventStructure.intParam       = intParam;
        EventStructure.floatParam     = floatParam;
        EventStructure.stringParam    = stringParam;
        ValvaLor.SequenceManager.Instance.OnTrackEvent(ref EventStructure);
    }


    public override void ProcessEvent(float deltaTime)
    {
    }
  }
}
