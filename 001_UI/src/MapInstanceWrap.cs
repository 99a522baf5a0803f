// Lua binding for MapInstance (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class MapInstanceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MapInstance), typeof(Singleton<MapInstance>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("InitSceneJumps", InitSceneJumps);
		L.RegFunction("FindPathListAsync", FindPathListAsync);
		L.RegFunction("GetAreaNoOfPosition", GetAreaNoOfPosition);
		L.RegFunction("FindWay", FindWay);
		L.RegFunction("IsStraightLine", IsStraightLine);
		L.RegFunction("FindStraightEnd", FindStraightEnd);
		L.RegFunction("getPath", getPath);
		L.RegFunction("IsBlock", IsBlock);
		L.RegFunction("IsSafeArea", IsSafeArea);
		L.RegFunction("getPathLength", getPathLength);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			MapInstance o = MapInstance.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSceneJumps(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			obj.InitSceneJumps(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindPathListAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.FindPathListAsync(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAreaNoOfPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.GetAreaNoOfPosition(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindWay(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.FindWay(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool o = obj.FindWay(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.FindWay");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsStraightLine(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				bool o = obj.IsStraightLine(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = obj.IsStraightLine(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.IsStraightLine");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindStraightEnd(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Vector2 o = obj.FindStraightEnd(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				Vector2 o = obj.FindStraightEnd(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.FindStraightEnd");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			AStarPoint[] o = obj.getPath();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBlock(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				bool o = obj.IsBlock(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.IsBlock(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = obj.IsBlock(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.IsBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSafeArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsSafeArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPathLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			int o = obj.getPathLength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
