/*
 * Exposes the UI.UIRichText component to Lua scripts through ToLua, so Lua can call its insert,
 * render and click methods and read or write its layout, text and default settings. Register
 * builds the Lua class table once: it names MonoBehaviour as the base type and then maps each Lua
 * name to one static callback here. Every callback receives the raw Lua state, reads its arguments
 * by stack position with the target component at position 1, converts them to C# types, calls the
 * component, and pushes any result. Each callback returns the count of values it pushed. Any C#
 * exception is turned into a Lua error instead of escaping.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static callbacks and one cached Type, so it keeps no per-call state; each callback
/// works entirely from the Lua state pointer it is handed.
/// </summary>
public class UI_UIRichTextWrap
{
    /// <summary>
    /// Cached once and handed back by GetClassType, so Lua can obtain the C# Type object for the
    /// wrapped component.
    /// </summary>
    static Type classType = typeof(UI.UIRichText);

    /// <summary>
    /// All the RegFunction and RegVar calls must sit between BeginClass and EndClass, because they
    /// add entries to the class table that BeginClass opens and EndClass closes.
    /// </summary>
    public static void Register(LuaState L)
    {
        // The second argument names MonoBehaviour as the base type of the Lua class; the third
        // argument is null.
        L.BeginClass(typeof(UI.UIRichText), typeof(UnityEngine.MonoBehaviour),null);
        L.RegFunction("InsertElementText", InsertElementText);
        L.RegFunction("InsertElementImage", InsertElementImage);
        L.RegFunction("InsertElementNewline", InsertElementNewline);
        L.RegFunction("RendererData", RendererData);
        L.RegFunction("OnPointerClick", OnPointerClick);
        L.RegFunction("GetChildAlignType", GetChildAlignType);
        // Lua's __eq is routed to op_Equality, which compares with UnityEngine.Object's overloaded
        // == rather than plain reference identity.
        L.RegFunction("__eq", op_Equality);
        // String conversion uses ToLua's shared op_ToString helper, so this class needs no
        // tostring callback of its own.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter callback under one Lua property name. Lua code
        // reads and assigns these names as if they were fields.
        L.RegVar("richText", get_richText, set_richText);
        L.RegVar("alignType", get_alignType, set_alignType);
        L.RegVar("m_hAlignType", get_m_hAlignType, set_m_hAlignType);
        L.RegVar("m_vAlignType", get_m_vAlignType, set_m_vAlignType);
        L.RegVar("rectWidth", get_rectWidth, set_rectWidth);
        L.RegVar("lineHeight", get_lineHeight, set_lineHeight);
        L.RegVar("lineSpace", get_lineSpace, set_lineSpace);
        L.RegVar("globalRaycastTarget", get_globalRaycastTarget, set_globalRaycastTarget);
        L.RegVar("defaultTextSize", get_defaultTextSize, set_defaultTextSize);
        L.RegVar("defaultTextColor", get_defaultTextColor, set_defaultTextColor);
        L.RegVar("defaultFont", get_defaultFont, set_defaultFont);
        L.RegVar("onClick", get_onClick, set_onClick);
        L.RegVar("hAlignType", get_hAlignType, set_hAlignType);
        L.RegVar("vAlignType", get_vAlignType, set_vAlignType);
        L.RegVar("text", get_text, set_text);
        // The realRectHeight and realRectWidth properties get null as their setter, so Lua is
        // given no write path for them and they are read-only from scripts.
        L.RegVar("realRectHeight", get_realRectHeight, null);
        L.RegVar("realRectWidth", get_realRectWidth, null);
        // GetClassType is registered as an ordinary function, not as a property, so Lua calls it
        // rather than indexing it.
        L.RegFunction("GetClassType", GetClassType);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a callback that native code can invoke, which AOT builds
    /// need in order to call into managed code. It takes no arguments and pushes the cached Type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        ToLua.Push(L, classType);
        // The return value tells Lua how many results were pushed. Here it is one.
        return 1;
    }

    /// <summary>
    /// Picks an overload by the stack size, counting the target at position 1. With 14 values, the
    /// last two parameters get null. With 15, position 15 supplies the string and the function is
    /// null. With 16, position 16 adds a Lua function. The leading positions are the same in all
    /// three cases: 2 is a color, 3 a string, 4 an int, 5 through 9 five booleans, 10 a color, 11
    /// an int, 12 a color, and 13 and 14 floats.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InsertElementText(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of values on the stack for this call, including the
            // component itself.
            int count = LuaDLL.lua_gettop(L);

            if (count == 14)
            {
                UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
                // The colors are read with ToColor rather than one of the Check calls that the
                // other parameters use.
                Color arg0 = ToLua.ToColor(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                // The Lua number is a double, and the int cast truncates toward zero, so 12.7
                // becomes 12 and -2.5 becomes -2.
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                // luaL_checkboolean reads the value at the given stack position as a bool.
                bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
                bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
                bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
                bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
                bool arg7 = LuaDLL.luaL_checkboolean(L, 9);
                Color arg8 = ToLua.ToColor(L, 10);
                int arg9 = (int)LuaDLL.luaL_checknumber(L, 11);
                Color arg10 = ToLua.ToColor(L, 12);
                // Both trailing numeric arguments are narrowed from double to float, which may
                // lose precision.
                float arg11 = (float)LuaDLL.luaL_checknumber(L, 13);
                float arg12 = (float)LuaDLL.luaL_checknumber(L, 14);
                // Nulls fill the last two parameters so the one component method serves all three
                // stack sizes.
                obj.InsertElementText(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, null, null);
                return 0;
            }
            else if (count == 15)
            {
                UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
                Color arg0 = ToLua.ToColor(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
                bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
                bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
                bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
                bool arg7 = LuaDLL.luaL_checkboolean(L, 9);
                Color arg8 = ToLua.ToColor(L, 10);
                int arg9 = (int)LuaDLL.luaL_checknumber(L, 11);
                Color arg10 = ToLua.ToColor(L, 12);
                float arg11 = (float)LuaDLL.luaL_checknumber(L, 13);
                float arg12 = (float)LuaDLL.luaL_checknumber(L, 14);
                // Only the 15- and 16-value forms read position 15, as a string.
                string arg13 = ToLua.CheckString(L, 15);
                obj.InsertElementText(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, null);
                return 0;
            }
            else if (count == 16)
            {
                UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
                Color arg0 = ToLua.ToColor(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
                bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
                bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
                bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
                bool arg7 = LuaDLL.luaL_checkboolean(L, 9);
                Color arg8 = ToLua.ToColor(L, 10);
                int arg9 = (int)LuaDLL.luaL_checknumber(L, 11);
                Color arg10 = ToLua.ToColor(L, 12);
                float arg11 = (float)LuaDLL.luaL_checknumber(L, 13);
                float arg12 = (float)LuaDLL.luaL_checknumber(L, 14);
                string arg13 = ToLua.CheckString(L, 15);
                // A callback at position 16 must pass CheckLuaFunction. It is handed to the
                // component as a LuaFunction object.
                LuaFunction arg14 = ToLua.CheckLuaFunction(L, 16);
                obj.InsertElementText(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
                return 0;
            }
            else
            {
                // Any stack size other than 14, 15 or 16 is reported to Lua as an error that names
                // the method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIRichText.InsertElementText");
            }
        }
        catch (Exception e)
        {
            // The catch turns C# exceptions, including failed argument checks, into Lua errors so
            // they do not cross the native call boundary as managed exceptions.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes the component, two strings and an optional Lua function. With 3 stack values the
    /// function is passed as null, with 4 it is read from position 4, and any other count is an
    /// error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InsertElementImage(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                // The three-value form passes null where the four-value form passes its callback.
                obj.InsertElementImage(arg0, arg1, null);
                return 0;
            }
            else if (count == 4)
            {
                UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
                obj.InsertElementImage(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Any stack size other than 3 or 4 is reported to Lua as an error that names the
                // method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIRichText.InsertElementImage");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes only the component. CheckArgsCount makes any extra or missing value an error before
    /// the call is made.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InsertElementNewline(IntPtr L)
    {
        try
        {
            // Exactly one stack value is allowed, and that one value is the component itself.
            ToLua.CheckArgsCount(L, 1);
            UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
            obj.InsertElementNewline();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Also takes only the component, and it pushes nothing back, so Lua receives no result from
    /// the call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RendererData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
            // The call goes straight to the component's RendererData with no arguments read from
            // Lua.
            obj.RendererData();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Lets Lua forward a pointer event to the component. It needs exactly two values: the
    /// component and a PointerEventData.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPointerClick(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
            // CheckObject verifies that position 2 holds a PointerEventData before the cast.
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerClick(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Converts two numeric enum values into a Unity TextAnchor by asking the component, then
    /// pushes the anchor back to Lua as one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetChildAlignType(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UI.UIRichText obj = (UI.UIRichText)ToLua.CheckObject<UI.UIRichText>(L, 1);
            // Each number is truncated to an int and cast to the enum. A C# enum cast does not
            // check that the value is defined, so out-of-range numbers pass through unchanged.
            UI.UIRichText.HAlignType arg0 = (UI.UIRichText.HAlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            UI.UIRichText.VAlignType arg1 = (UI.UIRichText.VAlignType)(int)LuaDLL.luaL_checknumber(L, 3);
            TextAnchor o = obj.GetChildAlignType(arg0, arg1);
            // The TextAnchor is pushed through the ToLua.Push overload, and the return value of 1
            // reports that single result.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Needs two stack values and pushes one boolean result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check. If either operand is not a UnityEngine.Object, the cast
            // throws, and the catch reports that as a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // This is UnityEngine.Object's overloaded operator, under which a destroyed object
            // compares equal to null.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Every getter below follows the same pattern: take the object at position 1, cast it, read
    /// one member, push it, and return 1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_richText(IntPtr L)
    {
        // The variable o is declared outside the try so the catch can pass it to toluaL_exception
        // along with a message about indexing a nil value.
        object o = null;

        try
        {
            // ToObject applies no type check. A nil at position 1 leaves obj null, so the member
            // read throws, while a value of another type fails the cast.
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            string ret = obj.richText;
            // The string is pushed as is.
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // When o is null, the error message about indexing a nil value is passed along; the
            // text depends on the property name.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index richText on a nil value");
        }
    }

    /// <summary>
    /// The AlignType enum is pushed through ToLua.Push rather than as a plain number.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_alignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.AlignType ret = obj.alignType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index alignType on a nil value");
        }
    }

    /// <summary>
    /// This reads m_hAlignType, a separate member from hAlignType, which has its own getter and
    /// setter further down.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_hAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.HAlignType ret = obj.m_hAlignType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hAlignType on a nil value");
        }
    }

    /// <summary>
    /// This reads m_vAlignType, a separate member from vAlignType, which has its own getter and
    /// setter further down.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_vAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.VAlignType ret = obj.m_vAlignType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_vAlignType on a nil value");
        }
    }

    /// <summary>
    /// rectWidth is a float, so it is pushed with lua_pushnumber.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_rectWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            float ret = obj.rectWidth;
            // The float widens to a double on the Lua side without loss.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectWidth on a nil value");
        }
    }

    /// <summary>
    /// lineHeight is an int and is pushed with lua_pushinteger. lineSpace, defaultTextSize and both
    /// realRect getters use the same call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lineHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int ret = obj.lineHeight;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineHeight on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lineSpace(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int ret = obj.lineSpace;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineSpace on a nil value");
        }
    }

    /// <summary>
    /// Pushes the bool as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_globalRaycastTarget(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            bool ret = obj.globalRaycastTarget;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index globalRaycastTarget on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_defaultTextSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int ret = obj.defaultTextSize;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultTextSize on a nil value");
        }
    }

    /// <summary>
    /// defaultTextColor is held as a string, unlike the Color arguments that InsertElementText
    /// takes. Lua reads and writes it as text.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_defaultTextColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            string ret = obj.defaultTextColor;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultTextColor on a nil value");
        }
    }

    /// <summary>
    /// Font is a sealed Unity class, so PushSealed can push it with its declared type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_defaultFont(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            Font ret = obj.defaultFont;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultFont on a nil value");
        }
    }

    /// <summary>
    /// Returns the stored Lua callback as a LuaFunction, the same type that set_onClick stores.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onClick(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            LuaFunction ret = obj.onClick;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
        }
    }

    /// <summary>
    /// hAlignType is exposed separately from m_hAlignType. Each has its own getter and setter, and
    /// the component decides how they relate.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_hAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.HAlignType ret = obj.hAlignType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index hAlignType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_vAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.VAlignType ret = obj.vAlignType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index vAlignType on a nil value");
        }
    }

    /// <summary>
    /// Pushes the component's text string. set_text is its counterpart for writing it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_text(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            string ret = obj.text;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
        }
    }

    /// <summary>
    /// A read-only int. No matching setter exists in this class.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_realRectHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int ret = obj.realRectHeight;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index realRectHeight on a nil value");
        }
    }

    /// <summary>
    /// Also a read-only int pushed with lua_pushinteger.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_realRectWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int ret = obj.realRectWidth;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index realRectWidth on a nil value");
        }
    }

    /// <summary>
    /// Every setter below reads the component from position 1 and the new value from position 2,
    /// assigns the value, and returns 0 because nothing is pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_richText(IntPtr L)
    {
        object o = null;

        try
        {
            // The component is looked up before the value is checked, so a bad value at position 2
            // raises its error first, before the null component is touched.
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // CheckString makes a non-string value at position 2 an error, which the catch below
            // reports.
            string arg0 = ToLua.CheckString(L, 2);
            obj.richText = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index richText on a nil value");
        }
    }

    /// <summary>
    /// Lua passes the enum as a number. It is truncated to an int and then cast, so 2.0 and 2.9
    /// both give the member whose value is 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_alignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // As with GetChildAlignType, the enum cast does not check that the value is defined.
            UI.UIRichText.AlignType arg0 = (UI.UIRichText.AlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.alignType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index alignType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_hAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.HAlignType arg0 = (UI.UIRichText.HAlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.m_hAlignType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_hAlignType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_vAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.VAlignType arg0 = (UI.UIRichText.VAlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.m_vAlignType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_vAlignType on a nil value");
        }
    }

    /// <summary>
    /// The new width arrives as a Lua double and is narrowed to a float.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_rectWidth(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // The narrowing to float may drop precision for large or very fine values.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.rectWidth = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectWidth on a nil value");
        }
    }

    /// <summary>
    /// Truncates toward zero, so 3.9 sets lineHeight to 3. lineSpace and defaultTextSize are
    /// converted the same way.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lineHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // luaL_checknumber raises an error for a non-number before the int cast runs.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.lineHeight = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineHeight on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lineSpace(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.lineSpace = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineSpace on a nil value");
        }
    }

    /// <summary>
    /// Takes a Lua boolean and assigns it to the component's globalRaycastTarget.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_globalRaycastTarget(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // luaL_checkboolean reads position 2 as a bool.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.globalRaycastTarget = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index globalRaycastTarget on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_defaultTextSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.defaultTextSize = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultTextSize on a nil value");
        }
    }

    /// <summary>
    /// Assigns the string straight to defaultTextColor. This class does not parse or check the
    /// color text.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_defaultTextColor(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // CheckString rejects a non-string value at position 2.
            string arg0 = ToLua.CheckString(L, 2);
            obj.defaultTextColor = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultTextColor on a nil value");
        }
    }

    /// <summary>
    /// CheckObject with typeof(Font) makes sure position 2 holds a Font before the cast.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_defaultFont(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // The explicit typeof(Font) gives CheckObject the type to check, matching the
            // PushSealed call in get_defaultFont.
            Font arg0 = (Font)ToLua.CheckObject(L, 2, typeof(Font));
            obj.defaultFont = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultFont on a nil value");
        }
    }

    /// <summary>
    /// Replaces the component's stored onClick callback with the function at position 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onClick(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            // CheckLuaFunction wraps the Lua function so the component can keep it and call it
            // later.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.onClick = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
        }
    }

    /// <summary>
    /// Converts the number to HAlignType the same way set_alignType converts its enum.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_hAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.HAlignType arg0 = (UI.UIRichText.HAlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.hAlignType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index hAlignType on a nil value");
        }
    }

    /// <summary>
    /// Converts the number to VAlignType the same way, and assigns it to vAlignType rather than to
    /// m_vAlignType.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_vAlignType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            UI.UIRichText.VAlignType arg0 = (UI.UIRichText.VAlignType)(int)LuaDLL.luaL_checknumber(L, 2);
            obj.vAlignType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index vAlignType on a nil value");
        }
    }

    /// <summary>
    /// Assigns a new text string to the component. get_text is the matching reader.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_text(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UI.UIRichText obj = (UI.UIRichText)o;
            string arg0 = ToLua.CheckString(L, 2);
            obj.text = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // This uses the same error path as every other setter: a nil component gets the
            // message about indexing a nil value.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
        }
    }
}
