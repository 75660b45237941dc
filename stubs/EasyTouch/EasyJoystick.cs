// Stand-in for EasyTouch's EasyJoystick and MovingJoystick (global namespace), written from the game's calls:
// the joystick's settings, position and textures, kept as set. Nothing is drawn and no touch is read, so the
// joystick sends no On_JoystickMove / On_JoystickMoveEnd of its own.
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
}

// What On_JoystickMove and On_JoystickMoveEnd receive.
public class MovingJoystick
{
    // The knob's offset from the centre, each axis from -1 to 1.
    public Vector2 joystickAxis;
}
