/*
 * Exposes the LocationService class to Lua scripts through tolua. Register binds each Lua-visible
 * name to a static wrapper, and each wrapper reads its arguments from the Lua stack, calls the
 * matching LocationService member and pushes any result back. Instance wrappers expect the service
 * object at stack index 1, so Lua calls them with colon syntax on an object obtained from
 * GetInstance or New. Every wrapper catches managed exceptions and turns them into Lua errors.
 * Register must run on a LuaState before scripts use these names.
 */
using System;
using LuaInterface;

public class LocationServiceWrap
{
	/// <summary>
	/// Opens the class table for LocationService with Singleton&lt;LocationService&gt; as its base
	/// type, registers every function, then closes the table with EndClass; any new registration
	/// must sit between those two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LocationService), typeof(Singleton<LocationService>), null);
		L.RegFunction("GetInstance", new LuaCSFunction(LocationServiceWrap.GetInstance));
		L.RegFunction("isLocatingPermitted", new LuaCSFunction(LocationServiceWrap.isLocatingPermitted));
		L.RegFunction("isLocatingDenied", new LuaCSFunction(LocationServiceWrap.isLocatingDenied));
		L.RegFunction("startUpdatingLocation", new LuaCSFunction(LocationServiceWrap.startUpdatingLocation));
		L.RegFunction("stopUpdatingLocation", new LuaCSFunction(LocationServiceWrap.stopUpdatingLocation));
		L.RegFunction("getGPSLocation", new LuaCSFunction(LocationServiceWrap.getGPSLocation));
		L.RegFunction("getGPSLatitude", new LuaCSFunction(LocationServiceWrap.getGPSLatitude));
		L.RegFunction("getGPSLongitude", new LuaCSFunction(LocationServiceWrap.getGPSLongitude));
		// Both _update and update are exposed as separate Lua names, each forwarding to the
		// LocationService member of the same name.
		L.RegFunction("_update", new LuaCSFunction(LocationServiceWrap._update));
		L.RegFunction("update", new LuaCSFunction(LocationServiceWrap.update));
		L.RegFunction("calcGPSDistance", new LuaCSFunction(LocationServiceWrap.calcGPSDistance));
		L.RegFunction("SetCallBack", new LuaCSFunction(LocationServiceWrap.SetCallBack));
		L.RegFunction("UnsetCallBack", new LuaCSFunction(LocationServiceWrap.UnsetCallBack));
		// Lua's New is served by _CreateLocationService, which builds a fresh object rather than
		// returning the one from GetInstance.
		L.RegFunction("New", new LuaCSFunction(LocationServiceWrap._CreateLocationService));
		// Uses tolua's shared string conversion, so tostring on a LocationService object in Lua
		// goes through the generic handler.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(LocationServiceWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native code, which ahead-of-time compiled
	/// platforms need for static callbacks handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLocationService(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments Lua passed; only a call with none, such as
			// LocationService.New(), builds an object.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				LocationService obj = new LocationService();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				// Any argument, for example New(1), raises a Lua error instead of creating an
				// object.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LocationService.New");
			}
		}
		catch (Exception ex)
		{
			// Converts the managed exception into a Lua error so it does not unwind through native
			// Lua frames.
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType, so Lua can get the reflected type without an
		// instance.
		ToLua.Push(L, LocationServiceWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments are required, so this is called with dot syntax:
			// LocationService.GetInstance().
			ToLua.CheckArgsCount(L, 0);
			LocationService instance = LocationService.GetInstance();
			ToLua.PushObject(L, instance);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isLocatingPermitted(IntPtr L)
	{
		int result;
		try
		{
			// The count of 1 is only self; calling with a dot and no object, or with extra
			// arguments, fails here.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that index 1 holds a LocationService before the cast.
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			bool b = locationService.isLocatingPermitted();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isLocatingDenied(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			bool b = locationService.isLocatingDenied();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int startUpdatingLocation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			locationService.startUpdatingLocation();
			// The return value is how many results Lua receives, so 0 means the call yields
			// nothing in Lua.
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int stopUpdatingLocation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			locationService.stopUpdatingLocation();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getGPSLocation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			// The location is pushed as a single Vector2 value rather than as two separate
			// numbers.
			UnityEngine.Vector2 gpslocation = locationService.getGPSLocation();
			ToLua.Push(L, gpslocation);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getGPSLatitude(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			float gpslatitude = locationService.getGPSLatitude();
			// Lua numbers are doubles, so the float latitude is widened before it is pushed.
			LuaDLL.lua_pushnumber(L, (double)gpslatitude);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getGPSLongitude(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			float gpslongitude = locationService.getGPSLongitude();
			LuaDLL.lua_pushnumber(L, (double)gpslongitude);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			locationService._update();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			locationService.update();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int calcGPSDistance(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are required: the service at 1 and two positions at 2 and 3, as in
			// svc:calcGPSDistance(a, b).
			ToLua.CheckArgsCount(L, 3);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			// Positions are read with ToVector2 rather than a Check call, unlike the service
			// object at index 1.
			UnityEngine.Vector2 pos = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 otherPos = ToLua.ToVector2(L, 3);
			float d = locationService.calcGPSDistance(pos, otherPos);
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCallBack(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are required: the service and a Lua function. CheckLuaFunction rejects
			// a non-function at index 2 before SetCallBack sees it.
			ToLua.CheckArgsCount(L, 2);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			LuaFunction C = ToLua.CheckLuaFunction(L, 2);
			locationService.SetCallBack(C);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnsetCallBack(IntPtr L)
	{
		int result;
		try
		{
			// UnsetCallBack takes the same service-and-function pair as SetCallBack and reads the
			// function the same way.
			ToLua.CheckArgsCount(L, 2);
			LocationService locationService = (LocationService)ToLua.CheckObject<LocationService>(L, 1);
			LuaFunction C = ToLua.CheckLuaFunction(L, 2);
			locationService.UnsetCallBack(C);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	/// <summary>
	/// Holds the Type returned by GetClassType; it is set once, when the wrapper class is
	/// initialised.
	/// </summary>
	private static Type classType = typeof(LocationService);
}
