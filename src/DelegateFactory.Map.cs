// DelegateFactory: the map, the factory instance and the pieces Register() names that the other parts lack.
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Shape of every creator method in this class: func is the Lua function to wrap, self is the
    /// table prepended when flag is true, and the result is typed as Delegate so one dictionary can
    /// store creators for unrelated delegate types.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Lookup from a delegate Type to its creator; as a Dictionary it holds at most one creator per
    /// type.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The creator methods are instance methods, so a DelegateCreate bound to one of them needs a
    /// receiver; this static instance provides it.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Adapter that lets a Lua function stand in for DG.Tweening.TweenCallback; it holds func and
    /// optionally self, and exposes Call and CallWithSelf whose signatures match the delegate.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        /// <summary>
        /// Self form, keeping the table that CallWithSelf pushes ahead of the arguments.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Protected call with no arguments: BeginPCall prepares the call, PCall runs the function
        /// in protected mode, and EndPCall restores the stack recorded at BeginPCall.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Pushing self first makes the table the Lua function's first parameter, as a
        /// colon-defined method expects; with table T and function f each callback runs f(T).
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Builds the TweenCallback Lua hands to C#: a null func gives an empty lambda, otherwise flag
    /// chooses Call (func alone) or CallWithSelf (self prepended).
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty body keeps the result non-null, so callers can invoke it without a check
            // and nothing happens.
            DG.Tweening.TweenCallback fn = () => { };
            return fn;
        }

        // flag false: only func is stored, and self is ignored even when it is not null.
        if (!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback d = target.Call;
            // The wrapper records which of its own methods, Call here, the returned delegate is
            // bound to.
            target.method = d.Method;
            return d;
        }
        else
        {
            // flag true: self is stored and pushed before every call.
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Overload test: reports whether the Lua value at stack index pos is acceptable as a
    /// TweenCallback.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    /// <summary>
    /// Puts a TweenCallback onto the Lua stack through ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for Application.AdvertisingIdentifierCallback: the three values Unity supplies, a
    /// bool between two strings, are forwarded unchanged to the Lua function.
    /// </summary>
    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Pushes the string, bool and string in declaration order, so Lua receives them as its
        /// first three parameters.
        /// </summary>
        public void Call(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With self the same three values move to Lua positions 2 to 4, behind the table.
        /// </summary>
        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for AdvertisingIdentifierCallback; a null func gives a three-parameter no-op,
    /// otherwise flag picks Call or CallWithSelf.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op ignores all three values and returns nothing.
            UnityEngine.Application.AdvertisingIdentifierCallback fn = (string param0, bool param1, string param2) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.Call;
            // The bound method is stored on the wrapper's method field, Call in this branch.
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at pos can serve as an AdvertisingIdentifierCallback.
    /// </summary>
    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    /// <summary>
    /// Pushes the delegate through ToLua's Delegate overload.
    /// </summary>
    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for Application.LowMemoryCallback, which takes no parameters, so Call pushes nothing
    /// and CallWithSelf pushes only self.
    /// </summary>
    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// No arguments: the begin, protected call and end steps run back to back.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for LowMemoryCallback; a null func gives an empty action, and flag decides whether
    /// self is passed.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LowMemoryCallback fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LowMemoryCallback.
    /// </summary>
    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    /// <summary>
    /// Pushes a LowMemoryCallback onto the Lua stack.
    /// </summary>
    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for Application.LogCallback: the two strings and the LogType reach the Lua function
    /// as two strings and a number.
    /// </summary>
    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // LogType is pushed as its integer value, not as an enum object: LogType.Error arrives
            // as 0 and LogType.Exception as 4.
            func.Push((int)param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            // The same integer conversion applies in the self form, where the type becomes the
            // fourth Lua argument.
            func.Push((int)param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for LogCallback; a null func yields a three-parameter no-op, otherwise flag picks
    /// Call or CallWithSelf.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op takes the message, stack text and type and drops them.
            UnityEngine.Application.LogCallback fn = (string param0, string param1, UnityEngine.LogType param2) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // flag true binds CallWithSelf, so self precedes the three log values.
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LogCallback.
    /// </summary>
    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    /// <summary>
    /// Pushes a LogCallback onto the Lua stack.
    /// </summary>
    void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for UnityEngine.Events.UnityAction, which has no parameters.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Only the function is called; no values are pushed between BeginPCall and PCall.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The self table is the only argument Lua receives.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction; a null func yields an empty action, and flag chooses whether self
    /// is passed.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            // The delegate is bound to Call, and that method is recorded on the wrapper.
            UnityEngine.Events.UnityAction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UnityAction.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    /// <summary>
    /// Pushes a UnityAction onto the Lua stack.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for System.Action&lt;bool&gt;; the bool is pushed as a Lua boolean.
    /// </summary>
    class System_Action_bool_Event : LuaDelegate
    {
        public System_Action_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The single bool becomes the Lua function's first argument.
        /// </summary>
        public void Call(bool param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self comes first, so the bool is the second Lua argument.
        /// </summary>
        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;bool&gt;; a null func yields a no-op that ignores the bool.
    /// </summary>
    public System.Action<System.Boolean> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<System.Boolean> fn = (bool param0) => { };
            return fn;
        }

        if (!flag)
        {
            System_Action_bool_Event target = new System_Action_bool_Event(func);
            // Call matches Action<bool>'s signature, so the method group converts to the delegate
            // directly.
            System.Action<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_bool_Event target = new System_Action_bool_Event(func, self);
            System.Action<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an Action&lt;bool&gt;.
    /// </summary>
    bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Boolean>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;bool&gt; onto the Lua stack.
    /// </summary>
    void Push_System_Action_bool(IntPtr L, System.Action<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for UnityAction&lt;bool&gt;; it has the same shape as the Action&lt;bool&gt; adapter
    /// but is a separate class because the delegate type differs.
    /// </summary>
    class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Passes the bool as the only Lua argument.
        /// </summary>
        public void Call(bool param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction&lt;bool&gt;; a null func gives a no-op and flag picks the self form.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<System.Boolean> fn = (bool param0) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
            UnityEngine.Events.UnityAction<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // With flag true the table is stored and CallWithSelf becomes the bound method.
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
            UnityEngine.Events.UnityAction<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UnityAction&lt;bool&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Boolean>), L, pos);
    }

    /// <summary>
    /// Pushes a UnityAction&lt;bool&gt; onto the Lua stack.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for Func&lt;bool&gt;: the Lua function's result becomes the C# return value.
    /// </summary>
    class System_Func_bool_Event : LuaDelegate
    {
        public System_Func_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is read after PCall and before EndPCall, while it is still on the stack;
            // CheckBoolean rejects a value that is not a boolean.
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read in the self form; self is the only argument.
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for Func&lt;bool&gt;; a null func yields a lambda that answers false.
    /// </summary>
    public System.Func<System.Boolean> System_Func_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default for a missing function: every call returns false.
            System.Func<System.Boolean> fn = () => { return false; };
            return fn;
        }

        if (!flag)
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func);
            System.Func<System.Boolean> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func, self);
            System.Func<System.Boolean> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a Func&lt;bool&gt;.
    /// </summary>
    bool Check_System_Func_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.Boolean>), L, pos);
    }

    /// <summary>
    /// Pushes a Func&lt;bool&gt; onto the Lua stack.
    /// </summary>
    void Push_System_Func_bool(IntPtr L, System.Func<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for System.Action with no parameters.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Calls the function with no arguments in protected mode.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for System.Action; a null func gives an empty action, and flag decides whether self
    /// is the first argument.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action fn = () => { };
            return fn;
        }

        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            System.Action d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);
            // CallWithSelf is bound and recorded when a self table is wanted.
            System.Action d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a System.Action.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes a System.Action onto the Lua stack.
    /// </summary>
    void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.TouchCancelHandler; the Gesture is forwarded as a C# object.
    /// </summary>
    class EasyTouch_TouchCancelHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchCancelHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchCancelHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            // PushObject, the general path for any C# object, carries the gesture to Lua as
            // userdata.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            // Self first, then the gesture, so Lua sees (self, gesture).
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TouchCancelHandler; a null func gives a no-op taking a Gesture, otherwise flag
    /// picks Call or CallWithSelf.
    /// </summary>
    public EasyTouch.TouchCancelHandler EasyTouch_TouchCancelHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.TouchCancelHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            // Without self only func is kept and Call is the bound method.
            EasyTouch_TouchCancelHandler_Event target = new EasyTouch_TouchCancelHandler_Event(func);
            EasyTouch.TouchCancelHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_TouchCancelHandler_Event target = new EasyTouch_TouchCancelHandler_Event(func, self);
            EasyTouch.TouchCancelHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TouchCancelHandler.
    /// </summary>
    bool Check_EasyTouch_TouchCancelHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchCancelHandler), L, pos);
    }

    /// <summary>
    /// Pushes a TouchCancelHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_TouchCancelHandler(IntPtr L, EasyTouch.TouchCancelHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.Cancel2FingersHandler; its one Gesture argument goes through
    /// PushObject.
    /// </summary>
    class EasyTouch_Cancel2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_Cancel2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_Cancel2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            // The gesture is the only Lua argument in this form.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Cancel2FingersHandler; a null func gives an empty handler and flag selects the
    /// self form.
    /// </summary>
    public EasyTouch.Cancel2FingersHandler EasyTouch_Cancel2FingersHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.Cancel2FingersHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_Cancel2FingersHandler_Event target = new EasyTouch_Cancel2FingersHandler_Event(func);
            EasyTouch.Cancel2FingersHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_Cancel2FingersHandler_Event target = new EasyTouch_Cancel2FingersHandler_Event(func, self);
            EasyTouch.Cancel2FingersHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a Cancel2FingersHandler.
    /// </summary>
    bool Check_EasyTouch_Cancel2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.Cancel2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Cancel2FingersHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_Cancel2FingersHandler(IntPtr L, EasyTouch.Cancel2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.TouchStartHandler, forwarding the Gesture as a generic object.
    /// </summary>
    class EasyTouch_TouchStartHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            // BeginPCall precedes both pushes, so self and the gesture become the call's arguments
            // in that order.
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TouchStartHandler; a null func gives an empty handler, otherwise flag picks Call
    /// or CallWithSelf.
    /// </summary>
    public EasyTouch.TouchStartHandler EasyTouch_TouchStartHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.TouchStartHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_TouchStartHandler_Event target = new EasyTouch_TouchStartHandler_Event(func);
            EasyTouch.TouchStartHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_TouchStartHandler_Event target = new EasyTouch_TouchStartHandler_Event(func, self);
            EasyTouch.TouchStartHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TouchStartHandler.
    /// </summary>
    bool Check_EasyTouch_TouchStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes a TouchStartHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_TouchStartHandler(IntPtr L, EasyTouch.TouchStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.TouchDownHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_TouchDownHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchDownHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchDownHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            // EndPCall follows PCall even when no result is read, restoring the stack for the next
            // call.
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TouchDownHandler; a null func gives a no-op, and flag picks whether self is
    /// prepended.
    /// </summary>
    public EasyTouch.TouchDownHandler EasyTouch_TouchDownHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.TouchDownHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_TouchDownHandler_Event target = new EasyTouch_TouchDownHandler_Event(func);
            EasyTouch.TouchDownHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_TouchDownHandler_Event target = new EasyTouch_TouchDownHandler_Event(func, self);
            EasyTouch.TouchDownHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TouchDownHandler.
    /// </summary>
    bool Check_EasyTouch_TouchDownHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchDownHandler), L, pos);
    }

    /// <summary>
    /// Pushes a TouchDownHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_TouchDownHandler(IntPtr L, EasyTouch.TouchDownHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.TouchUpHandler; the Gesture is pushed as an object.
    /// </summary>
    class EasyTouch_TouchUpHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchUpHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchUpHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TouchUpHandler; a null func gives an empty handler and flag chooses Call or
    /// CallWithSelf.
    /// </summary>
    public EasyTouch.TouchUpHandler EasyTouch_TouchUpHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.TouchUpHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_TouchUpHandler_Event target = new EasyTouch_TouchUpHandler_Event(func);
            EasyTouch.TouchUpHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_TouchUpHandler_Event target = new EasyTouch_TouchUpHandler_Event(func, self);
            EasyTouch.TouchUpHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TouchUpHandler.
    /// </summary>
    bool Check_EasyTouch_TouchUpHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchUpHandler), L, pos);
    }

    /// <summary>
    /// Pushes a TouchUpHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_TouchUpHandler(IntPtr L, EasyTouch.TouchUpHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.SimpleTapHandler, forwarding its Gesture unchanged.
    /// </summary>
    class EasyTouch_SimpleTapHandler_Event : LuaDelegate
    {
        public EasyTouch_SimpleTapHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SimpleTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SimpleTapHandler; a null func gives a no-op, otherwise flag selects the binding.
    /// </summary>
    public EasyTouch.SimpleTapHandler EasyTouch_SimpleTapHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.SimpleTapHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_SimpleTapHandler_Event target = new EasyTouch_SimpleTapHandler_Event(func);
            EasyTouch.SimpleTapHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_SimpleTapHandler_Event target = new EasyTouch_SimpleTapHandler_Event(func, self);
            EasyTouch.SimpleTapHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SimpleTapHandler.
    /// </summary>
    bool Check_EasyTouch_SimpleTapHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.SimpleTapHandler), L, pos);
    }

    /// <summary>
    /// Pushes a SimpleTapHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_SimpleTapHandler(IntPtr L, EasyTouch.SimpleTapHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.DoubleTapHandler with a single Gesture argument.
    /// </summary>
    class EasyTouch_DoubleTapHandler_Event : LuaDelegate
    {
        public EasyTouch_DoubleTapHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DoubleTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DoubleTapHandler; a null func gives an empty handler and flag decides whether
    /// self is passed.
    /// </summary>
    public EasyTouch.DoubleTapHandler EasyTouch_DoubleTapHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.DoubleTapHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_DoubleTapHandler_Event target = new EasyTouch_DoubleTapHandler_Event(func);
            EasyTouch.DoubleTapHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_DoubleTapHandler_Event target = new EasyTouch_DoubleTapHandler_Event(func, self);
            EasyTouch.DoubleTapHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DoubleTapHandler.
    /// </summary>
    bool Check_EasyTouch_DoubleTapHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.DoubleTapHandler), L, pos);
    }

    /// <summary>
    /// Pushes a DoubleTapHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_DoubleTapHandler(IntPtr L, EasyTouch.DoubleTapHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.LongTapStartHandler; the Gesture travels through PushObject.
    /// </summary>
    class EasyTouch_LongTapStartHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTapStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTapStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for LongTapStartHandler; a null func gives a no-op, and flag picks Call or
    /// CallWithSelf.
    /// </summary>
    public EasyTouch.LongTapStartHandler EasyTouch_LongTapStartHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.LongTapStartHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_LongTapStartHandler_Event target = new EasyTouch_LongTapStartHandler_Event(func);
            EasyTouch.LongTapStartHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_LongTapStartHandler_Event target = new EasyTouch_LongTapStartHandler_Event(func, self);
            EasyTouch.LongTapStartHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LongTapStartHandler.
    /// </summary>
    bool Check_EasyTouch_LongTapStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTapStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes a LongTapStartHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_LongTapStartHandler(IntPtr L, EasyTouch.LongTapStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.LongTapHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_LongTapHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTapHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for LongTapHandler; a null func gives an empty handler and flag selects the self
    /// form.
    /// </summary>
    public EasyTouch.LongTapHandler EasyTouch_LongTapHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.LongTapHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_LongTapHandler_Event target = new EasyTouch_LongTapHandler_Event(func);
            EasyTouch.LongTapHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_LongTapHandler_Event target = new EasyTouch_LongTapHandler_Event(func, self);
            EasyTouch.LongTapHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LongTapHandler.
    /// </summary>
    bool Check_EasyTouch_LongTapHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTapHandler), L, pos);
    }

    /// <summary>
    /// Pushes a LongTapHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_LongTapHandler(IntPtr L, EasyTouch.LongTapHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.LongTapEndHandler forwarding its Gesture as an object.
    /// </summary>
    class EasyTouch_LongTapEndHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTapEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTapEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for LongTapEndHandler; a null func gives a no-op, otherwise flag picks the bound
    /// method.
    /// </summary>
    public EasyTouch.LongTapEndHandler EasyTouch_LongTapEndHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.LongTapEndHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_LongTapEndHandler_Event target = new EasyTouch_LongTapEndHandler_Event(func);
            EasyTouch.LongTapEndHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_LongTapEndHandler_Event target = new EasyTouch_LongTapEndHandler_Event(func, self);
            EasyTouch.LongTapEndHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LongTapEndHandler.
    /// </summary>
    bool Check_EasyTouch_LongTapEndHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.LongTapEndHandler), L, pos);
    }

    /// <summary>
    /// Pushes a LongTapEndHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_LongTapEndHandler(IntPtr L, EasyTouch.LongTapEndHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.DragStartHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_DragStartHandler_Event : LuaDelegate
    {
        public EasyTouch_DragStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DragStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DragStartHandler; a null func gives an empty handler and flag chooses whether
    /// self is prepended.
    /// </summary>
    public EasyTouch.DragStartHandler EasyTouch_DragStartHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.DragStartHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_DragStartHandler_Event target = new EasyTouch_DragStartHandler_Event(func);
            EasyTouch.DragStartHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_DragStartHandler_Event target = new EasyTouch_DragStartHandler_Event(func, self);
            EasyTouch.DragStartHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DragStartHandler.
    /// </summary>
    bool Check_EasyTouch_DragStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.DragStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes a DragStartHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_DragStartHandler(IntPtr L, EasyTouch.DragStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter whose methods take a Gesture, named for EasyTouch.DragHandler; the gesture is pushed
    /// as an object.
    /// </summary>
    class EasyTouch_DragHandler_Event : LuaDelegate
    {
        public EasyTouch_DragHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DragHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self form: the table and then the gesture are pushed before the protected call.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.DragEndHandler; Call and CallWithSelf each forward one Gesture.
    /// </summary>
    class EasyTouch_DragEndHandler_Event : LuaDelegate
    {
        public EasyTouch_DragEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DragEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// One-argument form: the gesture alone is passed to Lua.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.SwipeStartHandler, forwarding a Gesture through PushObject.
    /// </summary>
    class EasyTouch_SwipeStartHandler_Event : LuaDelegate
    {
        public EasyTouch_SwipeStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SwipeStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, then the gesture, matching a Lua method defined with a colon.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.SwipeHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_SwipeHandler_Event : LuaDelegate
    {
        public EasyTouch_SwipeHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SwipeHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The gesture is the only value pushed in this form.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.SwipeEndHandler; both forms forward the Gesture as an object.
    /// </summary>
    class EasyTouch_SwipeEndHandler_Event : LuaDelegate
    {
        public EasyTouch_SwipeEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SwipeEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The table goes to Lua before the gesture.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.TouchStart2FingersHandler, passing its Gesture as an object.
    /// </summary>
    class EasyTouch_TouchStart2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchStart2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// A single Gesture argument is forwarded in protected mode.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.TouchDown2FingersHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_TouchDown2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchDown2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchDown2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self is pushed first, so the gesture is the second Lua argument.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.TouchUp2FingersHandler; the Gesture goes through PushObject.
    /// </summary>
    class EasyTouch_TouchUp2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_TouchUp2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TouchUp2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Forwards just the gesture.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.SimpleTap2FingersHandler, with one Gesture argument.
    /// </summary>
    class EasyTouch_SimpleTap2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_SimpleTap2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SimpleTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self and then the gesture reach Lua as its first two parameters.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.DoubleTap2FingersHandler; both forms carry one Gesture.
    /// </summary>
    class EasyTouch_DoubleTap2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_DoubleTap2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DoubleTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Only the gesture is pushed before PCall.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.LongTapStart2FingersHandler, forwarding its Gesture as an
    /// object.
    /// </summary>
    class EasyTouch_LongTapStart2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTapStart2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTapStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The self table precedes the gesture on the stack.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.LongTap2FingersHandler with a single Gesture argument.
    /// </summary>
    class EasyTouch_LongTap2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTap2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Forwards the gesture alone.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.LongTapEnd2FingersHandler; the Gesture is pushed through
    /// PushObject.
    /// </summary>
    class EasyTouch_LongTapEnd2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_LongTapEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_LongTapEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, gesture second.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.TwistHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_TwistHandler_Event : LuaDelegate
    {
        public EasyTouch_TwistHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TwistHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The gesture is the only argument of the protected call.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.TwistEndHandler, forwarding its Gesture as an object.
    /// </summary>
    class EasyTouch_TwistEndHandler_Event : LuaDelegate
    {
        public EasyTouch_TwistEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_TwistEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The table is pushed ahead of the gesture.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.PinchInHandler; both forms pass one Gesture.
    /// </summary>
    class EasyTouch_PinchInHandler_Event : LuaDelegate
    {
        public EasyTouch_PinchInHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_PinchInHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Forwards just the gesture to Lua.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.PinchOutHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_PinchOutHandler_Event : LuaDelegate
    {
        public EasyTouch_PinchOutHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_PinchOutHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self and then the gesture become the Lua call's arguments.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.PinchEndHandler; the Gesture is pushed as an object.
    /// </summary>
    class EasyTouch_PinchEndHandler_Event : LuaDelegate
    {
        public EasyTouch_PinchEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_PinchEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The gesture alone is pushed before PCall.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.DragStart2FingersHandler with a single Gesture argument.
    /// </summary>
    class EasyTouch_DragStart2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_DragStart2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DragStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, gesture second.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter named for EasyTouch.Drag2FingersHandler, forwarding its Gesture through PushObject.
    /// </summary>
    class EasyTouch_Drag2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_Drag2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_Drag2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Only the gesture is passed in this form.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for EasyTouch.DragEnd2FingersHandler, used by the creator below.
    /// </summary>
    class EasyTouch_DragEnd2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_DragEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_DragEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Forwards the gesture as the only Lua argument.
        /// </summary>
        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DragEnd2FingersHandler; a null func gives an empty handler, otherwise flag picks
    /// Call or CallWithSelf on a new wrapper.
    /// </summary>
    public EasyTouch.DragEnd2FingersHandler EasyTouch_DragEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.DragEnd2FingersHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_DragEnd2FingersHandler_Event target = new EasyTouch_DragEnd2FingersHandler_Event(func);
            EasyTouch.DragEnd2FingersHandler d = target.Call;
            // Records Call as the method this delegate is bound to.
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_DragEnd2FingersHandler_Event target = new EasyTouch_DragEnd2FingersHandler_Event(func, self);
            EasyTouch.DragEnd2FingersHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DragEnd2FingersHandler.
    /// </summary>
    bool Check_EasyTouch_DragEnd2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.DragEnd2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes a DragEnd2FingersHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_DragEnd2FingersHandler(IntPtr L, EasyTouch.DragEnd2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.SwipeStart2FingersHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_SwipeStart2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_SwipeStart2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SwipeStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self form, in which the gesture is the second Lua argument.
        /// </summary>
        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SwipeStart2FingersHandler; a null func gives a no-op and flag selects the self
    /// form.
    /// </summary>
    public EasyTouch.SwipeStart2FingersHandler EasyTouch_SwipeStart2FingersHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.SwipeStart2FingersHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_SwipeStart2FingersHandler_Event target = new EasyTouch_SwipeStart2FingersHandler_Event(func);
            EasyTouch.SwipeStart2FingersHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_SwipeStart2FingersHandler_Event target = new EasyTouch_SwipeStart2FingersHandler_Event(func, self);
            EasyTouch.SwipeStart2FingersHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SwipeStart2FingersHandler.
    /// </summary>
    bool Check_EasyTouch_SwipeStart2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.SwipeStart2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes a SwipeStart2FingersHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_SwipeStart2FingersHandler(IntPtr L, EasyTouch.SwipeStart2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.Swipe2FingersHandler, forwarding its Gesture as an object.
    /// </summary>
    class EasyTouch_Swipe2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_Swipe2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_Swipe2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Swipe2FingersHandler; a null func gives an empty handler, otherwise flag chooses
    /// the binding.
    /// </summary>
    public EasyTouch.Swipe2FingersHandler EasyTouch_Swipe2FingersHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.Swipe2FingersHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_Swipe2FingersHandler_Event target = new EasyTouch_Swipe2FingersHandler_Event(func);
            EasyTouch.Swipe2FingersHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_Swipe2FingersHandler_Event target = new EasyTouch_Swipe2FingersHandler_Event(func, self);
            EasyTouch.Swipe2FingersHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a Swipe2FingersHandler.
    /// </summary>
    bool Check_EasyTouch_Swipe2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.Swipe2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Swipe2FingersHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_Swipe2FingersHandler(IntPtr L, EasyTouch.Swipe2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyTouch.SwipeEnd2FingersHandler with one Gesture argument.
    /// </summary>
    class EasyTouch_SwipeEnd2FingersHandler_Event : LuaDelegate
    {
        public EasyTouch_SwipeEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
        public EasyTouch_SwipeEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Gesture param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Gesture param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SwipeEnd2FingersHandler; a null func gives a no-op and flag decides whether self
    /// is passed.
    /// </summary>
    public EasyTouch.SwipeEnd2FingersHandler EasyTouch_SwipeEnd2FingersHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyTouch.SwipeEnd2FingersHandler fn = (Gesture param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyTouch_SwipeEnd2FingersHandler_Event target = new EasyTouch_SwipeEnd2FingersHandler_Event(func);
            EasyTouch.SwipeEnd2FingersHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyTouch_SwipeEnd2FingersHandler_Event target = new EasyTouch_SwipeEnd2FingersHandler_Event(func, self);
            EasyTouch.SwipeEnd2FingersHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SwipeEnd2FingersHandler.
    /// </summary>
    bool Check_EasyTouch_SwipeEnd2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyTouch.SwipeEnd2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes a SwipeEnd2FingersHandler onto the Lua stack.
    /// </summary>
    void Push_EasyTouch_SwipeEnd2FingersHandler(IntPtr L, EasyTouch.SwipeEnd2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyJoystick.JoystickLoadTexture: the Lua function receives a string and must
    /// return a Texture.
    /// </summary>
    class EasyJoystick_JoystickLoadTexture_Event : LuaDelegate
    {
        public EasyJoystick_JoystickLoadTexture_Event(LuaFunction func) : base(func) { }
        public EasyJoystick_JoystickLoadTexture_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Pushes the string, runs the function and returns its result as a Texture.
        /// </summary>
        public UnityEngine.Texture Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The result is type-checked as UnityEngine.Texture while still on the stack, before
            // EndPCall clears it; a value of another type is rejected by CheckObject.
            var ret = (UnityEngine.Texture)func.CheckObject(typeof(UnityEngine.Texture));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Texture CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            // The self form reads the Texture result the same way.
            var ret = (UnityEngine.Texture)func.CheckObject(typeof(UnityEngine.Texture));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for JoystickLoadTexture; a null func gives a lambda that returns null for any name.
    /// </summary>
    public EasyJoystick.JoystickLoadTexture EasyJoystick_JoystickLoadTexture(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default for a missing function: no texture, whatever string is asked for.
            EasyJoystick.JoystickLoadTexture fn = (string param0) => { return null; };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickLoadTexture_Event target = new EasyJoystick_JoystickLoadTexture_Event(func);
            EasyJoystick.JoystickLoadTexture d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickLoadTexture_Event target = new EasyJoystick_JoystickLoadTexture_Event(func, self);
            EasyJoystick.JoystickLoadTexture d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickLoadTexture.
    /// </summary>
    bool Check_EasyJoystick_JoystickLoadTexture(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickLoadTexture), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickLoadTexture onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickLoadTexture(IntPtr L, EasyJoystick.JoystickLoadTexture o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyJoystick.JoystickMoveStartHandler; its MovingJoystick argument is pushed as
    /// an object.
    /// </summary>
    class EasyJoystick_JoystickMoveStartHandler_Event : LuaDelegate
    {
        public EasyJoystick_JoystickMoveStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyJoystick_JoystickMoveStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(MovingJoystick param0)
        {
            func.BeginPCall();
            // MovingJoystick goes through PushObject, the generic path, rather than a
            // type-specific Push overload.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(MovingJoystick param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for JoystickMoveStartHandler; a null func gives a no-op that ignores the
    /// MovingJoystick.
    /// </summary>
    public EasyJoystick.JoystickMoveStartHandler EasyJoystick_JoystickMoveStartHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickMoveStartHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickMoveStartHandler_Event target = new EasyJoystick_JoystickMoveStartHandler_Event(func);
            EasyJoystick.JoystickMoveStartHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickMoveStartHandler_Event target = new EasyJoystick_JoystickMoveStartHandler_Event(func, self);
            EasyJoystick.JoystickMoveStartHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickMoveStartHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickMoveStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickMoveStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickMoveStartHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickMoveStartHandler(IntPtr L, EasyJoystick.JoystickMoveStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyJoystick.JoystickMoveHandler with one MovingJoystick argument.
    /// </summary>
    class EasyJoystick_JoystickMoveHandler_Event : LuaDelegate
    {
        public EasyJoystick_JoystickMoveHandler_Event(LuaFunction func) : base(func) { }
        public EasyJoystick_JoystickMoveHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(MovingJoystick param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self is pushed first, so the joystick data is the second Lua argument.
        /// </summary>
        public void CallWithSelf(MovingJoystick param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for JoystickMoveHandler; a null func gives an empty handler and flag picks Call or
    /// CallWithSelf.
    /// </summary>
    public EasyJoystick.JoystickMoveHandler EasyJoystick_JoystickMoveHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickMoveHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickMoveHandler_Event target = new EasyJoystick_JoystickMoveHandler_Event(func);
            EasyJoystick.JoystickMoveHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickMoveHandler_Event target = new EasyJoystick_JoystickMoveHandler_Event(func, self);
            EasyJoystick.JoystickMoveHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickMoveHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickMoveHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickMoveHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickMoveHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickMoveHandler(IntPtr L, EasyJoystick.JoystickMoveHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyJoystick.JoystickMoveEndHandler, forwarding its MovingJoystick as an object.
    /// </summary>
    class EasyJoystick_JoystickMoveEndHandler_Event : LuaDelegate
    {
        public EasyJoystick_JoystickMoveEndHandler_Event(LuaFunction func) : base(func) { }
        public EasyJoystick_JoystickMoveEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(MovingJoystick param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(MovingJoystick param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for JoystickMoveEndHandler; a null func gives a no-op, otherwise flag selects the
    /// binding.
    /// </summary>
    public EasyJoystick.JoystickMoveEndHandler EasyJoystick_JoystickMoveEndHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickMoveEndHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickMoveEndHandler_Event target = new EasyJoystick_JoystickMoveEndHandler_Event(func);
            EasyJoystick.JoystickMoveEndHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickMoveEndHandler_Event target = new EasyJoystick_JoystickMoveEndHandler_Event(func, self);
            EasyJoystick.JoystickMoveEndHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickMoveEndHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickMoveEndHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickMoveEndHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickMoveEndHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickMoveEndHandler(IntPtr L, EasyJoystick.JoystickMoveEndHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for EasyJoystick.JoystickTouchStartHandler with one MovingJoystick argument.
    /// </summary>
    class EasyJoystick_JoystickTouchStartHandler_Event : LuaDelegate
    {
        public EasyJoystick_JoystickTouchStartHandler_Event(LuaFunction func) : base(func) { }
        public EasyJoystick_JoystickTouchStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(MovingJoystick param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(MovingJoystick param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for JoystickTouchStartHandler; a null func gives an empty handler and flag chooses
    /// whether self is prepended.
    /// </summary>
    public EasyJoystick.JoystickTouchStartHandler EasyJoystick_JoystickTouchStartHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickTouchStartHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickTouchStartHandler_Event target = new EasyJoystick_JoystickTouchStartHandler_Event(func);
            EasyJoystick.JoystickTouchStartHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickTouchStartHandler_Event target = new EasyJoystick_JoystickTouchStartHandler_Event(func, self);
            EasyJoystick.JoystickTouchStartHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickTouchStartHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickTouchStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickTouchStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickTouchStartHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickTouchStartHandler(IntPtr L, EasyJoystick.JoystickTouchStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for EasyJoystick.JoystickTapHandler; a null func gives a no-op, otherwise a
    /// JoystickTapHandler wrapper is bound to Call or CallWithSelf by flag.
    /// </summary>
    public EasyJoystick.JoystickTapHandler EasyJoystick_JoystickTapHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickTapHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickTapHandler_Event target = new EasyJoystick_JoystickTapHandler_Event(func);
            EasyJoystick.JoystickTapHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickTapHandler_Event target = new EasyJoystick_JoystickTapHandler_Event(func, self);
            EasyJoystick.JoystickTapHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickTapHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickTapHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickTapHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickTapHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickTapHandler(IntPtr L, EasyJoystick.JoystickTapHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for EasyJoystick.JoystickDoubleTapHandler; a null func gives an empty handler, and
    /// flag decides whether self is the first Lua argument.
    /// </summary>
    public EasyJoystick.JoystickDoubleTapHandler EasyJoystick_JoystickDoubleTapHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickDoubleTapHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickDoubleTapHandler_Event target = new EasyJoystick_JoystickDoubleTapHandler_Event(func);
            EasyJoystick.JoystickDoubleTapHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickDoubleTapHandler_Event target = new EasyJoystick_JoystickDoubleTapHandler_Event(func, self);
            EasyJoystick.JoystickDoubleTapHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickDoubleTapHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickDoubleTapHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickDoubleTapHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickDoubleTapHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickDoubleTapHandler(IntPtr L, EasyJoystick.JoystickDoubleTapHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for EasyJoystick.JoystickTouchUpHandler; a null func gives a no-op taking a
    /// MovingJoystick, otherwise flag picks the binding.
    /// </summary>
    public EasyJoystick.JoystickTouchUpHandler EasyJoystick_JoystickTouchUpHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EasyJoystick.JoystickTouchUpHandler fn = (MovingJoystick param0) => { };
            return fn;
        }

        if (!flag)
        {
            EasyJoystick_JoystickTouchUpHandler_Event target = new EasyJoystick_JoystickTouchUpHandler_Event(func);
            EasyJoystick.JoystickTouchUpHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EasyJoystick_JoystickTouchUpHandler_Event target = new EasyJoystick_JoystickTouchUpHandler_Event(func, self);
            EasyJoystick.JoystickTouchUpHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a JoystickTouchUpHandler.
    /// </summary>
    bool Check_EasyJoystick_JoystickTouchUpHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EasyJoystick.JoystickTouchUpHandler), L, pos);
    }

    /// <summary>
    /// Pushes a JoystickTouchUpHandler onto the Lua stack.
    /// </summary>
    void Push_EasyJoystick_JoystickTouchUpHandler(IntPtr L, EasyJoystick.JoystickTouchUpHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for SpringPanel.OnFinished, a parameterless callback; a null func gives an empty
    /// lambda.
    /// </summary>
    public SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            SpringPanel.OnFinished fn = () => { };
            return fn;
        }

        if (!flag)
        {
            // Without self the wrapper is built from func alone and Call is bound.
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func);
            SpringPanel.OnFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func, self);
            SpringPanel.OnFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SpringPanel.OnFinished.
    /// </summary>
    bool Check_SpringPanel_OnFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(SpringPanel.OnFinished), L, pos);
    }

    /// <summary>
    /// Pushes a SpringPanel.OnFinished onto the Lua stack.
    /// </summary>
    void Push_SpringPanel_OnFinished(IntPtr L, SpringPanel.OnFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICenterOnChild.OnCenterCallback, which receives a GameObject; a null func gives
    /// a no-op ignoring it.
    /// </summary>
    public UICenterOnChild.OnCenterCallback UICenterOnChild_OnCenterCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICenterOnChild.OnCenterCallback fn = (UnityEngine.GameObject param0) => { };
            return fn;
        }

        if (!flag)
        {
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func);
            UICenterOnChild.OnCenterCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func, self);
            UICenterOnChild.OnCenterCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnCenterCallback.
    /// </summary>
    bool Check_UICenterOnChild_OnCenterCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICenterOnChild.OnCenterCallback), L, pos);
    }

    /// <summary>
    /// Pushes an OnCenterCallback onto the Lua stack.
    /// </summary>
    void Push_UICenterOnChild_OnCenterCallback(IntPtr L, UICenterOnChild.OnCenterCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIGrid.OnReposition with no parameters; a null func gives an empty callback and
    /// flag selects the self form.
    /// </summary>
    public UIGrid.OnReposition UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIGrid.OnReposition fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func);
            UIGrid.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func, self);
            UIGrid.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UIGrid.OnReposition.
    /// </summary>
    bool Check_UIGrid_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIGrid.OnReposition), L, pos);
    }

    /// <summary>
    /// Pushes a UIGrid.OnReposition onto the Lua stack.
    /// </summary>
    void Push_UIGrid_OnReposition(IntPtr L, UIGrid.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for Comparison&lt;Transform&gt;; the Lua function compares two transforms and its
    /// number becomes the ordering result.
    /// </summary>
    public System.Comparison<UnityEngine.Transform> System_Comparison_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no function every pair compares as 0; List.Sort is not stable, so equal results
            // need not keep the original order.
            System.Comparison<UnityEngine.Transform> fn = (UnityEngine.Transform param0, UnityEngine.Transform param1) => { return 0; };
            return fn;
        }

        if (!flag)
        {
            System_Comparison_UnityEngine_Transform_Event target = new System_Comparison_UnityEngine_Transform_Event(func);
            System.Comparison<UnityEngine.Transform> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_UnityEngine_Transform_Event target = new System_Comparison_UnityEngine_Transform_Event(func, self);
            // flag true: self is passed ahead of the two transforms.
            System.Comparison<UnityEngine.Transform> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a Comparison&lt;Transform&gt;.
    /// </summary>
    bool Check_System_Comparison_UnityEngine_Transform(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<UnityEngine.Transform>), L, pos);
    }

    /// <summary>
    /// Pushes a Comparison&lt;Transform&gt; onto the Lua stack.
    /// </summary>
    void Push_System_Comparison_UnityEngine_Transform(IntPtr L, System.Comparison<UnityEngine.Transform> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for the parameterless voidDelegate; a null func gives an empty lambda, otherwise
    /// flag picks Call or CallWithSelf.
    /// </summary>
    public voidDelegate voidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            voidDelegate fn = () => { };
            return fn;
        }

        if (!flag)
        {
            voidDelegate_Event target = new voidDelegate_Event(func);
            voidDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            voidDelegate_Event target = new voidDelegate_Event(func, self);
            voidDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a voidDelegate.
    /// </summary>
    bool Check_voidDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(voidDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a voidDelegate onto the Lua stack.
    /// </summary>
    void Push_voidDelegate(IntPtr L, voidDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIPopupList.LegacyEvent, which takes a string; a null func gives a no-op
    /// ignoring it.
    /// </summary>
    public UIPopupList.LegacyEvent UIPopupList_LegacyEvent(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPopupList.LegacyEvent fn = (string param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIPopupList_LegacyEvent_Event target = new UIPopupList_LegacyEvent_Event(func);
            UIPopupList.LegacyEvent d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPopupList_LegacyEvent_Event target = new UIPopupList_LegacyEvent_Event(func, self);
            UIPopupList.LegacyEvent d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LegacyEvent.
    /// </summary>
    bool Check_UIPopupList_LegacyEvent(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPopupList.LegacyEvent), L, pos);
    }

    /// <summary>
    /// Pushes a LegacyEvent onto the Lua stack.
    /// </summary>
    void Push_UIPopupList_LegacyEvent(IntPtr L, UIPopupList.LegacyEvent o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIProgressBar.OnDragFinished with no parameters; a null func gives an empty
    /// callback.
    /// </summary>
    public UIProgressBar.OnDragFinished UIProgressBar_OnDragFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIProgressBar.OnDragFinished fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func);
            UIProgressBar.OnDragFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func, self);
            UIProgressBar.OnDragFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnDragFinished.
    /// </summary>
    bool Check_UIProgressBar_OnDragFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIProgressBar.OnDragFinished), L, pos);
    }

    /// <summary>
    /// Pushes an OnDragFinished onto the Lua stack.
    /// </summary>
    void Push_UIProgressBar_OnDragFinished(IntPtr L, UIProgressBar.OnDragFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for Action&lt;UIProgressBar&gt;; the bar is the delegate's only argument, and a null
    /// func gives a no-op.
    /// </summary>
    public System.Action<UIProgressBar> System_Action_UIProgressBar(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UIProgressBar> fn = (UIProgressBar param0) => { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UIProgressBar_Event target = new System_Action_UIProgressBar_Event(func);
            System.Action<UIProgressBar> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UIProgressBar_Event target = new System_Action_UIProgressBar_Event(func, self);
            System.Action<UIProgressBar> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an Action&lt;UIProgressBar&gt;.
    /// </summary>
    bool Check_System_Action_UIProgressBar(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UIProgressBar>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;UIProgressBar&gt; onto the Lua stack.
    /// </summary>
    void Push_System_Action_UIProgressBar(IntPtr L, System.Action<UIProgressBar> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIScrollView.OnDragNotification, a parameterless callback; flag decides whether
    /// self is passed.
    /// </summary>
    public UIScrollView.OnDragNotification UIScrollView_OnDragNotification(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIScrollView.OnDragNotification fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func);
            UIScrollView.OnDragNotification d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func, self);
            UIScrollView.OnDragNotification d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnDragNotification.
    /// </summary>
    bool Check_UIScrollView_OnDragNotification(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragNotification), L, pos);
    }

    /// <summary>
    /// Pushes an OnDragNotification onto the Lua stack.
    /// </summary>
    void Push_UIScrollView_OnDragNotification(IntPtr L, UIScrollView.OnDragNotification o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIScrollView.OnPressCallback, which receives a bool; a null func gives a no-op.
    /// </summary>
    public UIScrollView.OnPressCallback UIScrollView_OnPressCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIScrollView.OnPressCallback fn = (bool param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIScrollView_OnPressCallback_Event target = new UIScrollView_OnPressCallback_Event(func);
            UIScrollView.OnPressCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_OnPressCallback_Event target = new UIScrollView_OnPressCallback_Event(func, self);
            UIScrollView.OnPressCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnPressCallback.
    /// </summary>
    bool Check_UIScrollView_OnPressCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnPressCallback), L, pos);
    }

    /// <summary>
    /// Pushes an OnPressCallback onto the Lua stack.
    /// </summary>
    void Push_UIScrollView_OnPressCallback(IntPtr L, UIScrollView.OnPressCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIScrollView.OnDragCallback, which receives a Vector2; a null func gives a
    /// lambda that drops it.
    /// </summary>
    public UIScrollView.OnDragCallback UIScrollView_OnDragCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIScrollView.OnDragCallback fn = (UnityEngine.Vector2 param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIScrollView_OnDragCallback_Event target = new UIScrollView_OnDragCallback_Event(func);
            UIScrollView.OnDragCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_OnDragCallback_Event target = new UIScrollView_OnDragCallback_Event(func, self);
            UIScrollView.OnDragCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnDragCallback.
    /// </summary>
    bool Check_UIScrollView_OnDragCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragCallback), L, pos);
    }

    /// <summary>
    /// Pushes an OnDragCallback onto the Lua stack.
    /// </summary>
    void Push_UIScrollView_OnDragCallback(IntPtr L, UIScrollView.OnDragCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIScrollView.SimpleBounds, whose two Vector3 parameters are passed by ref.
    /// </summary>
    public UIScrollView.SimpleBounds UIScrollView_SimpleBounds(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty body leaves both ref vectors exactly as the caller passed them.
            UIScrollView.SimpleBounds fn = (ref UnityEngine.Vector3 param0, ref UnityEngine.Vector3 param1) => { };
            return fn;
        }

        if (!flag)
        {
            UIScrollView_SimpleBounds_Event target = new UIScrollView_SimpleBounds_Event(func);
            UIScrollView.SimpleBounds d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_SimpleBounds_Event target = new UIScrollView_SimpleBounds_Event(func, self);
            UIScrollView.SimpleBounds d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SimpleBounds.
    /// </summary>
    bool Check_UIScrollView_SimpleBounds(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.SimpleBounds), L, pos);
    }

    /// <summary>
    /// Pushes a SimpleBounds onto the Lua stack.
    /// </summary>
    void Push_UIScrollView_SimpleBounds(IntPtr L, UIScrollView.SimpleBounds o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UITable.OnReposition with no parameters; a null func gives an empty lambda, and
    /// flag picks the binding.
    /// </summary>
    public UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UITable.OnReposition fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func);
            UITable.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func, self);
            UITable.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UITable.OnReposition.
    /// </summary>
    bool Check_UITable_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UITable.OnReposition), L, pos);
    }

    /// <summary>
    /// Pushes a UITable.OnReposition onto the Lua stack.
    /// </summary>
    void Push_UITable_OnReposition(IntPtr L, UITable.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIToggle.Validate, a bool-to-bool check whose answer comes from the Lua
    /// function.
    /// </summary>
    public UIToggle.Validate UIToggle_Validate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no function every value is answered with false.
            UIToggle.Validate fn = (bool param0) => { return false; };
            return fn;
        }

        if (!flag)
        {
            UIToggle_Validate_Event target = new UIToggle_Validate_Event(func);
            UIToggle.Validate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIToggle_Validate_Event target = new UIToggle_Validate_Event(func, self);
            UIToggle.Validate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UIToggle.Validate.
    /// </summary>
    bool Check_UIToggle_Validate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIToggle.Validate), L, pos);
    }

    /// <summary>
    /// Pushes a UIToggle.Validate onto the Lua stack.
    /// </summary>
    void Push_UIToggle_Validate(IntPtr L, UIToggle.Validate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWrapContent.OnInitializeItem, which passes a GameObject and two ints; a null
    /// func gives a no-op.
    /// </summary>
    public UIWrapContent.OnInitializeItem UIWrapContent_OnInitializeItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWrapContent.OnInitializeItem fn = (UnityEngine.GameObject param0, int param1, int param2) => { };
            return fn;
        }

        if (!flag)
        {
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func);
            UIWrapContent.OnInitializeItem d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func, self);
            UIWrapContent.OnInitializeItem d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnInitializeItem.
    /// </summary>
    bool Check_UIWrapContent_OnInitializeItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWrapContent.OnInitializeItem), L, pos);
    }

    /// <summary>
    /// Pushes an OnInitializeItem onto the Lua stack.
    /// </summary>
    void Push_UIWrapContent_OnInitializeItem(IntPtr L, UIWrapContent.OnInitializeItem o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWidget.OnVisibleChange, taking a bool; a null func gives an empty lambda.
    /// </summary>
    public UIWidget.OnVisibleChange UIWidget_OnVisibleChange(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.OnVisibleChange fn = (bool param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnVisibleChange_Event target = new UIWidget_OnVisibleChange_Event(func);
            UIWidget.OnVisibleChange d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnVisibleChange_Event target = new UIWidget_OnVisibleChange_Event(func, self);
            UIWidget.OnVisibleChange d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnVisibleChange.
    /// </summary>
    bool Check_UIWidget_OnVisibleChange(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnVisibleChange), L, pos);
    }

    /// <summary>
    /// Pushes an OnVisibleChange onto the Lua stack.
    /// </summary>
    void Push_UIWidget_OnVisibleChange(IntPtr L, UIWidget.OnVisibleChange o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWidget.OnDimensionsChanged with no parameters; flag decides whether self is
    /// passed.
    /// </summary>
    public UIWidget.OnDimensionsChanged UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.OnDimensionsChanged fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func);
            UIWidget.OnDimensionsChanged d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func, self);
            UIWidget.OnDimensionsChanged d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnDimensionsChanged.
    /// </summary>
    bool Check_UIWidget_OnDimensionsChanged(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnDimensionsChanged), L, pos);
    }

    /// <summary>
    /// Pushes an OnDimensionsChanged onto the Lua stack.
    /// </summary>
    void Push_UIWidget_OnDimensionsChanged(IntPtr L, UIWidget.OnDimensionsChanged o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWidget.OnPostFillCallback, the widest signature here: a widget, an int and
    /// three BetterList buffers.
    /// </summary>
    public UIWidget.OnPostFillCallback UIWidget_OnPostFillCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op accepts all five arguments and leaves the lists untouched.
            UIWidget.OnPostFillCallback fn = (UIWidget param0, int param1, BetterList<UnityEngine.Vector3> param2, BetterList<UnityEngine.Vector2> param3, BetterList<UnityEngine.Color32> param4) => { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnPostFillCallback_Event target = new UIWidget_OnPostFillCallback_Event(func);
            UIWidget.OnPostFillCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnPostFillCallback_Event target = new UIWidget_OnPostFillCallback_Event(func, self);
            UIWidget.OnPostFillCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnPostFillCallback.
    /// </summary>
    bool Check_UIWidget_OnPostFillCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnPostFillCallback), L, pos);
    }

    /// <summary>
    /// Pushes an OnPostFillCallback onto the Lua stack.
    /// </summary>
    void Push_UIWidget_OnPostFillCallback(IntPtr L, UIWidget.OnPostFillCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIDrawCall.OnRenderCallback, which receives a Material; a null func gives a
    /// no-op.
    /// </summary>
    public UIDrawCall.OnRenderCallback UIDrawCall_OnRenderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIDrawCall.OnRenderCallback fn = (UnityEngine.Material param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIDrawCall_OnRenderCallback_Event target = new UIDrawCall_OnRenderCallback_Event(func);
            UIDrawCall.OnRenderCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIDrawCall_OnRenderCallback_Event target = new UIDrawCall_OnRenderCallback_Event(func, self);
            UIDrawCall.OnRenderCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnRenderCallback.
    /// </summary>
    bool Check_UIDrawCall_OnRenderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnRenderCallback), L, pos);
    }

    /// <summary>
    /// Pushes an OnRenderCallback onto the Lua stack.
    /// </summary>
    void Push_UIDrawCall_OnRenderCallback(IntPtr L, UIDrawCall.OnRenderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWidget.HitCheck, which maps a Vector3 to a bool answered by Lua.
    /// </summary>
    public UIWidget.HitCheck UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default for a missing function: no point is reported as a hit.
            UIWidget.HitCheck fn = (UnityEngine.Vector3 param0) => { return false; };
            return fn;
        }

        if (!flag)
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func);
            UIWidget.HitCheck d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func, self);
            UIWidget.HitCheck d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a HitCheck.
    /// </summary>
    bool Check_UIWidget_HitCheck(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.HitCheck), L, pos);
    }

    /// <summary>
    /// Pushes a HitCheck onto the Lua stack.
    /// </summary>
    void Push_UIWidget_HitCheck(IntPtr L, UIWidget.HitCheck o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIWidget.OnDrawCallChanged, taking a UIDrawCall; a null func gives an empty
    /// lambda.
    /// </summary>
    public UIWidget.OnDrawCallChanged UIWidget_OnDrawCallChanged(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.OnDrawCallChanged fn = (UIDrawCall param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnDrawCallChanged_Event target = new UIWidget_OnDrawCallChanged_Event(func);
            UIWidget.OnDrawCallChanged d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnDrawCallChanged_Event target = new UIWidget_OnDrawCallChanged_Event(func, self);
            UIWidget.OnDrawCallChanged d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnDrawCallChanged.
    /// </summary>
    bool Check_UIWidget_OnDrawCallChanged(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnDrawCallChanged), L, pos);
    }

    /// <summary>
    /// Pushes an OnDrawCallChanged onto the Lua stack.
    /// </summary>
    void Push_UIWidget_OnDrawCallChanged(IntPtr L, UIWidget.OnDrawCallChanged o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIAtlas.delGetSpriteAtlasMap, a parameterless getter whose result comes from
    /// Lua.
    /// </summary>
    public UIAtlas.delGetSpriteAtlasMap UIAtlas_delGetSpriteAtlasMap(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function the getter returns null.
            UIAtlas.delGetSpriteAtlasMap fn = () => { return null; };
            return fn;
        }

        if (!flag)
        {
            UIAtlas_delGetSpriteAtlasMap_Event target = new UIAtlas_delGetSpriteAtlasMap_Event(func);
            UIAtlas.delGetSpriteAtlasMap d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIAtlas_delGetSpriteAtlasMap_Event target = new UIAtlas_delGetSpriteAtlasMap_Event(func, self);
            UIAtlas.delGetSpriteAtlasMap d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a delGetSpriteAtlasMap.
    /// </summary>
    bool Check_UIAtlas_delGetSpriteAtlasMap(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIAtlas.delGetSpriteAtlasMap), L, pos);
    }

    /// <summary>
    /// Pushes a delGetSpriteAtlasMap onto the Lua stack.
    /// </summary>
    void Push_UIAtlas_delGetSpriteAtlasMap(IntPtr L, UIAtlas.delGetSpriteAtlasMap o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.GetKeyStateFunc, which answers a KeyCode query with a bool; a null func
    /// answers false for every key.
    /// </summary>
    public UICamera.GetKeyStateFunc UICamera_GetKeyStateFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetKeyStateFunc fn = (UnityEngine.KeyCode param0) => { return false; };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetKeyStateFunc_Event target = new UICamera_GetKeyStateFunc_Event(func);
            UICamera.GetKeyStateFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetKeyStateFunc_Event target = new UICamera_GetKeyStateFunc_Event(func, self);
            UICamera.GetKeyStateFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a GetKeyStateFunc.
    /// </summary>
    bool Check_UICamera_GetKeyStateFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetKeyStateFunc), L, pos);
    }

    /// <summary>
    /// Pushes a GetKeyStateFunc onto the Lua stack.
    /// </summary>
    void Push_UICamera_GetKeyStateFunc(IntPtr L, UICamera.GetKeyStateFunc o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.GetAxisFunc, which maps an axis name to a number.
    /// </summary>
    public UICamera.GetAxisFunc UICamera_GetAxisFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default for a missing function: 0 for any axis name.
            UICamera.GetAxisFunc fn = (string param0) => { return 0; };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetAxisFunc_Event target = new UICamera_GetAxisFunc_Event(func);
            UICamera.GetAxisFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetAxisFunc_Event target = new UICamera_GetAxisFunc_Event(func, self);
            UICamera.GetAxisFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a GetAxisFunc.
    /// </summary>
    bool Check_UICamera_GetAxisFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetAxisFunc), L, pos);
    }

    /// <summary>
    /// Pushes a GetAxisFunc onto the Lua stack.
    /// </summary>
    void Push_UICamera_GetAxisFunc(IntPtr L, UICamera.GetAxisFunc o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.GetAnyKeyFunc, a parameterless bool query; a null func always answers
    /// false.
    /// </summary>
    public UICamera.GetAnyKeyFunc UICamera_GetAnyKeyFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetAnyKeyFunc fn = () => { return false; };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetAnyKeyFunc_Event target = new UICamera_GetAnyKeyFunc_Event(func);
            UICamera.GetAnyKeyFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetAnyKeyFunc_Event target = new UICamera_GetAnyKeyFunc_Event(func, self);
            UICamera.GetAnyKeyFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a GetAnyKeyFunc.
    /// </summary>
    bool Check_UICamera_GetAnyKeyFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetAnyKeyFunc), L, pos);
    }

    /// <summary>
    /// Pushes a GetAnyKeyFunc onto the Lua stack.
    /// </summary>
    void Push_UICamera_GetAnyKeyFunc(IntPtr L, UICamera.GetAnyKeyFunc o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.OnScreenResize with no parameters; a null func gives an empty callback.
    /// </summary>
    public UICamera.OnScreenResize UICamera_OnScreenResize(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnScreenResize fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func);
            UICamera.OnScreenResize d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func, self);
            UICamera.OnScreenResize d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnScreenResize.
    /// </summary>
    bool Check_UICamera_OnScreenResize(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnScreenResize), L, pos);
    }

    /// <summary>
    /// Pushes an OnScreenResize onto the Lua stack.
    /// </summary>
    void Push_UICamera_OnScreenResize(IntPtr L, UICamera.OnScreenResize o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.OnCustomInput, a parameterless callback; flag decides whether self is
    /// passed.
    /// </summary>
    public UICamera.OnCustomInput UICamera_OnCustomInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnCustomInput fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func);
            UICamera.OnCustomInput d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func, self);
            UICamera.OnCustomInput d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnCustomInput.
    /// </summary>
    bool Check_UICamera_OnCustomInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnCustomInput), L, pos);
    }

    /// <summary>
    /// Pushes an OnCustomInput onto the Lua stack.
    /// </summary>
    void Push_UICamera_OnCustomInput(IntPtr L, UICamera.OnCustomInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.OnSchemeChange with no parameters; a null func gives an empty lambda.
    /// </summary>
    public UICamera.OnSchemeChange UICamera_OnSchemeChange(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnSchemeChange fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnSchemeChange_Event target = new UICamera_OnSchemeChange_Event(func);
            UICamera.OnSchemeChange d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnSchemeChange_Event target = new UICamera_OnSchemeChange_Event(func, self);
            UICamera.OnSchemeChange d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnSchemeChange.
    /// </summary>
    bool Check_UICamera_OnSchemeChange(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnSchemeChange), L, pos);
    }

    /// <summary>
    /// Pushes an OnSchemeChange onto the Lua stack.
    /// </summary>
    void Push_UICamera_OnSchemeChange(IntPtr L, UICamera.OnSchemeChange o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.VoidDelegate, which despite its name takes one GameObject; a null func
    /// gives a no-op.
    /// </summary>
    public UICamera.VoidDelegate UICamera_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.VoidDelegate fn = (UnityEngine.GameObject param0) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_VoidDelegate_Event target = new UICamera_VoidDelegate_Event(func);
            UICamera.VoidDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_VoidDelegate_Event target = new UICamera_VoidDelegate_Event(func, self);
            UICamera.VoidDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UICamera.VoidDelegate.
    /// </summary>
    bool Check_UICamera_VoidDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.VoidDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a UICamera.VoidDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_VoidDelegate(IntPtr L, UICamera.VoidDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.BoolDelegate, taking a GameObject and a bool.
    /// </summary>
    public UICamera.BoolDelegate UICamera_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.BoolDelegate fn = (UnityEngine.GameObject param0, bool param1) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_BoolDelegate_Event target = new UICamera_BoolDelegate_Event(func);
            UICamera.BoolDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_BoolDelegate_Event target = new UICamera_BoolDelegate_Event(func, self);
            UICamera.BoolDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a BoolDelegate.
    /// </summary>
    bool Check_UICamera_BoolDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.BoolDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a BoolDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_BoolDelegate(IntPtr L, UICamera.BoolDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.FloatDelegate, taking a GameObject and a float; a null func gives a
    /// no-op.
    /// </summary>
    public UICamera.FloatDelegate UICamera_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.FloatDelegate fn = (UnityEngine.GameObject param0, float param1) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_FloatDelegate_Event target = new UICamera_FloatDelegate_Event(func);
            UICamera.FloatDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_FloatDelegate_Event target = new UICamera_FloatDelegate_Event(func, self);
            UICamera.FloatDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a FloatDelegate.
    /// </summary>
    bool Check_UICamera_FloatDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.FloatDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a FloatDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_FloatDelegate(IntPtr L, UICamera.FloatDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.VectorDelegate, taking a GameObject and a Vector2.
    /// </summary>
    public UICamera.VectorDelegate UICamera_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.VectorDelegate fn = (UnityEngine.GameObject param0, UnityEngine.Vector2 param1) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_VectorDelegate_Event target = new UICamera_VectorDelegate_Event(func);
            UICamera.VectorDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_VectorDelegate_Event target = new UICamera_VectorDelegate_Event(func, self);
            UICamera.VectorDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a VectorDelegate.
    /// </summary>
    bool Check_UICamera_VectorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.VectorDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a VectorDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_VectorDelegate(IntPtr L, UICamera.VectorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.ObjectDelegate, which receives two GameObjects; a null func ignores
    /// both.
    /// </summary>
    public UICamera.ObjectDelegate UICamera_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.ObjectDelegate fn = (UnityEngine.GameObject param0, UnityEngine.GameObject param1) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_ObjectDelegate_Event target = new UICamera_ObjectDelegate_Event(func);
            UICamera.ObjectDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_ObjectDelegate_Event target = new UICamera_ObjectDelegate_Event(func, self);
            UICamera.ObjectDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an ObjectDelegate.
    /// </summary>
    bool Check_UICamera_ObjectDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.ObjectDelegate), L, pos);
    }

    /// <summary>
    /// Pushes an ObjectDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_ObjectDelegate(IntPtr L, UICamera.ObjectDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.KeyCodeDelegate, taking a GameObject and a KeyCode.
    /// </summary>
    public UICamera.KeyCodeDelegate UICamera_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.KeyCodeDelegate fn = (UnityEngine.GameObject param0, UnityEngine.KeyCode param1) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_KeyCodeDelegate_Event target = new UICamera_KeyCodeDelegate_Event(func);
            UICamera.KeyCodeDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_KeyCodeDelegate_Event target = new UICamera_KeyCodeDelegate_Event(func, self);
            UICamera.KeyCodeDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a KeyCodeDelegate.
    /// </summary>
    bool Check_UICamera_KeyCodeDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.KeyCodeDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a KeyCodeDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_KeyCodeDelegate(IntPtr L, UICamera.KeyCodeDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.MoveDelegate, which receives a Vector2; a null func gives a no-op.
    /// </summary>
    public UICamera.MoveDelegate UICamera_MoveDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.MoveDelegate fn = (UnityEngine.Vector2 param0) => { };
            return fn;
        }

        if (!flag)
        {
            UICamera_MoveDelegate_Event target = new UICamera_MoveDelegate_Event(func);
            UICamera.MoveDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_MoveDelegate_Event target = new UICamera_MoveDelegate_Event(func, self);
            UICamera.MoveDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a MoveDelegate.
    /// </summary>
    bool Check_UICamera_MoveDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.MoveDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a MoveDelegate onto the Lua stack.
    /// </summary>
    void Push_UICamera_MoveDelegate(IntPtr L, UICamera.MoveDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.GetTouchCountCallback, a parameterless int query answered by Lua.
    /// </summary>
    public UICamera.GetTouchCountCallback UICamera_GetTouchCountCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function the count is always 0.
            UICamera.GetTouchCountCallback fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetTouchCountCallback_Event target = new UICamera_GetTouchCountCallback_Event(func);
            UICamera.GetTouchCountCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetTouchCountCallback_Event target = new UICamera_GetTouchCountCallback_Event(func, self);
            UICamera.GetTouchCountCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a GetTouchCountCallback.
    /// </summary>
    bool Check_UICamera_GetTouchCountCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCountCallback), L, pos);
    }

    /// <summary>
    /// Pushes a GetTouchCountCallback onto the Lua stack.
    /// </summary>
    void Push_UICamera_GetTouchCountCallback(IntPtr L, UICamera.GetTouchCountCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UICamera.GetTouchCallback, which maps an int index to a reference result.
    /// </summary>
    public UICamera.GetTouchCallback UICamera_GetTouchCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default for a missing function: null for every index.
            UICamera.GetTouchCallback fn = (int param0) => { return null; };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetTouchCallback_Event target = new UICamera_GetTouchCallback_Event(func);
            UICamera.GetTouchCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetTouchCallback_Event target = new UICamera_GetTouchCallback_Event(func, self);
            UICamera.GetTouchCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a GetTouchCallback.
    /// </summary>
    bool Check_UICamera_GetTouchCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCallback), L, pos);
    }

    /// <summary>
    /// Pushes a GetTouchCallback onto the Lua stack.
    /// </summary>
    void Push_UICamera_GetTouchCallback(IntPtr L, UICamera.GetTouchCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIInput.OnValidate, which receives the text, a position and a char and returns a
    /// char.
    /// </summary>
    public UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function every character is answered with the null character '\0'.
            UIInput.OnValidate fn = (string param0, int param1, char param2) => { return '\0'; };
            return fn;
        }

        if (!flag)
        {
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func);
            UIInput.OnValidate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func, self);
            UIInput.OnValidate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UIInput.OnValidate.
    /// </summary>
    bool Check_UIInput_OnValidate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIInput.OnValidate), L, pos);
    }

    /// <summary>
    /// Pushes a UIInput.OnValidate onto the Lua stack.
    /// </summary>
    void Push_UIInput_OnValidate(IntPtr L, UIInput.OnValidate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIPanel.OnGeometryUpdated with no parameters; a null func gives an empty
    /// callback.
    /// </summary>
    public UIPanel.OnGeometryUpdated UIPanel_OnGeometryUpdated(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPanel.OnGeometryUpdated fn = () => { };
            return fn;
        }

        if (!flag)
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func);
            UIPanel.OnGeometryUpdated d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func, self);
            UIPanel.OnGeometryUpdated d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnGeometryUpdated.
    /// </summary>
    bool Check_UIPanel_OnGeometryUpdated(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPanel.OnGeometryUpdated), L, pos);
    }

    /// <summary>
    /// Pushes an OnGeometryUpdated onto the Lua stack.
    /// </summary>
    void Push_UIPanel_OnGeometryUpdated(IntPtr L, UIPanel.OnGeometryUpdated o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIPanel.OnClippingMoved, which receives the panel; a null func gives a no-op.
    /// </summary>
    public UIPanel.OnClippingMoved UIPanel_OnClippingMoved(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPanel.OnClippingMoved fn = (UIPanel param0) => { };
            return fn;
        }

        if (!flag)
        {
            UIPanel_OnClippingMoved_Event target = new UIPanel_OnClippingMoved_Event(func);
            UIPanel.OnClippingMoved d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnClippingMoved_Event target = new UIPanel_OnClippingMoved_Event(func, self);
            UIPanel.OnClippingMoved d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnClippingMoved.
    /// </summary>
    bool Check_UIPanel_OnClippingMoved(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPanel.OnClippingMoved), L, pos);
    }

    /// <summary>
    /// Pushes an OnClippingMoved onto the Lua stack.
    /// </summary>
    void Push_UIPanel_OnClippingMoved(IntPtr L, UIPanel.OnClippingMoved o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UITexture.ReduceResRefDelegate, taking a GameObject and a string; flag decides
    /// whether self is passed.
    /// </summary>
    public UITexture.ReduceResRefDelegate UITexture_ReduceResRefDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UITexture.ReduceResRefDelegate fn = (UnityEngine.GameObject param0, string param1) => { };
            return fn;
        }

        if (!flag)
        {
            UITexture_ReduceResRefDelegate_Event target = new UITexture_ReduceResRefDelegate_Event(func);
            UITexture.ReduceResRefDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITexture_ReduceResRefDelegate_Event target = new UITexture_ReduceResRefDelegate_Event(func, self);
            UITexture.ReduceResRefDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a ReduceResRefDelegate.
    /// </summary>
    bool Check_UITexture_ReduceResRefDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UITexture.ReduceResRefDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a ReduceResRefDelegate onto the Lua stack.
    /// </summary>
    void Push_UITexture_ReduceResRefDelegate(IntPtr L, UITexture.ReduceResRefDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for SpringPosition.OnFinished with no parameters; a null func gives an empty lambda.
    /// </summary>
    public SpringPosition.OnFinished SpringPosition_OnFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            SpringPosition.OnFinished fn = () => { };
            return fn;
        }

        if (!flag)
        {
            SpringPosition_OnFinished_Event target = new SpringPosition_OnFinished_Event(func);
            SpringPosition.OnFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            SpringPosition_OnFinished_Event target = new SpringPosition_OnFinished_Event(func, self);
            SpringPosition.OnFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a SpringPosition.OnFinished.
    /// </summary>
    bool Check_SpringPosition_OnFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(SpringPosition.OnFinished), L, pos);
    }

    /// <summary>
    /// Pushes a SpringPosition.OnFinished onto the Lua stack.
    /// </summary>
    void Push_SpringPosition_OnFinished(IntPtr L, SpringPosition.OnFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UITweener.OnFinishedCallBack, taking a bool; a null func ignores it.
    /// </summary>
    public UITweener.OnFinishedCallBack UITweener_OnFinishedCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UITweener.OnFinishedCallBack fn = (bool param0) => { };
            return fn;
        }

        if (!flag)
        {
            UITweener_OnFinishedCallBack_Event target = new UITweener_OnFinishedCallBack_Event(func);
            UITweener.OnFinishedCallBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITweener_OnFinishedCallBack_Event target = new UITweener_OnFinishedCallBack_Event(func, self);
            UITweener.OnFinishedCallBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnFinishedCallBack.
    /// </summary>
    bool Check_UITweener_OnFinishedCallBack(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UITweener.OnFinishedCallBack), L, pos);
    }

    /// <summary>
    /// Pushes an OnFinishedCallBack onto the Lua stack.
    /// </summary>
    void Push_UITweener_OnFinishedCallBack(IntPtr L, UITweener.OnFinishedCallBack o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for EventDelegate.Callback, a parameterless callback; flag picks Call or
    /// CallWithSelf.
    /// </summary>
    public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EventDelegate.Callback fn = () => { };
            return fn;
        }

        if (!flag)
        {
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func);
            EventDelegate.Callback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func, self);
            EventDelegate.Callback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an EventDelegate.Callback.
    /// </summary>
    bool Check_EventDelegate_Callback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos);
    }

    /// <summary>
    /// Pushes an EventDelegate.Callback onto the Lua stack.
    /// </summary>
    void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIExFrameASprite.ReduceAtlasCountDelegate, taking the sprite component and a
    /// string.
    /// </summary>
    public UIExFrameASprite.ReduceAtlasCountDelegate UIExFrameASprite_ReduceAtlasCountDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIExFrameASprite.ReduceAtlasCountDelegate fn = (UIExFrameASprite param0, string param1) => { };
            return fn;
        }

        if (!flag)
        {
            UIExFrameASprite_ReduceAtlasCountDelegate_Event target = new UIExFrameASprite_ReduceAtlasCountDelegate_Event(func);
            UIExFrameASprite.ReduceAtlasCountDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIExFrameASprite_ReduceAtlasCountDelegate_Event target = new UIExFrameASprite_ReduceAtlasCountDelegate_Event(func, self);
            UIExFrameASprite.ReduceAtlasCountDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a ReduceAtlasCountDelegate.
    /// </summary>
    bool Check_UIExFrameASprite_ReduceAtlasCountDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIExFrameASprite.ReduceAtlasCountDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a ReduceAtlasCountDelegate onto the Lua stack.
    /// </summary>
    void Push_UIExFrameASprite_ReduceAtlasCountDelegate(IntPtr L, UIExFrameASprite.ReduceAtlasCountDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIHelper.DoLuaString, which takes a string and returns a reference result.
    /// </summary>
    public UIHelper.DoLuaString UIHelper_DoLuaString(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function every call returns null.
            UIHelper.DoLuaString fn = (string param0) => { return null; };
            return fn;
        }

        if (!flag)
        {
            UIHelper_DoLuaString_Event target = new UIHelper_DoLuaString_Event(func);
            UIHelper.DoLuaString d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIHelper_DoLuaString_Event target = new UIHelper_DoLuaString_Event(func, self);
            UIHelper.DoLuaString d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DoLuaString.
    /// </summary>
    bool Check_UIHelper_DoLuaString(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIHelper.DoLuaString), L, pos);
    }

    /// <summary>
    /// Pushes a DoLuaString onto the Lua stack.
    /// </summary>
    void Push_UIHelper_DoLuaString(IntPtr L, UIHelper.DoLuaString o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIHelper.CallLuaFunction, taking an object and an object array and returning a
    /// reference result.
    /// </summary>
    public UIHelper.CallLuaFunction UIHelper_CallLuaFunction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op drops both arguments and returns null.
            UIHelper.CallLuaFunction fn = (object param0, object[] param1) => { return null; };
            return fn;
        }

        if (!flag)
        {
            UIHelper_CallLuaFunction_Event target = new UIHelper_CallLuaFunction_Event(func);
            UIHelper.CallLuaFunction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIHelper_CallLuaFunction_Event target = new UIHelper_CallLuaFunction_Event(func, self);
            UIHelper.CallLuaFunction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a CallLuaFunction.
    /// </summary>
    bool Check_UIHelper_CallLuaFunction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIHelper.CallLuaFunction), L, pos);
    }

    /// <summary>
    /// Pushes a CallLuaFunction onto the Lua stack.
    /// </summary>
    void Push_UIHelper_CallLuaFunction(IntPtr L, UIHelper.CallLuaFunction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIHelper.QLog, which receives a format string and an argument array; a null func
    /// logs nothing.
    /// </summary>
    public UIHelper.QLog UIHelper_QLog(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIHelper.QLog fn = (string param0, object[] param1) => { };
            return fn;
        }

        if (!flag)
        {
            UIHelper_QLog_Event target = new UIHelper_QLog_Event(func);
            UIHelper.QLog d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIHelper_QLog_Event target = new UIHelper_QLog_Event(func, self);
            UIHelper.QLog d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a UIHelper.QLog.
    /// </summary>
    bool Check_UIHelper_QLog(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIHelper.QLog), L, pos);
    }

    /// <summary>
    /// Pushes a UIHelper.QLog onto the Lua stack.
    /// </summary>
    void Push_UIHelper_QLog(IntPtr L, UIHelper.QLog o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for UIHelper.QIfLog, with the same string and object[] shape as QLog; a null func
    /// does nothing.
    /// </summary>
    public UIHelper.QIfLog UIHelper_QIfLog(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIHelper.QIfLog fn = (string param0, object[] param1) => { };
            return fn;
        }

        if (!flag)
        {
            UIHelper_QIfLog_Event target = new UIHelper_QIfLog_Event(func);
            UIHelper.QIfLog d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIHelper_QIfLog_Event target = new UIHelper_QIfLog_Event(func, self);
            UIHelper.QIfLog d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a QIfLog.
    /// </summary>
    bool Check_UIHelper_QIfLog(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIHelper.QIfLog), L, pos);
    }

    /// <summary>
    /// Pushes a QIfLog onto the Lua stack.
    /// </summary>
    void Push_UIHelper_QIfLog(IntPtr L, UIHelper.QIfLog o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for ExUIToggle.Validate, a bool-to-bool check answered by Lua.
    /// </summary>
    public ExUIToggle.Validate ExUIToggle_Validate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Missing function: every value is answered with false, as for UIToggle.Validate.
            ExUIToggle.Validate fn = (bool param0) => { return false; };
            return fn;
        }

        if (!flag)
        {
            ExUIToggle_Validate_Event target = new ExUIToggle_Validate_Event(func);
            ExUIToggle.Validate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            ExUIToggle_Validate_Event target = new ExUIToggle_Validate_Event(func, self);
            ExUIToggle.Validate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an ExUIToggle.Validate.
    /// </summary>
    bool Check_ExUIToggle_Validate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(ExUIToggle.Validate), L, pos);
    }

    /// <summary>
    /// Pushes an ExUIToggle.Validate onto the Lua stack.
    /// </summary>
    void Push_ExUIToggle_Validate(IntPtr L, ExUIToggle.Validate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for Localization.LoadFunction, which maps a string to a reference result.
    /// </summary>
    public Localization.LoadFunction Localization_LoadFunction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function every call returns null.
            Localization.LoadFunction fn = (string param0) => { return null; };
            return fn;
        }

        if (!flag)
        {
            Localization_LoadFunction_Event target = new Localization_LoadFunction_Event(func);
            Localization.LoadFunction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Localization_LoadFunction_Event target = new Localization_LoadFunction_Event(func, self);
            Localization.LoadFunction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a LoadFunction.
    /// </summary>
    bool Check_Localization_LoadFunction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Localization.LoadFunction), L, pos);
    }

    /// <summary>
    /// Pushes a LoadFunction onto the Lua stack.
    /// </summary>
    void Push_Localization_LoadFunction(IntPtr L, Localization.LoadFunction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creator for Localization.OnLocalizeNotification with no parameters; a null func gives an
    /// empty callback.
    /// </summary>
    public Localization.OnLocalizeNotification Localization_OnLocalizeNotification(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Localization.OnLocalizeNotification fn = () => { };
            return fn;
        }

        if (!flag)
        {
            Localization_OnLocalizeNotification_Event target = new Localization_OnLocalizeNotification_Event(func);
            Localization.OnLocalizeNotification d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Localization_OnLocalizeNotification_Event target = new Localization_OnLocalizeNotification_Event(func, self);
            Localization.OnLocalizeNotification d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an OnLocalizeNotification.
    /// </summary>
    bool Check_Localization_OnLocalizeNotification(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Localization.OnLocalizeNotification), L, pos);
    }

    /// <summary>
    /// Pushes an OnLocalizeNotification onto the Lua stack.
    /// </summary>
    void Push_Localization_OnLocalizeNotification(IntPtr L, Localization.OnLocalizeNotification o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;int&gt;: each value the tween sets is passed to the Lua function as
    /// a number.
    /// </summary>
    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The int is pushed with the int overload and is the only Lua argument.
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;uint&gt;: the Lua function returns the current value as a number.
    /// </summary>
    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public uint Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckNumber yields a double, which the cast truncates: 7.9 returned from Lua becomes
            // 7.
            var ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public uint CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // The self form converts its result the same way.
            var ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Adapter for DOSetter&lt;uint&gt;, pushing each new value to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The uint is the single Lua argument.
        /// </summary>
        public void Call(uint param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(uint param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;long&gt;, reading the Lua result as a number.
    /// </summary>
    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public long Call()
        {
            func.BeginPCall();
            func.PCall();
            // The double from CheckNumber is truncated to long; above 2^53 a double cannot hold
            // every integer, so large values may not round-trip exactly.
            var ret = (long)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public long CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (long)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Adapter for DOSetter&lt;long&gt;, passing each value to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(long param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, then the long value.
        /// </summary>
        public void CallWithSelf(long param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;ulong&gt;; the Lua result is read as a number.
    /// </summary>
    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public ulong Call()
        {
            func.BeginPCall();
            func.PCall();
            // The double is cast to ulong, truncating any fraction, e.g. 12.5 becomes 12.
            var ret = (ulong)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public ulong CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (ulong)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Adapter for DOSetter&lt;ulong&gt;, pushing each new value.
    /// </summary>
    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The ulong is the only Lua argument in this form.
        /// </summary>
        public void Call(ulong param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(ulong param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;string&gt;; the Lua function returns the current text.
    /// </summary>
    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public string Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result must convert to string through CheckObject; it is read before EndPCall
            // clears the stack.
            var ret = (string)func.CheckObject(typeof(string));
            func.EndPCall();
            return ret;
        }

        public string CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (string)func.CheckObject(typeof(string));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Adapter for DOSetter&lt;string&gt;, passing each new text to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Pushes the string as a Lua string argument.
        /// </summary>
        public void Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Vector2&gt;, reading the returned value as a Vector2.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector2 Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckObject converts the result to a boxed Vector2, which the cast unboxes.
            var ret = (UnityEngine.Vector2)func.CheckObject(typeof(UnityEngine.Vector2));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Vector2)func.CheckObject(typeof(UnityEngine.Vector2));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Vector2&gt;, passing each value through the Vector2 overload of
    /// Push.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The vector is the only Lua argument.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Vector3&gt;; the Lua result is read as a Vector3.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector3 Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is checked and unboxed as Vector3 before EndPCall.
            var ret = (UnityEngine.Vector3)func.CheckObject(typeof(UnityEngine.Vector3));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Vector3)func.CheckObject(typeof(UnityEngine.Vector3));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;Vector3&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Vector3&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Vector3&gt;, pushing each new vector with the Vector3 overload.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, then the vector.
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;Vector3&gt;; a null func gives a setter that discards every value,
    /// otherwise flag picks Call or CallWithSelf.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (UnityEngine.Vector3 param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            // Call is bound and recorded on the wrapper when no self is used.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;Vector3&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;Vector3&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Vector4&gt;, reading the Lua result as a Vector4.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector4 Call()
        {
            func.BeginPCall();
            func.PCall();
            // Checked and unboxed as Vector4 while the result is still on the stack.
            var ret = (UnityEngine.Vector4)func.CheckObject(typeof(UnityEngine.Vector4));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Vector4)func.CheckObject(typeof(UnityEngine.Vector4));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;Vector4&gt;; a null func gives a getter returning the default
    /// vector.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Vector4) is all zeros, (0, 0, 0, 0).
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = () => { return default(UnityEngine.Vector4); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;Vector4&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Vector4&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Vector4&gt;; unlike the Vector2 and Vector3 setters it passes the
    /// value through PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            // The vector is boxed to object and pushed by the generic path.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;Vector4&gt;; a null func gives a setter that ignores each value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = (UnityEngine.Vector4 param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;Vector4&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;Vector4&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Quaternion&gt;, reading the Lua result as a Quaternion.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Quaternion Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is checked as Quaternion and unboxed before EndPCall.
            var ret = (UnityEngine.Quaternion)func.CheckObject(typeof(UnityEngine.Quaternion));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Quaternion)func.CheckObject(typeof(UnityEngine.Quaternion));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;Quaternion&gt;; a null func gives a getter returning the default
    /// value.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Quaternion) has all four components 0, which is not the identity rotation
            // (identity has w = 1).
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = () => { return default(UnityEngine.Quaternion); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;Quaternion&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Quaternion&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Quaternion&gt;, passing each rotation to Lua through PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            // The quaternion is boxed and pushed by the generic object path.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;Quaternion&gt;; a null func gives a setter that discards each
    /// rotation.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = (UnityEngine.Quaternion param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;Quaternion&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;Quaternion&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Color&gt;, reading the Lua result as a Color.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Color Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is checked as Color and unboxed before the stack is reset.
            var ret = (UnityEngine.Color)func.CheckObject(typeof(UnityEngine.Color));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Color CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Color)func.CheckObject(typeof(UnityEngine.Color));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;Color&gt;; a null func gives a getter returning the default color.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Color) is (0, 0, 0, 0), fully transparent black.
            DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = () => { return default(UnityEngine.Color); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Color&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Color&gt;, which uses the Color overload of Push rather than
    /// PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            // The color is the only Lua argument in this form.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;Color&gt;; a null func gives a setter that ignores each color.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = (UnityEngine.Color param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;Color&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOGetter&lt;Rect&gt;, reading the Lua result as a Rect.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Rect Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is checked as Rect and unboxed before EndPCall.
            var ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Rect CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;Rect&gt;; a null func gives a getter returning default(Rect), a
    /// zero-size rectangle at the origin.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () => { return default(UnityEngine.Rect); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;Rect&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Rect&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;Rect&gt;, passing each rectangle through PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            // The Rect is boxed and pushed by the generic object path.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;Rect&gt;; a null func gives a setter that discards each rectangle.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (UnityEngine.Rect param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;Rect&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;Rect&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOGetter&lt;RectOffset&gt;; RectOffset is a class, so the result is a reference.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.RectOffset Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckObject validates the result as a RectOffset before the cast.
            var ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            var ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;RectOffset&gt;; a null func gives a getter returning null.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Being a reference type, RectOffset's default here is null rather than a zeroed
            // value.
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () => { return null; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOGetter&lt;RectOffset&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;RectOffset&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DOSetter&lt;RectOffset&gt;, passing the object to Lua through PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            // The RectOffset reference is pushed as userdata.
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;RectOffset&gt;; a null func gives a setter that ignores each value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (UnityEngine.RectOffset param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a DOSetter&lt;RectOffset&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    /// <summary>
    /// Pushes a DOSetter&lt;RectOffset&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for TweenCallback&lt;int&gt;, forwarding one int to the Lua function.
    /// </summary>
    class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.BeginPCall();
            // The int is the only value pushed in this form.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TweenCallback&lt;int&gt;; a null func gives a no-op, otherwise flag picks Call
    /// or CallWithSelf.
    /// </summary>
    public DG.Tweening.TweenCallback<System.Int32> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<System.Int32> fn = (int param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
            DG.Tweening.TweenCallback<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func, self);
            DG.Tweening.TweenCallback<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TweenCallback&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<System.Int32>), L, pos);
    }

    /// <summary>
    /// Pushes a TweenCallback&lt;int&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for TweenCallback&lt;float&gt;, forwarding one float as a Lua number.
    /// </summary>
    class DG_Tweening_TweenCallback_float_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(float param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Self first, then the float.
        /// </summary>
        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for TweenCallback&lt;float&gt;; a null func gives an empty callback.
    /// </summary>
    public DG.Tweening.TweenCallback<System.Single> DG_Tweening_TweenCallback_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<System.Single> fn = (float param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func);
            DG.Tweening.TweenCallback<System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func, self);
            DG.Tweening.TweenCallback<System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as a TweenCallback&lt;float&gt;.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<System.Single>), L, pos);
    }

    /// <summary>
    /// Pushes a TweenCallback&lt;float&gt; onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_TweenCallback_float(IntPtr L, DG.Tweening.TweenCallback<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Adapter for DG.Tweening.EaseFunction: four floats go to Lua and one number comes back.
    /// </summary>
    class DG_Tweening_EaseFunction_Event : LuaDelegate
    {
        public DG_Tweening_EaseFunction_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_EaseFunction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The four floats are pushed in parameter order, so Lua receives them as its first four
        /// parameters.
        /// </summary>
        public float Call(float param0, float param1, float param2, float param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            // The numeric result is narrowed from double to float; a non-number result is rejected
            // by CheckNumber.
            var ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public float CallWithSelf(float param0, float param1, float param2, float param3)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.PCall();
            // The self form reads its result in the same way, after the table and four floats.
            var ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for EaseFunction; a null func gives an ease that returns 0 for any input.
    /// </summary>
    public DG.Tweening.EaseFunction DG_Tweening_EaseFunction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Default ease: 0 whatever the four inputs are.
            DG.Tweening.EaseFunction fn = (float param0, float param1, float param2, float param3) => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func);
            DG.Tweening.EaseFunction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func, self);
            DG.Tweening.EaseFunction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Reports whether the value at pos is acceptable as an EaseFunction.
    /// </summary>
    bool Check_DG_Tweening_EaseFunction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.EaseFunction), L, pos);
    }

    /// <summary>
    /// Pushes an EaseFunction onto the Lua stack.
    /// </summary>
    void Push_DG_Tweening_EaseFunction(IntPtr L, DG.Tweening.EaseFunction o)
    {
        ToLua.Push(L, o);
    }

    private partial class EasyJoystick_JoystickTapHandler_Event
    {
        /// <summary>
        /// Function-only form of the JoystickTapHandler adapter, used when the creator's flag is
        /// false.
        /// </summary>
        public EasyJoystick_JoystickTapHandler_Event(LuaFunction func) : base(func) { }
        /// <summary>
        /// Self form, keeping the table that goes before the MovingJoystick argument.
        /// </summary>
        public EasyJoystick_JoystickTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Forwards the MovingJoystick through PushObject as the only Lua argument.
        /// </summary>
        public void Call(MovingJoystick param0)
        {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
}
