/// <summary>
/// Receiver of the scene-actor events (SAEvent) that the UI and the hero's movement send to a
/// client-only character such as a patrol walker (SAPatrol).
/// </summary>
public interface ISAEvent
{
    bool SendEvent(SAEvent e, params object[] args);
}
