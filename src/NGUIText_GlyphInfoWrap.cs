/*
 * Exposes the fields of NGUIText.GlyphInfo to Lua through the ToLua binding layer. Register builds
 * the class table in a fixed order: open the class, attach the constructor, __tostring, one
 * getter/setter pair per field and GetClassType, then close it. Each callback receives the raw Lua
 * state, reads the instance from stack slot 1 and the value from slot 2, and returns how many
 * values it left on the stack. Every callback catches managed exceptions and hands them to
 * toluaL_exception, so a C# failure becomes a Lua error instead of crossing the native boundary.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NGUIText_GlyphInfoWrap
{
    /// <summary>
    /// Cached once so GetClassType can push the same Type object on every call without
    /// re-evaluating typeof.
    /// </summary>
    private static Type classType = typeof(NGUIText.GlyphInfo);

    /// <summary>
    /// Must run while the LuaState is set up for binding. Every registration has to fall between
    /// BeginClass and EndClass, or it lands in the wrong table.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Declares System.Object as the base, so Lua lookups that miss a GlyphInfo member fall
        // through to the object-level binding.
        L.BeginClass(typeof(NGUIText.GlyphInfo), typeof(System.Object));
        L.RegFunction("New", _CreateNGUIText_GlyphInfo);
        // Delegates Lua's tostring(glyph) to the shared ToLua helper rather than a per-type
        // formatter.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // RegVar pairs a getter and a setter under one Lua field name, so glyph.v0 reads through
        // get_v0 and glyph.v0 = x writes through set_v0.
        L.RegVar("v0", get_v0, set_v0);
        L.RegVar("v1", get_v1, set_v1);
        L.RegVar("u0", get_u0, set_u0);
        L.RegVar("u1", get_u1, set_u1);
        L.RegVar("u2", get_u2, set_u2);
        L.RegVar("u3", get_u3, set_u3);
        L.RegVar("advance", get_advance, set_advance);
        L.RegVar("channel", get_channel, set_channel);
        L.RegVar("fontChannel", get_fontChannel, set_fontChannel);
        // Registered after the fields so Lua code can fetch the System.Type for reflection-style
        // checks.
        L.RegFunction("GetClassType", GetClassType);
        // Closes the class table; nothing registered after this point belongs to GlyphInfo.
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native-callable callback, so it can be passed as a
    /// LuaCSFunction pointer on platforms that need one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNGUIText_GlyphInfo(IntPtr L)
    {
        try
        {

            // lua_gettop gives the number of arguments Lua passed to New.
            int count = LuaDLL.lua_gettop(L);

            // Only the no-argument form is supported: GlyphInfo.New() returns a fresh instance,
            // while GlyphInfo.New(1) has a count of 1 and is rejected with luaL_throw.
            if (count == 0)
            {
                var obj = new NGUIText.GlyphInfo();
                ToLua.PushObject(L, obj);
                return 1;

            }
            else
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NGUIText.GlyphInfo.New");
        }
        catch (Exception e)
        {
            // Converts the managed exception into a Lua error, so the Lua caller sees the failure
            // as a normal error.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type and reports one return value.
        ToLua.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_v0(IntPtr L)
    {
        // Declared outside the try so the catch can still pass whatever was read. If ToObject
        // throws, o stays null and the nil-index message applies.
        object o = null;

        try
        {
            // Slot 1 holds the receiver, because Lua calls field accessors with the table or
            // userdata being indexed.
            o = ToLua.ToObject(L, 1);
            // An explicit cast, so a receiver of another type throws InvalidCastException, which
            // the catch then reports.
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.v0;
            // ToLua.Push picks the Vector2 overload, so Lua gets its vector representation rather
            // than opaque userdata.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // Passing o lets the helper tell a nil receiver apart from other failures; the message
            // is used for the nil case.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index v0 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_v1(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.v1;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index v1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_u0(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.u0;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u0 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_u1(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.u1;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_u2(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.u2;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u2 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_u3(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.u3;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u3 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_advance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.advance;
            // advance is a float and is widened to a Lua number, so a value of 3.5f arrives in Lua
            // as 3.5.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index advance on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_channel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.channel;
            // channel is pushed as a Lua integer rather than a float number.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fontChannel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            var ret = obj.fontChannel;
            // Same integer push as channel, so both index fields read back without a fractional
            // part.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fontChannel on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_v0(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            // Slot 2 is the value on the right of the Lua assignment, converted from ToLua's
            // vector representation into a UnityEngine.Vector2.
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.v0 = arg0;
            // Setters push nothing, so they report zero return values.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index v0 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_v1(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.v1 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index v1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_u0(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.u0 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u0 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_u1(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.u1 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_u2(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.u2 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u2 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_u3(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.u3 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index u3 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_advance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            // luaL_checknumber raises a Lua error when slot 2 is not a number; the double is then
            // narrowed to float, so very precise values lose digits.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.advance = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index advance on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_channel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            // The cast truncates toward zero: assigning 2.7 from Lua stores 2, and -1.9 stores -1.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.channel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fontChannel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            NGUIText.GlyphInfo obj = (NGUIText.GlyphInfo)o;
            // Follows the same check-then-truncate path as set_channel, so fractional input is
            // silently dropped rather than rejected.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.fontChannel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // Setter failures use the same nil-receiver message as the getter for this field, so
            // reads and writes report alike.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fontChannel on a nil value");
        }
    }
}
