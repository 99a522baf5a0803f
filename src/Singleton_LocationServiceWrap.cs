/*
 * Lets Lua scripts reach the generic Singleton<LocationService> type through ToLua. Register
 * builds a Lua class table named Singleton_LocationService and binds each Lua name to one static
 * callback here, and each callback reads its arguments from the Lua stack, calls the matching
 * static member, pushes any result and returns how many values it pushed. Every callback with a
 * try block reports C# exceptions to Lua as errors.
 */
using System;
using LuaInterface;

public class Singleton_LocationServiceWrap
{
    public Singleton_LocationServiceWrap()
    {
    }

    public static void Register(LuaState L)
    {
        // All RegFunction and RegVar calls must sit between BeginClass and EndClass so that they
        // attach to this class table.
        L.BeginClass(typeof(Singleton<LocationService>), typeof(object), "Singleton_LocationService");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_LocationServiceWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_LocationServiceWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_LocationServiceWrap.DestroyInstance));
        L.RegFunction("New", new LuaCSFunction(Singleton_LocationServiceWrap._CreateSingleton_LocationService));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // The setter argument is null, so Instance is registered with a getter only.
        L.RegVar("Instance", new LuaCSFunction(Singleton_LocationServiceWrap.get_Instance), null);
		L.RegFunction ("GetClassType", Singleton_LocationServiceWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_LocationService(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments constructs: for example,
            // Singleton_LocationService.New() pushes a new object, while New(5) reaches the error
            // branch.
            if (count == 0)
            {
                Singleton<LocationService> obj = new Singleton<LocationService>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<LocationService>.New");
            }            
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    static Type classType = typeof(Singleton<LocationService>);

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

            // The argument count picks the overload: zero calls GetInstance(), one calls
            // GetInstance(Int32), and two or more raise a Lua error.
            if (count == 0)
            {
                LocationService result = Singleton<LocationService>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // luaL_checknumber raises a Lua error if argument 1 is not a number, and the cast
                // drops any fraction, so 3.8 from Lua becomes 3.
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                LocationService result = Singleton<LocationService>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<LocationService>.GetInstance");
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
            // Any argument count other than zero raises an error, and the 0 returned below means
            // no values go back to Lua.
            ToLua.CheckArgsCount(L, 0);
            Singleton<LocationService>.CreateInstance();            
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
            ToLua.CheckArgsCount(L, 0);
            Singleton<LocationService>.DestroyInstance();            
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
            ToLua.PushObject(L, Singleton<LocationService>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
