// Stand-in for EasyTouch's EasyJoystick and MovingJoystick (global namespace), written from the game's calls:
// the joystick's settings, position and textures, kept as set. Nothing is drawn; a touch that begins in its
// zone moves the knob: the receiver gets On_JoystickMove each frame it is held, On_JoystickMoveEnd when it ends.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
    public enum InteractionType
    {
        EventNotification,
    }

    public enum Broadcast
    {
        SendMessage,
    }

    public bool enable = true;
    // Screen position of the joystick's centre, and the radius of the zone that takes touches.
    public Vector2 joystickPosition;
    public float zoneRadius;
    public float zoneRadiusEx;
    public float TouchSize;
    public bool RestrictArea;
    public bool showDeadZone;
    public InteractionType interaction;
    public bool useBroadcast;
    public Broadcast messageMode;
    // Receives On_JoystickMove and On_JoystickMoveEnd through SendMessage.
    public GameObject ReceiverObjectGame;
    public Texture areaTexture;
    public Texture touchTexture;

    bool m_Held;

    void Update()
    {
        if (!enable || ReceiverObjectGame == null || Input.touchCount == 0)
            return;
        Touch touch = Input.GetTouch(0);
        Vector2 offset = (touch.position - joystickPosition) * (1f / zoneRadius);
        if (touch.phase == TouchPhase.Began)
            m_Held = offset.sqrMagnitude <= 1f;
        if (!m_Held)
            return;
        MovingJoystick move = new MovingJoystick();
        move.joystickAxis = offset;
        m_Held = touch.phase != TouchPhase.Ended;
        ReceiverObjectGame.SendMessage(m_Held ? "On_JoystickMove" : "On_JoystickMoveEnd", move, SendMessageOptions.DontRequireReceiver);
    }
}

// What On_JoystickMove and On_JoystickMoveEnd receive.
public class MovingJoystick
{
    // The knob's offset from the centre, each axis from -1 to 1.
    public Vector2 joystickAxis;
}
