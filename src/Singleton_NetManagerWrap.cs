/*
 * Gives Lua scripts access to Singleton<NetManager> through a ToLua class named
 * Singleton_NetManager. Register attaches the callbacks to the Lua state. At call time each
 * callback inspects the Lua stack, calls the matching static member of Singleton<NetManager>,
 * pushes the results and reports their count, and failures inside the try blocks come back to Lua
 * as errors via toluaL_exception.
 */
using System;
using LuaInterface;

public class Singleton_NetManagerWrap
{
    public Singleton_NetManagerWrap()
    {
    }

    public static void Register(LuaState L)
    {
        // Opens the Singleton_NetManager class table, which the following registrations fill until
        // EndClass closes it.
        L.BeginClass(typeof(Singleton<NetManager>), typeof(object), "Singleton_NetManager");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_NetManagerWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_NetManagerWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_NetManagerWrap.DestroyInstance));
        // Lua's New maps to the constructor wrapper below, which accepts no arguments.
        L.RegFunction("New", new LuaCSFunction(Singleton_NetManagerWrap._CreateSingleton_NetManager));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Instance", new LuaCSFunction(Singleton_NetManagerWrap.get_Instance), null);
		L.RegFunction ("GetClassType", Singleton_NetManagerWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_NetManager(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // With zero arguments a new Singleton<NetManager> is pushed; any other count, such as
            // New(nil), goes to the error branch.
            if (count == 0)
            {
                Singleton<NetManager> obj = new Singleton<NetManager>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<NetManager>.New");
            }            
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    /// <summary>
    /// Stored Type returned by GetClassType, set once by the static initializer.
    /// </summary>
    static Type classType = typeof(Singleton<NetManager>);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Zero arguments use the parameterless GetInstance, one argument uses the Int32
            // overload, and more raise a Lua error.
            if (count == 0)
            {
                NetManager result = Singleton<NetManager>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // luaL_checknumber raises an error on a non-number first argument, and the cast
                // truncates, so GetInstance(10.6) from Lua passes 10.
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                NetManager result = Singleton<NetManager>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<NetManager>.GetInstance");
            }
        }        
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateInstance(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Singleton<NetManager>.CreateInstance();            
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyInstance(IntPtr L)
    {
        try 
        {
            // CheckArgsCount raises an error unless zero arguments were passed, before
            // DestroyInstance is reached; 0 results are returned.
            ToLua.CheckArgsCount(L, 0);
            Singleton<NetManager>.DestroyInstance();            
            return 0;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        try
        {
            // Singleton<NetManager>.Instance is read at each access and pushed as the single
            // result.
            ToLua.PushObject(L, Singleton<NetManager>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
