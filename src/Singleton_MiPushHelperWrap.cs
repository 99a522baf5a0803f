/*
 * Publishes the static API of Singleton<MiPushHelper> to Lua under the name
 * Singleton_MiPushHelper. Register maps Lua names to the static callbacks in this class. Each
 * callback checks the argument count on the Lua stack, calls into Singleton<MiPushHelper>, pushes
 * what it returns and returns the number of pushed values, which Lua takes as the call's result
 * count.
 */
using System;
using LuaInterface;

public class Singleton_MiPushHelperWrap
{
    public Singleton_MiPushHelperWrap()
    {
    }

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Singleton<MiPushHelper>), typeof(object), "Singleton_MiPushHelper");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_MiPushHelperWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_MiPushHelperWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_MiPushHelperWrap.DestroyInstance));
        L.RegFunction("New", new LuaCSFunction(Singleton_MiPushHelperWrap._CreateSingleton_MiPushHelper));
        // __tostring sends Lua's tostring on these objects through ToLua's shared op_ToString
        // helper.
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Instance", new LuaCSFunction(Singleton_MiPushHelperWrap.get_Instance), null);
		// GetClassType is bound as a method group rather than an explicit new LuaCSFunction, and
		// C# converts it to the same delegate type.
		L.RegFunction ("GetClassType", Singleton_MiPushHelperWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_MiPushHelper(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Singleton<MiPushHelper> obj = new Singleton<MiPushHelper>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // This branch is reached for one or more arguments; luaL_throw raises a Lua error
                // carrying this message.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<MiPushHelper>.New");
            }            
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    static Type classType = typeof(Singleton<MiPushHelper>);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// There is no try block and no argument check here, so extra arguments are ignored and the
		// cached Type is always pushed as the single result.
		ToLua.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        try
        {
            // Dispatch is by argument count: 0 selects GetInstance(), 1 selects
            // GetInstance(Int32), and any other count raises an error.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                MiPushHelper result = Singleton<MiPushHelper>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // The double from luaL_checknumber is truncated toward zero, so passing 7.99 calls
                // GetInstance(7).
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                MiPushHelper result = Singleton<MiPushHelper>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<MiPushHelper>.GetInstance");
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
            Singleton<MiPushHelper>.CreateInstance();            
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
            // CheckArgsCount runs first, so a Lua call with any argument fails before
            // DestroyInstance is reached.
            ToLua.CheckArgsCount(L, 0);
            Singleton<MiPushHelper>.DestroyInstance();            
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
            ToLua.PushObject(L, Singleton<MiPushHelper>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
