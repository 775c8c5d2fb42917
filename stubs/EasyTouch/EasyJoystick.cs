// Stand-in for EasyTouch: EasyJoystick (a virtual joystick; each frame an enabled one reads
// HeadlessHost.GetJoystick(its name) and raises On_JoystickMove while the axis is off centre, On_JoystickMoveEnd once
// when it returns) and MovingJoystick (the event data).
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public delegate void JoystickMoveEndHandler(MovingJoystick move);

    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveEndHandler On_JoystickMoveEnd;

    [SerializeField] string joystickName;   // the name events carry (and the host's joystick); the object's name if unset
    bool m_Moving;

    // A disabled joystick reads as centred.
    public bool enable { get; set; } = true;

    void Update()
    {
        string name = string.IsNullOrEmpty(joystickName) ? gameObject.name : joystickName;
        Vector2 axis = enable ? HeadlessHost.GetJoystick(name) : Vector2.zero;
        bool moving = axis.x != 0f || axis.y != 0f;
        if (moving)
        {
            if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickName = name, joystickAxis = axis });
        }
        else if (m_Moving)
        {
            if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(new MovingJoystick { joystickName = name, joystickAxis = axis });
        }
        m_Moving = moving;
    }
}
