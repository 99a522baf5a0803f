/*
 * Relays EasyJoystick touch and movement events to Lua functions. Init adds this component to the
 * GameMain object, and GetInstance finds and caches it there. Lua then binds callbacks through the
 * Bind methods. While the component is enabled it subscribes to EasyJoystick's static events, and
 * each forwarding handler calls its bound function only when one is set.
 */
using UnityEngine;
using LuaInterface;

public class JoyStickController : MonoBehaviour
{

    private LuaFunction JoystickMoveStart;
    private LuaFunction JoystickMove;
    private LuaFunction JoystickMoveEnd;
    private LuaFunction JoystickTouchUp;
    private LuaFunction JoystickTouchStart;
 
    /// <summary>
    /// Requires a GameMain object, because GameObject.Find returns null when it is absent and
    /// GetComponent then throws. If GameMain lacks the component, null is returned and the lookup
    /// is retried on the next call. A destroyed cached component also compares equal to null under
    /// Unity's equality, which forces a fresh lookup.
    /// </summary>
    public static JoyStickController GetInstance()
    {
        if (instance == null)
        {
            GameObject parentObj = GameObject.Find("GameMain");
            instance = parentObj.GetComponent<JoyStickController>();
           
        }

        return instance;
    }

    /// <summary>
    /// Does nothing when GameMain is absent. Calling it twice adds a second component, and both
    /// would subscribe to the events.
    /// </summary>
    public static void Init()
    {
        GameObject parentObj = GameObject.Find("GameMain");
        if (parentObj != null)
        {
            parentObj.AddComponent(typeof(JoyStickController));
        }
    }

    /// <summary>
    /// The events are static, so each enabled component adds its own handlers. They must be removed
    /// in OnDisable, or the static events keep calling a disabled or destroyed component.
    /// </summary>
    private void OnEnable()
    {
        //--------------------------------------
        // Subscribe joystick events 
        //--------------------------------------		
        EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
        EasyJoystick.On_JoystickMoveStart += On_JoystickMoveStart;
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchUp += On_JoystickTouchUp;
        EasyJoystick.On_JoystickTap += On_JoystickTap;
        EasyJoystick.On_JoystickDoubleTap += On_JoystickDoubleTap;
    }

    private void OnDisable()
    {
        //--------------------------------------
        // Unsubscribe joystick events 
        //--------------------------------------		
        EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
        EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
        EasyJoystick.On_JoystickTap -= On_JoystickTap;
        EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
    }

    /// <summary>
    /// Repeats the unsubscription. Removing a handler that is not subscribed is a no-op for C#
    /// events, so running this after OnDisable does nothing extra.
    /// </summary>
    private void OnDestroy()
    {
        //--------------------------------------
        // Unsubscribe joystick events 
        //--------------------------------------		
        EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
        EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
        EasyJoystick.On_JoystickTap -= On_JoystickTap;
        EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
    }



    //////////////////////////////////////////////////////////
    // OnDoubleTap() 
    //////////////////////////////////////////////////////////	
    void On_JoystickDoubleTap(MovingJoystick move)
    {
    }

    //////////////////////////////////////////////////////////
    // OnTap() 
    //////////////////////////////////////////////////////////	
    void On_JoystickTap(MovingJoystick move)
    {
    }

    //////////////////////////////////////////////////////////
    // OnTouchUp() 
    //////////////////////////////////////////////////////////	
    void On_JoystickTouchUp(MovingJoystick move)
    {
        // Touch-up, move-end and touch-start pass no arguments to Lua. Only the move handler sends
        // data.
        if (JoystickTouchUp != null)
        {
            JoystickTouchUp.Call();
        }
    }

    //////////////////////////////////////////////////////////
    // OnMoveEnd() 
    //////////////////////////////////////////////////////////	
    void On_JoystickMoveEnd(MovingJoystick move)
    {
        if (JoystickMoveEnd != null)
        {
            JoystickMoveEnd.Call();
        }
    }

    //////////////////////////////////////////////////////////
    // OnMove() 
    //////////////////////////////////////////////////////////	
    void On_JoystickMove(MovingJoystick move)
    {
        if (JoystickMove != null)
        {
            // Sends only the direction. The axis is normalized, so (3, 4) arrives as (0.6, 0.8),
            // and a zero axis arrives as (0, 0).
            JoystickMove.Call(move.joystickAxis.normalized.x, move.joystickAxis.normalized.y);
        }
    }

    //////////////////////////////////////////////////////////
    // OnMoveStart() 
    //////////////////////////////////////////////////////////	
    void On_JoystickMoveStart(MovingJoystick move)
    {

    }

    //////////////////////////////////////////////////////////
    // OnTouchStart() 
    //////////////////////////////////////////////////////////	
    void On_JoystickTouchStart(MovingJoystick move)
    {
        if (JoystickTouchStart != null)
        {
            JoystickTouchStart.Call();
        }
    }
    //////////////////////////////////////////////////////////
    // public function 
    //////////////////////////////////////////////////////////
    public void BindMoveStartEvent(LuaFunction moveStart)
    {
        JoystickMoveStart = moveStart;
    }
    public void BindMoveEvent(LuaFunction move)
    {
        // Each Bind replaces the previous function. Binding null stops the event from reaching
        // Lua, because the handlers check for null.
        JoystickMove = move;
    }

    public void BindMoveEndEvent(LuaFunction moveEnd)
    {
        JoystickMoveEnd = moveEnd;
    }

    public void BindMoveTouchUp(LuaFunction touchUp)
    {
        JoystickTouchUp = touchUp;
    }

    public void BindMoveTouchStart(LuaFunction touchStart)
    {
        JoystickTouchStart = touchStart;
    }
    //////////////////////////////////////////////////////////
    // data
    //////////////////////////////////////////////////////////
    private static JoyStickController instance = null;
}
