/*
 * Exposes AttachFxBuildInfo to Lua through the ToLua binding. Register declares the class on a
 * LuaState and attaches a constructor named New, a Reset method, a __tostring handler,
 * GetClassType, and a getter/setter pair for each of fourteen properties. Each callback receives
 * the raw Lua state and reads its arguments from stack slots: the instance at slot 1 and any new
 * value at slot 2. It then touches the C# object and returns how many values it pushed back. Every
 * callback except GetClassType wraps its work in try/catch and hands any exception to
 * toluaL_exception, whose result becomes the callback's return value.
 */
using System;
using LuaInterface;
using UnityEngine;

public class AttachFxBuildInfoWrap
{
	/// <summary>
	/// The Type object is cached once so GetClassType can push it without evaluating typeof on each
	/// request.
	/// </summary>
	private static Type classType = typeof(AttachFxBuildInfo);

	/// <summary>
	/// Backs AttachFxBuildInfo.New from Lua. Only the zero-argument form exists: with an empty
	/// stack it builds a fresh instance, pushes it and returns 1. Any stack value at all, for
	/// example New(5), takes the else branch and raises the "invalid arguments" error instead of
	/// ignoring the extra value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAttachFxBuildInfo(IntPtr L)
	{
		try
		{
			// count is the number of values on the Lua stack for this call; zero is the only case
			// that constructs.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AttachFxBuildInfo obj = new AttachFxBuildInfo();
				// The new reference is placed on the Lua stack, and the returned 1 tells Lua that
				// one result is waiting there.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AttachFxBuildInfo.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the cached System.Type for AttachFxBuildInfo as a single result. It reads no
	/// arguments and has no try/catch because it only performs a push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Lua-callable Reset. Unlike the property accessors, it validates strictly: CheckArgsCount
    /// requires one stack value and CheckObject requires that value to be an AttachFxBuildInfo. So
    /// obj:Reset() works, while Reset() with no receiver fails before the C# method runs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Reset(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)ToLua.CheckObject<AttachFxBuildInfo>(L, 1);
            obj.Reset();
            // Reset pushes nothing, so zero results are reported to Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Getter pattern repeated for every property below: read the instance from slot 1, cast it,
    /// read the property, push the value with a pusher matching its C# type, and return 1. Among
    /// the later getters, only the pusher differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_PSName(IntPtr L)
    {
        // o is declared outside the try so the catch block can hand toluaL_exception whatever slot
        // 1 yielded, even when the cast or the property read is what failed.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // This is a direct cast, not CheckObject. A value of the wrong type throws
            // InvalidCastException, and a null reference passes the cast but throws at the
            // property read; both land in the catch below.
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            string ret = obj.PSName;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PSName on a nil value");
        }
    }

    /// <summary>
    /// StickMode goes out through PushObject, while FxType, FxWeight and HideFxStrategy, whose
    /// setters take numbers, go out through ToLua.Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_StickMode(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            FxStickMode ret = obj.StickMode;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index StickMode on a nil value");
        }
    }

    /// <summary>
    /// The setter counterpart of this getter takes a Lua number and casts it to TAttachedFxType, so
    /// Lua code that writes FxType passes a numeric value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FxType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            AttachedFX.TAttachedFxType ret = obj.FxType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index FxType on a nil value");
        }
    }

    /// <summary>
    /// The float widens exactly to the double that lua_pushnumber takes, so the read loses nothing.
    /// PlayForwardTime and BreakTime follow the same pattern.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_PlayDelay(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            float ret = obj.PlayDelay;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayDelay on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_PlayForwardTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            float ret = obj.PlayForwardTime;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayForwardTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BreakTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            float ret = obj.BreakTime;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BreakTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FxWeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            FxWeight ret = obj.FxWeight;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index FxWeight on a nil value");
        }
    }

    /// <summary>
    /// Returns the LuaFunction reference last stored by set_SucCallBack, so a callback assigned
    /// from Lua can be read back from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SucCallBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            LuaFunction ret = obj.SucCallBack;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SucCallBack on a nil value");
        }
    }

    /// <summary>
    /// The bool getters for ForceCreate, IgnoreCount and IsMainRole all push through
    /// lua_pushboolean, so Lua receives a boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ForceCreate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            bool ret = obj.ForceCreate;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceCreate on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IgnoreCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            bool ret = obj.IgnoreCount;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IgnoreCount on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_HideFxStrategy(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            FxHideStrategy ret = obj.HideFxStrategy;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideFxStrategy on a nil value");
        }
    }

    /// <summary>
    /// Int properties go out through lua_pushinteger; LayerType does the same.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RepeatTimes(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            int ret = obj.RepeatTimes;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RepeatTimes on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsMainRole(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            bool ret = obj.IsMainRole;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMainRole on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LayerType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            int ret = obj.LayerType;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LayerType on a nil value");
        }
    }

    /// <summary>
    /// Setter pattern: slot 1 is the instance, fetched and cast as in the getters, and slot 2 is
    /// the new value, read by a checker matching the property type. The setter returns 0 because it
    /// pushes nothing. An instance of the wrong type fails at the cast before slot 2 is examined,
    /// whereas a nil instance with a valid value fails only at the assignment.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_PSName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // CheckString reads slot 2 as the string to store.
            string arg0 = ToLua.CheckString(L, 2);
            obj.PSName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PSName on a nil value");
        }
    }

    /// <summary>
    /// StickMode is the only setter that reads its value through CheckObject&lt;FxStickMode&gt;,
    /// matching get_StickMode's PushObject. Lua must therefore hand back a value of that type here
    /// rather than a bare number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_StickMode(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            FxStickMode arg0 = (FxStickMode)ToLua.CheckObject<FxStickMode>(L, 2);
            obj.StickMode = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index StickMode on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_FxType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // FxType arrives as a Lua number and is cast straight to TAttachedFxType with no range
            // check, so any number is accepted. A fractional input is truncated toward zero, for
            // example 2.9 becomes 2.
            AttachedFX.TAttachedFxType arg0 = (AttachedFX.TAttachedFxType)LuaDLL.luaL_checknumber(L, 2);
            obj.FxType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index FxType on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_PlayDelay(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // The double from luaL_checknumber is narrowed to float, so precision beyond float is
            // rounded away. For example, 0.1 is stored as the nearest float. PlayForwardTime and
            // BreakTime narrow the same way.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.PlayDelay = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayDelay on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_PlayForwardTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.PlayForwardTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayForwardTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_BreakTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.BreakTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index BreakTime on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_FxWeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // FxWeight uses the same number-to-type cast as FxType: any number Lua supplies is
            // taken, and fractions are truncated.
            FxWeight arg0 = (FxWeight)LuaDLL.luaL_checknumber(L, 2);
            obj.FxWeight = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index FxWeight on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SucCallBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // CheckLuaFunction reads slot 2 as a Lua function reference that the C# object keeps
            // until it is replaced; get_SucCallBack returns that same reference.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.SucCallBack = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SucCallBack on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ForceCreate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // ForceCreate, IgnoreCount and IsMainRole all read slot 2 through luaL_checkboolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ForceCreate = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceCreate on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_IgnoreCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.IgnoreCount = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IgnoreCount on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_HideFxStrategy(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // Like FxType and FxWeight, HideFxStrategy is set from a plain Lua number cast to the
            // property's type.
            FxHideStrategy arg0 = (FxHideStrategy)LuaDLL.luaL_checknumber(L, 2);
            obj.HideFxStrategy = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index HideFxStrategy on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_RepeatTimes(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // The (int) cast truncates toward zero: 3.9 stores 3 and -1.5 stores -1.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.RepeatTimes = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RepeatTimes on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_IsMainRole(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.IsMainRole = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMainRole on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_LayerType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AttachFxBuildInfo obj = (AttachFxBuildInfo)o;
            // LayerType uses the same truncating int conversion as RepeatTimes, so 4.7 is stored
            // as 4.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.LayerType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LayerType on a nil value");
        }
    }

    /// <summary>
    /// Registers the binding on a LuaState. BeginClass opens the class with System.Object as its
    /// base, and every RegFunction and RegVar up to EndClass attaches to it, so new entries must
    /// sit between those two calls. Each RegVar pairs one Lua property name with its getter and
    /// setter, and the Lua name New maps to _CreateAttachFxBuildInfo.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AttachFxBuildInfo), typeof(System.Object));
		L.RegFunction("Reset", Reset);
		L.RegFunction("New", _CreateAttachFxBuildInfo);
		// Routes Lua's tostring on an instance through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("PSName", get_PSName, set_PSName);
		L.RegVar("StickMode", get_StickMode, set_StickMode);
		L.RegVar("FxType", get_FxType, set_FxType);
		L.RegVar("PlayDelay", get_PlayDelay, set_PlayDelay);
		L.RegVar("PlayForwardTime", get_PlayForwardTime, set_PlayForwardTime);
		L.RegVar("BreakTime", get_BreakTime, set_BreakTime);
		L.RegVar("FxWeight", get_FxWeight, set_FxWeight);
		L.RegVar("SucCallBack", get_SucCallBack, set_SucCallBack);
		L.RegVar("ForceCreate", get_ForceCreate, set_ForceCreate);
		L.RegVar("IgnoreCount", get_IgnoreCount, set_IgnoreCount);
		L.RegVar("HideFxStrategy", get_HideFxStrategy, set_HideFxStrategy);
		L.RegVar("RepeatTimes", get_RepeatTimes, set_RepeatTimes);
		L.RegVar("IsMainRole", get_IsMainRole, set_IsMainRole);
		L.RegVar("LayerType", get_LayerType, set_LayerType);
		L.RegFunction("GetClassType", GetClassType);
		// Closes the class opened by BeginClass; registrations placed after this line would not
		// attach to AttachFxBuildInfo.
		L.EndClass();
	}
}
