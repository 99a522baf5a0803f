// Replacement for the EasyTouch plug-in: EasyTouch (gesture events), Gesture, EasyJoystick and MovingJoystick (called members only).
using UnityEngine;

/// <summary>What a gesture event hands to its handlers.</summary>
public class Gesture
{
    public int fingerIndex;
    public int touchCount;
    public Vector2 startPosition;
    public Vector2 position;
    public Vector2 deltaPosition;
    public float actionTime;
    public float deltaTime;
    public float swipeLength;
    public Vector2 swipeVector;
    public float deltaPinch;
    public float twistAngle;
    public GameObject pickObject;
}

/// <summary>Gesture events; a handler gets the Gesture of the event.</summary>
public class EasyTouch : MonoBehaviour
{
    public delegate void TouchCancelHandler(Gesture gesture);
    public delegate void Cancel2FingersHandler(Gesture gesture);
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchDownHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void SimpleTapHandler(Gesture gesture);
    public delegate void DoubleTapHandler(Gesture gesture);
    public delegate void LongTapStartHandler(Gesture gesture);
    public delegate void LongTapHandler(Gesture gesture);
    public delegate void LongTapEndHandler(Gesture gesture);
    public delegate void DragStartHandler(Gesture gesture);
    public delegate void DragHandler(Gesture gesture);
    public delegate void DragEndHandler(Gesture gesture);
    public delegate void SwipeStartHandler(Gesture gesture);
    public delegate void SwipeHandler(Gesture gesture);
    public delegate void SwipeEndHandler(Gesture gesture);
    public delegate void TouchStart2FingersHandler(Gesture gesture);
    public delegate void TouchDown2FingersHandler(Gesture gesture);
    public delegate void TouchUp2FingersHandler(Gesture gesture);
    public delegate void SimpleTap2FingersHandler(Gesture gesture);
    public delegate void DoubleTap2FingersHandler(Gesture gesture);
    public delegate void LongTapStart2FingersHandler(Gesture gesture);
    public delegate void LongTap2FingersHandler(Gesture gesture);
    public delegate void LongTapEnd2FingersHandler(Gesture gesture);
    public delegate void TwistHandler(Gesture gesture);
    public delegate void TwistEndHandler(Gesture gesture);
    public delegate void PinchInHandler(Gesture gesture);
    public delegate void PinchOutHandler(Gesture gesture);
    public delegate void PinchEndHandler(Gesture gesture);
    public delegate void DragStart2FingersHandler(Gesture gesture);
    public delegate void Drag2FingersHandler(Gesture gesture);
    public delegate void DragEnd2FingersHandler(Gesture gesture);
    public delegate void SwipeStart2FingersHandler(Gesture gesture);
    public delegate void Swipe2FingersHandler(Gesture gesture);
    public delegate void SwipeEnd2FingersHandler(Gesture gesture);

    /// <summary>
    /// Most of these events are never raised by this stub. Its Update raises only On_TouchStart,
    /// On_TouchDown, On_Drag, On_TouchUp and On_SimpleTap, whereas EasyTouch also detects and
    /// raises cancels, double taps, long taps, swipes and the two-finger gestures such as pinch and
    /// twist.
    /// </summary>
    public static event TouchCancelHandler On_Cancel;
    public static event Cancel2FingersHandler On_Cancel2Fingers;
    public static event TouchStartHandler On_TouchStart;
    public static event TouchDownHandler On_TouchDown;
    public static event TouchUpHandler On_TouchUp;
    public static event SimpleTapHandler On_SimpleTap;
    public static event DoubleTapHandler On_DoubleTap;
    public static event LongTapStartHandler On_LongTapStart;
    public static event LongTapHandler On_LongTap;
    public static event LongTapEndHandler On_LongTapEnd;
    public static event DragStartHandler On_DragStart;
    public static event DragHandler On_Drag;
    public static event DragEndHandler On_DragEnd;
    public static event SwipeStartHandler On_SwipeStart;
    public static event SwipeHandler On_Swipe;
    public static event SwipeEndHandler On_SwipeEnd;
    public static event TouchStart2FingersHandler On_TouchStart2Fingers;
    public static event TouchDown2FingersHandler On_TouchDown2Fingers;
    public static event TouchUp2FingersHandler On_TouchUp2Fingers;
    public static event SimpleTap2FingersHandler On_SimpleTap2Fingers;
    public static event DoubleTap2FingersHandler On_DoubleTap2Fingers;
    public static event LongTapStart2FingersHandler On_LongTapStart2Fingers;
    public static event LongTap2FingersHandler On_LongTap2Fingers;
    public static event LongTapEnd2FingersHandler On_LongTapEnd2Fingers;
    public static event TwistHandler On_Twist;
    public static event TwistEndHandler On_TwistEnd;
    public static event PinchInHandler On_PinchIn;
    public static event PinchOutHandler On_PinchOut;
    public static event PinchEndHandler On_PinchEnd;
    public static event DragStart2FingersHandler On_DragStart2Fingers;
    public static event Drag2FingersHandler On_Drag2Fingers;
    public static event DragEnd2FingersHandler On_DragEnd2Fingers;
    public static event SwipeStart2FingersHandler On_SwipeStart2Fingers;
    public static event Swipe2FingersHandler On_Swipe2Fingers;
    public static event SwipeEnd2FingersHandler On_SwipeEnd2Fingers;

    public bool enable = true;

    Gesture current;
    Vector2 lastPosition;

    // One-finger start, drag, up and tap from the mouse / first touch.
    void Update()
    {
        if (!enable) return;
        // Reads only the left mouse button, unlike EasyTouch, which also tracks Input touches and
        // several fingers at once; here fingerIndex and touchCount are always 0 and 1.
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 p = Input.mousePosition;
            // pickObject is never filled here, whereas EasyTouch can fill it with the object under
            // the touch by raycast.
            current = new Gesture { fingerIndex = 0, touchCount = 1, startPosition = p, position = p, actionTime = 0f };
            lastPosition = p;
            if (On_TouchStart != null) On_TouchStart(current);
        }
        else if (current != null && Input.GetMouseButton(0))
        {
            Vector2 p = Input.mousePosition;
            current.deltaPosition = p - lastPosition;
            current.position = p;
            current.deltaTime = Time.deltaTime;
            current.actionTime += Time.deltaTime;
            lastPosition = p;
            if (On_TouchDown != null) On_TouchDown(current);
            if (current.deltaPosition != Vector2.zero && On_Drag != null) On_Drag(current);
        }
        else if (current != null && Input.GetMouseButtonUp(0))
        {
            current.position = Input.mousePosition;
            current.swipeVector = current.position - current.startPosition;
            current.swipeLength = current.swipeVector.magnitude;
            if (On_TouchUp != null) On_TouchUp(current);
            if (current.swipeLength < 10f && On_SimpleTap != null) On_SimpleTap(current);
            current = null;
        }
    }
}

/// <summary>What a joystick event hands to its handlers.</summary>
public class MovingJoystick
{
    public string joystickName;
    public EasyJoystick joystick;
    public Vector2 joystickAxis;
    public Vector2 joystickValue;
}

/// <summary>On-screen joystick: follows the touch inside its zone and raises the joystick events.</summary>
public class EasyJoystick : MonoBehaviour
{
    public enum DynamicArea { FullScreen, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum JoystickAnchor { None, UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum InteractionType { Direct, Include, EventNotification, DirectAndEvent }
    public enum Broadcast { SendMessage, SendMessageUpwards, BroadcastMessage }
    public enum PropertiesInfluenced { Rotate, RotateLocal, Translate, TranslateLocal, Scale }
    public enum AxisInfluenced { X, Y, Z, XYZ }

    public delegate Texture JoystickLoadTexture(string path);
    public delegate void JoystickMoveStartHandler(MovingJoystick move);
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public delegate void JoystickMoveEndHandler(MovingJoystick move);
    public delegate void JoystickTouchStartHandler(MovingJoystick move);
    public delegate void JoystickTapHandler(MovingJoystick move);
    public delegate void JoystickDoubleTapHandler(MovingJoystick move);
    public delegate void JoystickTouchUpHandler(MovingJoystick move);

    public static event JoystickMoveStartHandler On_JoystickMoveStart;
    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveEndHandler On_JoystickMoveEnd;
    public static event JoystickTouchStartHandler On_JoystickTouchStart;
    public static event JoystickTapHandler On_JoystickTap;
    /// <summary>
    /// This stub never raises On_JoystickDoubleTap.
    /// </summary>
    public static event JoystickDoubleTapHandler On_JoystickDoubleTap;
    public static event JoystickTouchUpHandler On_JoystickTouchUp;

    /// <summary>Loads the textures named by SetTexturePath (set by the game).</summary>
    public static JoystickLoadTexture joystickLoadTexture;

    /// <summary>
    /// Many settings below are stored but never read by this stub, including area, smoothing,
    /// inertia, the clamps, broadcast, Interaction and the axis transforms. So the stub never moves
    /// a transform or sends messages itself as EasyJoystick can; it only raises the static events.
    /// </summary>
    public bool enable = true;
    public bool isActivated = true;
    public bool showDebugRadius;
    public bool useFixedUpdate;
    public bool isUseGuiLayout = true;
    public DynamicArea area = DynamicArea.FullScreen;
    public float deadZone = 20f;
    public bool resetFingerExit;
    public bool useBroadcast;
    public Broadcast messageMode;
    public GameObject receiverGameObject;
    public Vector2 speed;
    public bool enableXaxis = true;
    public CharacterController xAxisCharacterController;
    public float xAxisGravity;
    public AxisInfluenced xAI;
    public bool inverseXAxis;
    public bool enableXClamp;
    public float clampXMax;
    public float clampXMin;
    public bool enableXAutoStab;
    public bool enableYaxis = true;
    public CharacterController yAxisCharacterController;
    public float yAxisGravity;
    public AxisInfluenced yAI;
    public bool inverseYAxis;
    public bool enableYClamp;
    public float clampYMax;
    public float clampYMin;
    public bool enableYAutoStab;
    public bool enableSmoothing;
    public Vector2 smoothing;
    public bool enableInertia;
    public Vector2 inertia;
    public int guiDepth;
    public bool showZone = true;
    public bool showTouch = true;
    public bool showDeadZone;
    public Texture areaTexture;
    public Color areaColor = Color.white;
    public Color scilentColor = Color.white;
    public Color noActiveColor = Color.white;
    public Texture touchTexture;
    public Color touchColor = Color.white;
    public Texture deadTexture;
    public bool showProperties;
    public bool showInteraction;
    public bool showAppearance;
    public bool showPosition;
    public bool isShow = true;
    public bool isOperate;

    Vector2 joystickAxis;
    Vector2 joystickTouch;
    Vector2 joystickValue;
    public Vector2 JoystickAxis { get { return joystickAxis; } }
    public Vector2 JoystickValue { get { return joystickValue; } }
    public Vector2 JoystickTouch
    {
        get { return joystickTouch; }
        set { joystickTouch = value; }
    }
    public bool DynamicJoystick { get; set; }
    public JoystickAnchor JoyAnchor { get; set; } = JoystickAnchor.LowerLeft;
    public Vector2 JoystickPositionOffset { get; set; } = new Vector2(135f, 135f);
    public float ZoneRadius { get; set; } = 100f;
    public float TouchSize { get; set; } = 30f;
    public bool RestrictArea { get; set; }
    public InteractionType Interaction { get; set; } = InteractionType.EventNotification;
    public Transform XAxisTransform { get; set; }
    public PropertiesInfluenced XTI { get; set; }
    public float ThresholdX { get; set; } = 0.01f;
    public float StabSpeedX { get; set; } = 20f;
    public Transform YAxisTransform { get; set; }
    public PropertiesInfluenced YTI { get; set; }
    public float ThresholdY { get; set; } = 0.01f;
    public float StabSpeedY { get; set; } = 20f;
    public Vector2 Smoothing { get { return smoothing; } set { smoothing = value; } }
    public Vector2 Inertia { get { return inertia; } set { inertia = value; } }

    /// <summary>
    /// The stub draws nothing itself. It only moves touchSprite when one was given through
    /// SetJoyStickSprite, whereas EasyJoystick draws its zone and touch textures on screen.
    /// </summary>
    UIExFrameASprite areaSprite;
    UIExFrameASprite touchSprite;
    string areaTexturePath;
    string touchTexturePath;
    Rect areaTextureRect;
    Rect touchTextureRect;
    bool touching;
    bool moving;

    public void SetJoyStickSprite(UIExFrameASprite area, UIExFrameASprite touch)
    {
        areaSprite = area;
        touchSprite = touch;
    }

    public void SetTexturePath(string areaPath, string touchPath)
    {
        areaTexturePath = areaPath;
        touchTexturePath = touchPath;
        if (joystickLoadTexture != null)
        {
            areaTexture = joystickLoadTexture(areaPath);
            touchTexture = joystickLoadTexture(touchPath);
        }
    }

    public void SetAreaTextureRect(float x, float y, float width, float height)
    {
        areaTextureRect = new Rect(x, y, width, height);
    }

    public void SetTouchTextureRect(float x, float y, float width, float height)
    {
        touchTextureRect = new Rect(x, y, width, height);
    }

    // Joystick centre in screen pixels, from the anchor and the offset.
    Vector2 Center()
    {
        Vector2 o = JoystickPositionOffset;
        switch (JoyAnchor)
        {
            // Only UpperLeft, UpperRight, LowerRight and MiddleCenter are placed here. Every other
            // anchor falls to the default, which uses the offset as a position from the lower-left
            // corner, whereas EasyJoystick places each anchor at its own screen position.
            case JoystickAnchor.UpperLeft: return new Vector2(o.x, Screen.height - o.y);
            case JoystickAnchor.UpperRight: return new Vector2(Screen.width - o.x, Screen.height - o.y);
            case JoystickAnchor.LowerRight: return new Vector2(Screen.width - o.x, o.y);
            case JoystickAnchor.MiddleCenter: return new Vector2(Screen.width * 0.5f + o.x, Screen.height * 0.5f + o.y);
            default: return o;
        }
    }

    void Update()
    {
        if (!useFixedUpdate) Step();
    }

    void FixedUpdate()
    {
        if (useFixedUpdate) Step();
    }

    // Reads the mouse / first touch, moves the stick and raises the events.
    void Step()
    {
        if (!enable || !isActivated) return;
        Vector2 center = Center();
        if (!touching && Input.GetMouseButtonDown(0))
        {
            Vector2 p = Input.mousePosition;
            if ((p - center).magnitude > ZoneRadius) return;
            touching = true;
            isOperate = true;
            if (On_JoystickTouchStart != null) On_JoystickTouchStart(Moving());
        }
        if (!touching) return;
        if (Input.GetMouseButton(0))
        {
            Vector2 d = (Vector2)Input.mousePosition - center;
            if (d.magnitude > ZoneRadius) d = d.normalized * ZoneRadius;
            joystickTouch = d;
            bool outside = d.magnitude > deadZone;
            joystickAxis = outside ? new Vector2(enableXaxis ? d.x / ZoneRadius : 0f, enableYaxis ? d.y / ZoneRadius : 0f) : Vector2.zero;
            if (inverseXAxis) joystickAxis.x = -joystickAxis.x;
            if (inverseYAxis) joystickAxis.y = -joystickAxis.y;
            joystickValue = new Vector2(joystickAxis.x * speed.x, joystickAxis.y * speed.y);
            if (touchSprite != null) touchSprite.transform.localPosition = new Vector3(d.x, d.y, 0f);
            if (outside)
            {
                if (!moving)
                {
                    moving = true;
                    if (On_JoystickMoveStart != null) On_JoystickMoveStart(Moving());
                }
                if (On_JoystickMove != null) On_JoystickMove(Moving());
            }
            else if (moving)
            {
                moving = false;
                if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(Moving());
            }
        }
        else
        {
            touching = false;
            isOperate = false;
            joystickTouch = Vector2.zero;
            joystickAxis = Vector2.zero;
            joystickValue = Vector2.zero;
            if (touchSprite != null) touchSprite.transform.localPosition = Vector3.zero;
            if (moving)
            {
                moving = false;
                if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(Moving());
            }
            else if (On_JoystickTap != null)
            {
                On_JoystickTap(Moving());
            }
            if (On_JoystickTouchUp != null) On_JoystickTouchUp(Moving());
        }
    }

    MovingJoystick Moving()
    {
        return new MovingJoystick { joystickName = name, joystick = this, joystickAxis = joystickAxis, joystickValue = joystickValue };
    }
}
