/*
 * Exposes UI3DLoadManager to Lua through tolua. Register declares the class with
 * Singleton<UI3DLoadManager> as its base and binds each Lua-visible name to a static callback.
 * Every callback reads its arguments from the Lua stack, with the target instance at index 1 for
 * instance members, calls the matching C# member and returns how many values it pushed back.
 * Exceptions are caught inside each callback and turned into Lua errors by toluaL_exception, so
 * they do not cross into native Lua code.
 */
using System;
using LuaInterface;

public class UI3DLoadManagerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, and the RegFunction and RegVar calls
		// between them attach their names to the UI3DLoadManager class table.
		L.BeginClass(typeof(UI3DLoadManager), typeof(Singleton<UI3DLoadManager>), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("LoadUI3D", LoadUI3D);
		L.RegFunction("DestroyUI3D", DestroyUI3D);
		L.RegFunction("CreateWaterMesh", CreateWaterMesh);
		L.RegFunction("SetShadowParams", SetShadowParams);
		// Lua's New goes to _CreateUI3DLoadManager, which constructs an instance directly instead
		// of going through GetInstance.
		L.RegFunction("New", _CreateUI3DLoadManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// m_DependConf acts as a Lua variable: reading it calls get_m_DependConf and assigning it
		// calls set_m_DependConf.
		L.RegVar("m_DependConf", get_m_DependConf, set_m_DependConf);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUI3DLoadManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Only the zero-argument form is accepted; New(x) with any argument reaches luaL_throw
			// and raises a Lua error instead of pushing an object.
			if (count == 0)
			{
				UI3DLoadManager obj = new UI3DLoadManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI3DLoadManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UI3DLoadManager o = UI3DLoadManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadUI3D(IntPtr L)
	{
		try
		{
			// The count is three because the instance at index 1 counts too: mgr:LoadUI3D(name,
			// cb) leaves mgr, name and cb on the stack.
			ToLua.CheckArgsCount(L, 3);
			UI3DLoadManager obj = (UI3DLoadManager)ToLua.CheckObject<UI3DLoadManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.LoadUI3D(arg0, arg1);
			// Returns 0 because nothing is pushed back; the Lua function is handed to LoadUI3D,
			// and any later call of it happens inside that method.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyUI3D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI3DLoadManager obj = (UI3DLoadManager)ToLua.CheckObject<UI3DLoadManager>(L, 1);
			obj.DestroyUI3D();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateWaterMesh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI3DLoadManager obj = (UI3DLoadManager)ToLua.CheckObject<UI3DLoadManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and it is narrowed to float here before being
			// passed on.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.CreateWaterMesh(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShadowParams(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI3DLoadManager obj = (UI3DLoadManager)ToLua.CheckObject<UI3DLoadManager>(L, 1);
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			UnityEngine.Vector4 arg1 = ToLua.ToVector4(L, 3);
			ModelData arg2 = (ModelData)ToLua.CheckObject<ModelData>(L, 4);
			obj.SetShadowParams(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_DependConf(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from index 1,
		// possibly null, to toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UI3DLoadManager obj = (UI3DLoadManager)o;
			System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>> ret = obj.m_DependConf;
			ToLua.PushSealed<System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>>>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DependConf on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_DependConf(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UI3DLoadManager obj = (UI3DLoadManager)o;
			// CheckObject with the exact Dictionary<string, List<string>> type makes a value of
			// another type at index 2 raise a Lua error before the field is replaced.
			System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>> arg0 = (System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>>));
			obj.m_DependConf = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DependConf on a nil value");
		}
	}
	/// <summary>
	/// Cached Type returned to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UI3DLoadManager);
}
