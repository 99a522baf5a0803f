/*
 * Binds Tween to a tolua LuaState so Lua scripts can call its easing functions and construct
 * instances. Register opens a class table for Tween, maps each Lua name to one static callback
 * below, and closes the table; these names reach Lua through Register. Every callback checks the
 * exact argument count, reads arguments from stack slots numbered from 1 as doubles narrowed to
 * float, calls the matching Tween method, pushes its single float result and returns 1, the number
 * of results. Exceptions are caught and passed to toluaL_exception so they reach Lua as errors.
 */
using System;
using LuaInterface;

public class TweenWrap
{
    /// <summary>
    /// Lua names match the C# method names, so a script calls Tween.quadEaseIn(t) as C# would.
    /// bezieratFunctionHalf and the three delegate fields get no entry. The RegFunction calls sit
    /// between BeginClass and EndClass, which open and close the class table they are added to.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers Tween with System.Object as its Lua base type.
        L.BeginClass(typeof(Tween), typeof(System.Object), null);
        L.RegFunction("tweenTo", tweenTo);
        L.RegFunction("linear", linear);
        L.RegFunction("sineEaseIn", sineEaseIn);
        L.RegFunction("sineEaseOut", sineEaseOut);
        L.RegFunction("sineEaseInOut", sineEaseInOut);
        L.RegFunction("quadEaseIn", quadEaseIn);
        L.RegFunction("quadEaseOut", quadEaseOut);
        L.RegFunction("quadEaseInOut", quadEaseInOut);
        L.RegFunction("cubicEaseIn", cubicEaseIn);
        L.RegFunction("cubicEaseOut", cubicEaseOut);
        L.RegFunction("cubicEaseInOut", cubicEaseInOut);
        L.RegFunction("quartEaseIn", quartEaseIn);
        L.RegFunction("quartEaseOut", quartEaseOut);
        L.RegFunction("quartEaseInOut", quartEaseInOut);
        L.RegFunction("quintEaseIn", quintEaseIn);
        L.RegFunction("quintEaseOut", quintEaseOut);
        L.RegFunction("quintEaseInOut", quintEaseInOut);
        L.RegFunction("expoEaseIn", expoEaseIn);
        L.RegFunction("expoEaseOut", expoEaseOut);
        L.RegFunction("expoEaseInOut", expoEaseInOut);
        L.RegFunction("circEaseIn", circEaseIn);
        L.RegFunction("circEaseOut", circEaseOut);
        L.RegFunction("circEaseInOut", circEaseInOut);
        L.RegFunction("elasticEaseIn", elasticEaseIn);
        L.RegFunction("elasticEaseOut", elasticEaseOut);
        L.RegFunction("elasticEaseInOut", elasticEaseInOut);
        L.RegFunction("backEaseIn", backEaseIn);
        L.RegFunction("backEaseOut", backEaseOut);
        L.RegFunction("backEaseInOut", backEaseInOut);
        L.RegFunction("bounceTime", bounceTime);
        L.RegFunction("bounceEaseIn", bounceEaseIn);
        L.RegFunction("bounceEaseOut", bounceEaseOut);
        L.RegFunction("bounceEaseInOut", bounceEaseInOut);
        L.RegFunction("easeIn", easeIn);
        L.RegFunction("easeOut", easeOut);
        L.RegFunction("easeInOut", easeInOut);
        L.RegFunction("quadraticIn", quadraticIn);
        L.RegFunction("quadraticOut", quadraticOut);
        L.RegFunction("quadraticInOut", quadraticInOut);
        L.RegFunction("bezieratFunction", bezieratFunction);
        // New is the Lua-side constructor and maps to _CreateTween.
        L.RegFunction("New", _CreateTween);
        // __tostring is the Lua metamethod used when a Tween instance is turned into a string,
        // e.g. by tostring().
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegFunction("GetClassType", GetClassType);
        L.EndClass();
    }

    /// <summary>
    /// Only the parameterless constructor exists, so the stack count must be 0. Tween.New() pushes
    /// a new Tween and returns 1, while Tween.New(x) raises the invalid-arguments error through
    /// luaL_throw.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateTween(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Tween obj = new Tween();
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Tween.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the cached classType so Lua can obtain the System.Type for Tween. It reads no
    /// arguments, so any that are passed are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        ToLua.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Takes exactly two numbers: the progress value and the integer value of a TweenType.
    /// Tween.tweenTo clamps the first, so Lua gets 0 for -0.2 and 1 for 1.3 whatever the curve.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int tweenTo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float time = (float)LuaDLL.luaL_checknumber(L, 1);
            // The int cast truncates the double toward zero before it becomes a TweenType, so 2
            // and 2.9 both select sineEaseOut. A number outside 0 to 30, e.g. 31, gives an
            // undeclared enum value that tweenTo treats as linear.
            TweenType easingType = (TweenType)(int)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.tweenTo(time, easingType);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Unlike tweenTo, this callback and the other single-curve callbacks pass t through unclamped,
    /// so Tween.linear(1.5) pushes 1.5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int linear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.linear(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.sineEaseIn(0.5) pushes about 0.293. An argument that is not a number makes
    /// luaL_checknumber raise a Lua error before Tween is called.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int sineEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.sineEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.sineEaseOut(0.5) pushes sin(π/4) ≈ 0.707.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int sineEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.sineEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.sineEaseInOut(0.25) pushes about 0.146, and 0.5 pushes 0.5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int sineEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.sineEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadEaseIn(0.5) pushes 0.25; because nothing clamps here, 2 pushes 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadEaseOut(0.5) pushes 0.75.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadEaseInOut(0.25) pushes 0.125, and 0.75 pushes 0.875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.cubicEaseIn(0.5) pushes 0.125.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int cubicEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.cubicEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.cubicEaseOut(0.5) pushes (-0.5)³ + 1 = 0.875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int cubicEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.cubicEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.cubicEaseInOut(0.25) pushes cubicEaseIn(0.5)/2 = 0.0625.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int cubicEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.cubicEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quartEaseIn(0.5) pushes 0.0625.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quartEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quartEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quartEaseOut(0.5) pushes 0.9375.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quartEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quartEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quartEaseInOut(0.75) pushes quartEaseOut(0.5)/2 + 0.5 = 0.96875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quartEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quartEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quintEaseIn(0.5) pushes 0.03125.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quintEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quintEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quintEaseOut(0.5) pushes 0.96875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quintEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quintEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quintEaseInOut(0.25) pushes quintEaseIn(0.5)/2 = 0.015625.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quintEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quintEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.expoEaseIn(0) pushes exactly 0 through the special case in Tween.expoEaseIn; 0.5
    /// pushes 2^-5 = 0.03125.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int expoEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.expoEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.expoEaseOut(1) pushes exactly 1, and 0.5 pushes 0.96875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int expoEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.expoEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.expoEaseInOut(0.25) pushes 0.015625, and 0.75 pushes 0.984375.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int expoEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.expoEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.circEaseIn(0.5) pushes about 0.134. Without tweenTo's clamp, 2 gives √(-3) and pushes
    /// NaN.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int circEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.circEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.circEaseOut(0.5) pushes about 0.866; arguments outside 0 to 2 push NaN.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int circEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.circEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.circEaseInOut(0.75) pushes circEaseOut(0.5)/2 + 0.5 ≈ 0.933.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int circEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.circEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires a second number that is forwarded as p, so Lua must call Tween.elasticEaseIn(t, p)
    /// with both, whereas tweenTo supplies .3f for p on the C# side. Tween.elasticEaseIn(1, 0.3)
    /// pushes about 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int elasticEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float p = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.elasticEaseIn(t, p);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the same two arguments as elasticEaseIn; Tween.elasticEaseOut(0, 0.3) pushes about 0,
    /// and (1, 0.3) pushes about 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int elasticEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float p = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.elasticEaseOut(t, p);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.elasticEaseInOut(0.5, 0.3) takes the second half, elasticEaseOut(0, p)/2 + 0.5, and
    /// pushes about 0.5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int elasticEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float p = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.elasticEaseInOut(t, p);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.backEaseIn(0.5) pushes about -0.088, a value below 0 that Lua code interpolating
    /// between two values should expect.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int backEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.backEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.backEaseOut(0.5) pushes about 1.088, which is beyond the end value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int backEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.backEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.backEaseInOut(0.25) pushes backEaseIn(0.5)/2 ≈ -0.044.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int backEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.backEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Exposes the bounce shape shared by the three bounce curves; Tween.bounceTime(6/11) pushes
    /// 0.75, the bottom of the first rebound.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int bounceTime(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.bounceTime(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.bounceEaseIn(0.5) pushes 1 - bounceTime(0.5) = 0.234375.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int bounceEaseIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.bounceEaseIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.bounceEaseOut(0.5) pushes 0.765625.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int bounceEaseOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.bounceEaseOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.bounceEaseInOut(0.75) pushes bounceTime(0.5) · 0.5 + 0.5 = 0.8828125.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int bounceEaseInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.bounceEaseInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes t first and rate second; Tween.easeIn(0.5, 3) pushes 0.125.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int easeIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float rate = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.easeIn(t, rate);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.easeOut(0.25, 2) pushes 0.25^(1/2) = 0.5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int easeOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float rate = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.easeOut(t, rate);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.easeInOut(0.25, 2) pushes easeIn(0.5, 2)/2 = 0.125, and (0.75, 2) pushes 0.875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int easeInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float rate = (float)LuaDLL.luaL_checknumber(L, 2);
            float o = Tween.easeInOut(t, rate);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadraticIn(0.5) pushes 0.25, the same as quadEaseIn.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadraticIn(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadraticIn(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadraticOut(0.5) pushes 0.75.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadraticOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadraticOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tween.quadraticInOut(0.75) pushes -1.125 + 3 - 1 = 0.875.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int quadraticInOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float o = Tween.quadraticInOut(t);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Reads five numbers in the order of the C# parameters: t, startPoint, heightPoint,
    /// heightPoint2, endPoint. Any other count fails CheckArgsCount. Tween.bezieratFunction(0, s,
    /// h, h2, e) takes the first half and pushes h + h2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int bezieratFunction(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            float t = (float)LuaDLL.luaL_checknumber(L, 1);
            float startPoint = (float)LuaDLL.luaL_checknumber(L, 2);
            float heightPoint = (float)LuaDLL.luaL_checknumber(L, 3);
            float heightPoint2 = (float)LuaDLL.luaL_checknumber(L, 4);
            float endPoint = (float)LuaDLL.luaL_checknumber(L, 5);
            float o = Tween.bezieratFunction(t, startPoint, heightPoint, heightPoint2, endPoint);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Cached typeof(Tween) that GetClassType pushes.
    /// </summary>
    static Type classType = typeof(Tween);
}
