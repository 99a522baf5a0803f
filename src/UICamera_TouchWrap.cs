/*
 * Exposes NGUI's UICamera.Touch to Lua through tolua, so scripts can create touches and read or
 * write fingerId, phase, position and tapCount. Register binds a constructor, tostring, a
 * class-type query and one getter/setter pair per field into the Lua class table. Each callback
 * takes its Lua-side target from stack slot 1, and setters take the new value from slot 2. Any
 * managed exception is turned into a Lua error instead of crossing the native boundary.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UICamera_TouchWrap
{
    public UICamera_TouchWrap() {
    }

    /// <summary>
    /// Must be called once while the LuaState is being set up. Every registration has to sit
    /// between BeginClass and EndClass so that it lands in this type's table.
    /// </summary>
    public static void Register(LuaState L) {
        L.BeginClass(typeof(UICamera.Touch), typeof(object), (string)null);
        L.RegFunction("New", _CreateUICamera_Touch);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // RegVar links field access on the Lua side, such as touch.fingerId, to the getter, and
        // assignment to the setter.
        L.RegVar("fingerId", get_fingerId, set_fingerId);
        L.RegVar("phase", get_phase, set_phase);
        L.RegVar("position", get_position, set_position);
        L.RegVar("tapCount", get_tapCount, set_tapCount);
        L.RegFunction("GetClassType", GetClassType);
        L.EndClass();
    }

    /// <summary>
    /// Returns the number of values left on the Lua stack, which is 1 for the new object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateUICamera_Touch(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments is accepted. Touch.New(1), for example, goes to the
            // throw branch.
            if (count == 0)
            {
                UICamera.Touch obj = new UICamera.Touch();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UICamera.Touch.New");
            }
        }
        catch(Exception e)
        {
            // Wraps the exception as a Lua error so it does not unwind through native code.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the cached Type from classType, so no reflection is done per call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        ToLua.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Each getter returns 1 result. If slot 1 is nil or not a Touch, the cast or the field read
    /// throws and the catch reports it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_fingerId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            int ret = obj.fingerId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            // Passing o lets the error helper add the nil-index message when the target was nil.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerId on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_phase(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            TouchPhase ret = obj.phase;
            // Enum values go through ToLua.Push instead of lua_pushinteger.
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_position(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            Vector2 ret = obj.position;
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_tapCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            int ret = obj.tapCount;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
        }
    }

    /// <summary>
    /// Each setter pushes nothing and returns 0. A missing or non-numeric value in slot 2 makes
    /// luaL_checknumber raise a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_fingerId(IntPtr L)
    {
        object o = null;
        
        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            // Lua numbers are doubles, and the int cast drops the fraction: 2.7 becomes 2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.fingerId = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerId on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_phase(IntPtr L)
    {
        object o = null;
        
        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            // The number is converted to an int and then to the enum with no range check, so any
            // integer is stored as given.
            TouchPhase arg0 = (TouchPhase)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.phase = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_position(IntPtr L)
    {
        object o = null;
        
        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            // Reads the Lua value at slot 2 into a Vector2 through tolua's conversion.
            Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.position = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_tapCount(IntPtr L)
    {
        object o = null;
        
        try
        {
            o = ToLua.ToObject(L, 1);
            UICamera.Touch obj = (UICamera.Touch)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tapCount = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
        }
    }

    /// <summary>
    /// Set once when the type initializes and read by GetClassType.
    /// </summary>
    static Type classType = typeof(UICamera.Touch);
}
