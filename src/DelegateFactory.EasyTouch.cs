/*
 * Turns Lua functions into EasyTouch gesture delegates, and lets the Lua bridge test for and push
 * those delegate types. Each of the twenty handler types, all taking a single Gesture, gets three
 * members: a public factory, a private checker and a private pusher. A factory picks one of three
 * outcomes from its arguments. It returns a do-nothing delegate when func is null, a new wrapper's
 * Call when flag is false, or a new wrapper's CallWithSelf built with the self table when flag is
 * true. Checkers defer to TypeChecker.CheckDelegateType and pushers to ToLua.Push, both working on
 * the Lua state handle L.
 */
using System;
using LuaInterface;

public partial class DelegateFactory {
    /// <summary>
    /// func decides whether anything runs at all, and flag decides whether self travels with it.
    /// self is read only in the flag-true branch, so a null self with flag false never reaches a
    /// wrapper.
    /// </summary>
    public EasyTouch.DragHandler EasyTouch_DragHandler(LuaFunction func, LuaTable self, bool flag)
{
	// A null func yields a delegate that accepts the gesture and does nothing, so every branch
	// returns a non-null handler and callers need no null check before subscribing it.
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		// The one-argument constructor keeps func alone. Call on this wrapper becomes the
		// delegate's method on the next line.
		EasyTouch_DragHandler_Event target=new EasyTouch_DragHandler_Event(func);
		EasyTouch.DragHandler result=target.Call;
		// Stores on the wrapper the MethodInfo of the delegate just made, here Call, so the
		// wrapper carries which of its two entry points backs this handler. This must come after
		// creating result, because the MethodInfo is read from it.
		target.method=result.Method;
		return result;
	}
	else
	{
		// With flag true the wrapper gets both func and self and is bound through CallWithSelf.
		// self is passed on as given, with no null test in this method.
		EasyTouch_DragHandler_Event target=new EasyTouch_DragHandler_Event(func,self);
		EasyTouch.DragHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// True when the Lua value at stack index pos of state L is accepted as a DragHandler, as judged by
/// TypeChecker.CheckDelegateType for exactly that type.
/// </summary>
private bool Check_EasyTouch_DragHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.DragHandler),L,pos);
}

/// <summary>
/// Hands the delegate to the generic ToLua.Push overload, which places it on the Lua stack of L.
/// </summary>
private void Push_EasyTouch_DragHandler(IntPtr L, EasyTouch.DragHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// Each non-null call builds a new wrapper. Two calls with the same func therefore give
    /// DragEndHandler delegates that C# does not treat as equal, since delegate equality compares
    /// target and method, so removing a handler needs the same instance that was added.
    /// </summary>
    public EasyTouch.DragEndHandler EasyTouch_DragEndHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		// The do-nothing delegate is not wrapped, so no _Event object is created on this path.
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_DragEndHandler_Event target=new EasyTouch_DragEndHandler_Event(func);
		EasyTouch.DragEndHandler result=target.Call;
		// For example, flag false with a non-null func ends here and returns target.Call.
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_DragEndHandler_Event target=new EasyTouch_DragEndHandler_Event(func,self);
		EasyTouch.DragEndHandler result=target.CallWithSelf;
		// Same pairing as the flag-false branch, but the recorded MethodInfo is CallWithSelf's.
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// Lets overload or argument checks ask whether a Lua value can serve as a DragEndHandler without
/// converting it.
/// </summary>
private bool Check_EasyTouch_DragEndHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.DragEndHandler),L,pos);
}

private void Push_EasyTouch_DragEndHandler(IntPtr L, EasyTouch.DragEndHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// SwipeStartHandler factory. flag is compared with false first, so any true value, with self
    /// null or not, selects CallWithSelf.
    /// </summary>
    public EasyTouch.SwipeStartHandler EasyTouch_SwipeStartHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_SwipeStartHandler_Event target=new EasyTouch_SwipeStartHandler_Event(func);
		EasyTouch.SwipeStartHandler result=target.Call;
		// The recorded method ties this wrapper to Call, so a later reader of method can tell the
		// two binding modes apart.
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_SwipeStartHandler_Event target=new EasyTouch_SwipeStartHandler_Event(func,self);
		EasyTouch.SwipeStartHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// Type test for SwipeStartHandler at position pos. It delegates entirely to TypeChecker and keeps
/// no state of its own.
/// </summary>
private bool Check_EasyTouch_SwipeStartHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.SwipeStartHandler),L,pos);
}

private void Push_EasyTouch_SwipeStartHandler(IntPtr L, EasyTouch.SwipeStartHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// SwipeHandler factory. A new wrapper, and thus a new target object, is allocated on both
    /// non-null branches.
    /// </summary>
    public EasyTouch.SwipeHandler EasyTouch_SwipeHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_SwipeHandler_Event target=new EasyTouch_SwipeHandler_Event(func);
		EasyTouch.SwipeHandler result=target.Call;
		// method is assigned only after binding, because result.Method does not exist before the
		// delegate is created.
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_SwipeHandler_Event target=new EasyTouch_SwipeHandler_Event(func,self);
		EasyTouch.SwipeHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_SwipeHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.SwipeHandler),L,pos);
}

/// <summary>
/// Pushes a SwipeHandler value. A null o is passed through to ToLua.Push unchanged.
/// </summary>
private void Push_EasyTouch_SwipeHandler(IntPtr L, EasyTouch.SwipeHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// SwipeEndHandler factory. The self argument is ignored when func is null or flag is false.
    /// </summary>
    public EasyTouch.SwipeEndHandler EasyTouch_SwipeEndHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_SwipeEndHandler_Event target=new EasyTouch_SwipeEndHandler_Event(func);
		EasyTouch.SwipeEndHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_SwipeEndHandler_Event target=new EasyTouch_SwipeEndHandler_Event(func,self);
		// CallWithSelf is bound on a wrapper that holds both func and self, unlike the Call path
		// above.
		EasyTouch.SwipeEndHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_SwipeEndHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.SwipeEndHandler),L,pos);
}

private void Push_EasyTouch_SwipeEndHandler(IntPtr L, EasyTouch.SwipeEndHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// TouchStart2FingersHandler factory. Like every factory here, it takes a Gesture parameter and
    /// never returns null.
    /// </summary>
    public EasyTouch.TouchStart2FingersHandler EasyTouch_TouchStart2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_TouchStart2FingersHandler_Event target=new EasyTouch_TouchStart2FingersHandler_Event(func);
		EasyTouch.TouchStart2FingersHandler result=target.Call;
		// Records Call's MethodInfo on this wrapper, the same bookkeeping step as in every other
		// factory.
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_TouchStart2FingersHandler_Event target=new EasyTouch_TouchStart2FingersHandler_Event(func,self);
		EasyTouch.TouchStart2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_TouchStart2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchStart2FingersHandler),L,pos);
}

private void Push_EasyTouch_TouchStart2FingersHandler(IntPtr L, EasyTouch.TouchStart2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// TouchDown2FingersHandler factory. Worked case: func non-null and flag true skips the first
    /// two tests and returns target.CallWithSelf.
    /// </summary>
    public EasyTouch.TouchDown2FingersHandler EasyTouch_TouchDown2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_TouchDown2FingersHandler_Event target=new EasyTouch_TouchDown2FingersHandler_Event(func);
		EasyTouch.TouchDown2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_TouchDown2FingersHandler_Event target=new EasyTouch_TouchDown2FingersHandler_Event(func,self);
		EasyTouch.TouchDown2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// Checks a Lua stack slot against TouchDown2FingersHandler specifically. A value accepted for
/// another handler type is judged separately by its own checker.
/// </summary>
private bool Check_EasyTouch_TouchDown2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchDown2FingersHandler),L,pos);
}

private void Push_EasyTouch_TouchDown2FingersHandler(IntPtr L, EasyTouch.TouchDown2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// TouchUp2FingersHandler factory. Which of the three outcomes applies depends only on whether
    /// func is null and on flag.
    /// </summary>
    public EasyTouch.TouchUp2FingersHandler EasyTouch_TouchUp2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_TouchUp2FingersHandler_Event target=new EasyTouch_TouchUp2FingersHandler_Event(func);
		EasyTouch.TouchUp2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_TouchUp2FingersHandler_Event target=new EasyTouch_TouchUp2FingersHandler_Event(func,self);
		EasyTouch.TouchUp2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_TouchUp2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchUp2FingersHandler),L,pos);
}

private void Push_EasyTouch_TouchUp2FingersHandler(IntPtr L, EasyTouch.TouchUp2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// SimpleTap2FingersHandler factory. The null-func delegate ignores param0 and returns at once.
    /// </summary>
    public EasyTouch.SimpleTap2FingersHandler EasyTouch_SimpleTap2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_SimpleTap2FingersHandler_Event target=new EasyTouch_SimpleTap2FingersHandler_Event(func);
		EasyTouch.SimpleTap2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_SimpleTap2FingersHandler_Event target=new EasyTouch_SimpleTap2FingersHandler_Event(func,self);
		EasyTouch.SimpleTap2FingersHandler result=target.CallWithSelf;
		// The wrapper keeps the MethodInfo of CallWithSelf for this delegate.
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_SimpleTap2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.SimpleTap2FingersHandler),L,pos);
}

private void Push_EasyTouch_SimpleTap2FingersHandler(IntPtr L, EasyTouch.SimpleTap2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// DoubleTap2FingersHandler factory. Wrapper construction and binding follow the same order as
    /// in all the others: construct, bind, record method, return.
    /// </summary>
    public EasyTouch.DoubleTap2FingersHandler EasyTouch_DoubleTap2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_DoubleTap2FingersHandler_Event target=new EasyTouch_DoubleTap2FingersHandler_Event(func);
		EasyTouch.DoubleTap2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_DoubleTap2FingersHandler_Event target=new EasyTouch_DoubleTap2FingersHandler_Event(func,self);
		EasyTouch.DoubleTap2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_DoubleTap2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.DoubleTap2FingersHandler),L,pos);
}

private void Push_EasyTouch_DoubleTap2FingersHandler(IntPtr L, EasyTouch.DoubleTap2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// LongTapStart2FingersHandler factory. With flag false, self is not handed to the wrapper,
    /// even when it is non-null.
    /// </summary>
    public EasyTouch.LongTapStart2FingersHandler EasyTouch_LongTapStart2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_LongTapStart2FingersHandler_Event target=new EasyTouch_LongTapStart2FingersHandler_Event(func);
		EasyTouch.LongTapStart2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_LongTapStart2FingersHandler_Event target=new EasyTouch_LongTapStart2FingersHandler_Event(func,self);
		EasyTouch.LongTapStart2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_LongTapStart2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTapStart2FingersHandler),L,pos);
}

private void Push_EasyTouch_LongTapStart2FingersHandler(IntPtr L, EasyTouch.LongTapStart2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// LongTap2FingersHandler factory. A fresh wrapper per call means no wrapper is shared between
    /// two delegates produced here.
    /// </summary>
    public EasyTouch.LongTap2FingersHandler EasyTouch_LongTap2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_LongTap2FingersHandler_Event target=new EasyTouch_LongTap2FingersHandler_Event(func);
		EasyTouch.LongTap2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_LongTap2FingersHandler_Event target=new EasyTouch_LongTap2FingersHandler_Event(func,self);
		EasyTouch.LongTap2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_LongTap2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTap2FingersHandler),L,pos);
}

/// <summary>
/// Pushes a LongTap2FingersHandler onto L through ToLua.Push, the only step it performs.
/// </summary>
private void Push_EasyTouch_LongTap2FingersHandler(IntPtr L, EasyTouch.LongTap2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// LongTapEnd2FingersHandler factory. It is built the same way as the other two-finger long-tap
    /// handlers above.
    /// </summary>
    public EasyTouch.LongTapEnd2FingersHandler EasyTouch_LongTapEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_LongTapEnd2FingersHandler_Event target=new EasyTouch_LongTapEnd2FingersHandler_Event(func);
		EasyTouch.LongTapEnd2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_LongTapEnd2FingersHandler_Event target=new EasyTouch_LongTapEnd2FingersHandler_Event(func,self);
		EasyTouch.LongTapEnd2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_LongTapEnd2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTapEnd2FingersHandler),L,pos);
}

private void Push_EasyTouch_LongTapEnd2FingersHandler(IntPtr L, EasyTouch.LongTapEnd2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// TwistHandler factory. A null func still yields a usable TwistHandler rather than null.
    /// </summary>
    public EasyTouch.TwistHandler EasyTouch_TwistHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_TwistHandler_Event target=new EasyTouch_TwistHandler_Event(func);
		EasyTouch.TwistHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_TwistHandler_Event target=new EasyTouch_TwistHandler_Event(func,self);
		EasyTouch.TwistHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// Accepts or rejects the Lua value at pos as a TwistHandler, using the delegate's exact type.
/// </summary>
private bool Check_EasyTouch_TwistHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.TwistHandler),L,pos);
}

private void Push_EasyTouch_TwistHandler(IntPtr L, EasyTouch.TwistHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// TwistEndHandler factory. Binding and recording the method happen in the same branch, so
    /// target.method is set before the delegate is returned.
    /// </summary>
    public EasyTouch.TwistEndHandler EasyTouch_TwistEndHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_TwistEndHandler_Event target=new EasyTouch_TwistEndHandler_Event(func);
		EasyTouch.TwistEndHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_TwistEndHandler_Event target=new EasyTouch_TwistEndHandler_Event(func,self);
		EasyTouch.TwistEndHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_TwistEndHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.TwistEndHandler),L,pos);
}

private void Push_EasyTouch_TwistEndHandler(IntPtr L, EasyTouch.TwistEndHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// PinchInHandler factory. Example: func null with flag true still returns the do-nothing
    /// delegate, because the null test runs first.
    /// </summary>
    public EasyTouch.PinchInHandler EasyTouch_PinchInHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_PinchInHandler_Event target=new EasyTouch_PinchInHandler_Event(func);
		EasyTouch.PinchInHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_PinchInHandler_Event target=new EasyTouch_PinchInHandler_Event(func,self);
		EasyTouch.PinchInHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_PinchInHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.PinchInHandler),L,pos);
}

private void Push_EasyTouch_PinchInHandler(IntPtr L, EasyTouch.PinchInHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// PinchOutHandler factory. It mirrors PinchInHandler apart from the delegate and wrapper
    /// types.
    /// </summary>
    public EasyTouch.PinchOutHandler EasyTouch_PinchOutHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_PinchOutHandler_Event target=new EasyTouch_PinchOutHandler_Event(func);
		EasyTouch.PinchOutHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_PinchOutHandler_Event target=new EasyTouch_PinchOutHandler_Event(func,self);
		EasyTouch.PinchOutHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_PinchOutHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.PinchOutHandler),L,pos);
}

private void Push_EasyTouch_PinchOutHandler(IntPtr L, EasyTouch.PinchOutHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// PinchEndHandler factory. It completes the pinch trio with the same three outcomes.
    /// </summary>
    public EasyTouch.PinchEndHandler EasyTouch_PinchEndHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_PinchEndHandler_Event target=new EasyTouch_PinchEndHandler_Event(func);
		EasyTouch.PinchEndHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_PinchEndHandler_Event target=new EasyTouch_PinchEndHandler_Event(func,self);
		EasyTouch.PinchEndHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

/// <summary>
/// Type test for PinchEndHandler at stack index pos of state L.
/// </summary>
private bool Check_EasyTouch_PinchEndHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.PinchEndHandler),L,pos);
}

private void Push_EasyTouch_PinchEndHandler(IntPtr L, EasyTouch.PinchEndHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// DragStart2FingersHandler factory. The flag-true branch allocates a wrapper that also holds
    /// the self table.
    /// </summary>
    public EasyTouch.DragStart2FingersHandler EasyTouch_DragStart2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_DragStart2FingersHandler_Event target=new EasyTouch_DragStart2FingersHandler_Event(func);
		EasyTouch.DragStart2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_DragStart2FingersHandler_Event target=new EasyTouch_DragStart2FingersHandler_Event(func,self);
		EasyTouch.DragStart2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_DragStart2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.DragStart2FingersHandler),L,pos);
}

private void Push_EasyTouch_DragStart2FingersHandler(IntPtr L, EasyTouch.DragStart2FingersHandler o)
{
	ToLua.Push(L,o);
}
    /// <summary>
    /// Drag2FingersHandler factory, the last of the twenty. It works like the DragHandler factory
    /// above, with only the types changed.
    /// </summary>
    public EasyTouch.Drag2FingersHandler EasyTouch_Drag2FingersHandler(LuaFunction func, LuaTable self, bool flag)
{
	if(func==null)
	{
		return delegate(Gesture param0) { return; };
	}
	else if(flag==false)
	{
		EasyTouch_Drag2FingersHandler_Event target=new EasyTouch_Drag2FingersHandler_Event(func);
		EasyTouch.Drag2FingersHandler result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EasyTouch_Drag2FingersHandler_Event target=new EasyTouch_Drag2FingersHandler_Event(func,self);
		// CallWithSelf is bound here, and its MethodInfo is stored on the wrapper before
		// returning.
		EasyTouch.Drag2FingersHandler result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
}

private bool Check_EasyTouch_Drag2FingersHandler(IntPtr L, int pos)
{
	return TypeChecker.CheckDelegateType(typeof(EasyTouch.Drag2FingersHandler),L,pos);
}

/// <summary>
/// Pushes a Drag2FingersHandler onto the Lua stack of L through ToLua.Push.
/// </summary>
private void Push_EasyTouch_Drag2FingersHandler(IntPtr L, EasyTouch.Drag2FingersHandler o)
{
	ToLua.Push(L,o);
}
}
