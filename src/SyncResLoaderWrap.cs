/// <summary>
/// Exposes the static loading methods of SyncResLoader to Lua scripts through ToLua. Register opens
/// a class table for SyncResLoader, binds each Lua-visible name to a static callback in this class,
/// then closes the table. Each callback reads its arguments from the Lua stack by position,
/// forwards them to the matching SyncResLoader method, pushes the result and returns how many
/// values it pushed. Any C# exception inside a callback is turned into a Lua error through
/// toluaL_exception. The only state kept is the cached classType.
/// </summary>
public class SyncResLoaderWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(SyncResLoader), typeof(System.Object), (string)null);
        // The string is the name Lua scripts call, so renaming it changes the Lua-facing API even
        // if the C# method keeps its name.
        L.RegFunction("LoadBundle", (LuaInterface.LuaCSFunction)LoadBundle);
        L.RegFunction("LoadGameObjectFromBundle", (LuaInterface.LuaCSFunction)LoadGameObjectFromBundle);
        L.RegFunction("LoadTextureFromBundle", (LuaInterface.LuaCSFunction)LoadTextureFromBundle);
        L.RegFunction("LoadTexture", (LuaInterface.LuaCSFunction)LoadTexture);
        L.RegFunction("LoadMaterialFromBundle", (LuaInterface.LuaCSFunction)LoadMaterialFromBundle);
        L.RegFunction("LoadAnimationControllerFromBundle", (LuaInterface.LuaCSFunction)LoadAnimationControllerFromBundle);
        L.RegFunction("LoadAnimationClipFromBundle", (LuaInterface.LuaCSFunction)LoadAnimationClipFromBundle);
        // Lua constructs instances with SyncResLoader.New(), which is routed to
        // _CreateSyncResLoader.
        L.RegFunction("New", _CreateSyncResLoader);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegFunction("GetClassType", GetClassType);
        L.EndClass();
    }

    /// <summary>
    /// Marks the method as a callback that native Lua code invokes.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateSyncResLoader(System.IntPtr L)
    {
        try
        {
            // lua_gettop returns the number of arguments Lua passed, and only zero is accepted;
            // for example, New(1) gives argc 1 and falls through to luaL_throw.
            int argc = LuaInterface.LuaDLL.lua_gettop(L);

            if (argc == 0)
            {
                SyncResLoader obj = new SyncResLoader();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SyncResLoader.New");
        }
        catch (System.Exception e)
        {
            // Converts the C# exception into a Lua error instead of letting it propagate through
            // the native Lua call.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Cached once, so every GetClassType call pushes the same Type object.
    /// </summary>
    static System.Type classType = typeof(SyncResLoader);
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadBundle(System.IntPtr L)
    {
        try
        {
            // Any argument count other than one raises a Lua error, and CheckString raises one if
            // the first argument is not a string.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            UnityEngine.AssetBundle o = SyncResLoader.LoadBundle(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadGameObjectFromBundle(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            UnityEngine.GameObject o = SyncResLoader.LoadGameObjectFromBundle(arg0);
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadTextureFromBundle(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            UnityEngine.Texture2D o = SyncResLoader.LoadTextureFromBundle(arg0);
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadTexture(System.IntPtr L)
    {
        try
        {
            // The branch is chosen by argument count to emulate an optional parameter:
            // LoadTexture("x") and LoadTexture("x", false) reach the same call, while zero or
            // three arguments reach luaL_throw.
            int argc = LuaInterface.LuaDLL.lua_gettop(L);

            if (argc == 1)
            {
                System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
                UnityEngine.Texture2D o = SyncResLoader.LoadTexture(arg0, false);
                LuaInterface.ToLua.PushSealed(L, o);
                return 1;
            }
            else if (argc == 2)
            {
                System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
                // A second argument that is not a boolean raises a Lua error rather than being
                // coerced.
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                UnityEngine.Texture2D o = SyncResLoader.LoadTexture(arg0, arg1);
                LuaInterface.ToLua.PushSealed(L, o);
                return 1;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SyncResLoader.LoadTexture");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadMaterialFromBundle(System.IntPtr L)
    {
        try
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);

            // Uses the same count-based dispatch as LoadTexture: one argument supplies false for
            // the flag, and two arguments pass the Lua boolean through.
            if (argc == 1)
            {
                System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
                UnityEngine.Material o = SyncResLoader.LoadMaterialFromBundle(arg0, false);
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }
            else if (argc == 2)
            {
                System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                UnityEngine.Material o = SyncResLoader.LoadMaterialFromBundle(arg0, arg1);
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SyncResLoader.LoadMaterialFromBundle");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadAnimationControllerFromBundle(System.IntPtr L)
    {
        try
        {
            // Exactly three arguments are required: two strings, then an Animator that CheckObject
            // validates.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
            UnityEngine.Animator arg2 = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 3);
            // The Animator is passed by ref, so SyncResLoader may replace it, and this wrapper
            // reports the value held after the call.
            System.Boolean o = SyncResLoader.LoadAnimationControllerFromBundle(arg0, arg1, ref arg2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            // A Lua script receives two results, so it reads them as "ok, animator =
            // SyncResLoader.LoadAnimationControllerFromBundle(a, b, anim)".
            LuaInterface.ToLua.Push(L, arg2);
            // The return value 2 must match the two values pushed above, or Lua will see the wrong
            // number of results.
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LoadAnimationClipFromBundle(System.IntPtr L)
    {
        try
        {
            // Both string arguments are required and passed in their Lua order, so swapping them
            // in a script swaps them in the SyncResLoader call.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
            UnityEngine.AnimationClip o = SyncResLoader.LoadAnimationClipFromBundle(arg0, arg1);
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
