// Lua binding for MapInstance (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Binds MapInstance to Lua: its constructor, the static GetInstance, the path-finding and
/// area-query methods, and three public fields. Instance methods expect the MapInstance at stack
/// index 1, so Lua calls them with colon syntax. Several entry points choose a C# overload from the
/// argument count.
/// </summary>
public class MapInstanceWrap
{
	public static void Register(LuaState L)
	{
		// The base type is Singleton<MapInstance>, so Lua lookups that miss in this class continue
		// in that class's binding.
		L.BeginClass(typeof(MapInstance), typeof(Singleton<MapInstance>));
		// New builds a fresh object with the constructor, while GetInstance goes through the
		// static accessor; the two are separate entry points.
		L.RegFunction("New", _CreateMapInstance);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("InitSceneJumps", InitSceneJumps);
		L.RegFunction("FindPathListAsync", FindPathListAsync);
		L.RegFunction("SetMaxMapSize", SetMaxMapSize);
		L.RegFunction("CreateZoneInfo", CreateZoneInfo);
		L.RegFunction("CreateAreaNoInfo", CreateAreaNoInfo);
		L.RegFunction("GetAreaNoOfPosition", GetAreaNoOfPosition);
		L.RegFunction("FindWay", FindWay);
		L.RegFunction("IsStraightLine", IsStraightLine);
		L.RegFunction("FindStraightEnd", FindStraightEnd);
		L.RegFunction("getPath", getPath);
		L.RegFunction("SetBlock", SetBlock);
		L.RegFunction("SetGearBlock", SetGearBlock);
		L.RegFunction("IsBlock", IsBlock);
		L.RegFunction("IsShadowArea", IsShadowArea);
		L.RegFunction("IsSafeArea", IsSafeArea);
		L.RegFunction("IsFlyArea", IsFlyArea);
		L.RegFunction("IsJumpArea", IsJumpArea);
		L.RegFunction("IsSpecialArea", IsSpecialArea);
		L.RegFunction("IsSwimArea", IsSwimArea);
		L.RegFunction("IsObstructionArea", IsObstructionArea);
		L.RegFunction("SetObstructionAreaBlock", SetObstructionAreaBlock);
		L.RegFunction("setPrintMap", setPrintMap);
		L.RegFunction("getPathLength", getPathLength);
		L.RegFunction("canHitTerrain", canHitTerrain);
		L.RegFunction("setOutPutPathName", setOutPutPathName);
		// The fields are exposed through RegVar getter and setter pairs, so map.resultPathList =
		// list in Lua replaces the field's reference.
		L.RegVar("resultPathList", get_resultPathList, set_resultPathList);
		L.RegVar("m_v_original", get_m_v_original, set_m_v_original);
		L.RegVar("m_area_no_info", get_m_area_no_info, set_m_area_no_info);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMapInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a bare New() constructs; any argument raises a Lua error.
			if (count == 0)
			{
				MapInstance obj = new MapInstance();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MapInstance.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is static and takes no self. A colon call such as
			// MapInstance:GetInstance() passes the class table as one argument and fails this
			// check.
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
			// Four stack slots are needed: the MapInstance self plus three Lua tables.
			ToLua.CheckArgsCount(L, 4);
			// CheckObject with typeof(MapInstance) raises a Lua error if index 1 is not a
			// MapInstance.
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
			// The start and end points are read with ToVector2, and the fourth value is narrowed
			// from a Lua number to float.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.FindPathListAsync(arg0, arg1, arg2, arg3);
			// FindPathListAsync pushes no result, so Lua gets nothing back from this call itself.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxMapSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			// Both sizes are truncated to int, so 128.6 becomes 128.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetMaxMapSize(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateZoneInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			// The byte[][] has to arrive as a C# jagged-array userdata, for instance a value read
			// from m_v_original. A Lua table does not satisfy CheckObject for this type.
			byte[][] arg0 = (byte[][])ToLua.CheckObject(L, 2, typeof(byte[][]));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.CreateZoneInfo(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAreaNoInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			// Same argument layout as CreateZoneInfo: self, the grid, then two truncated ints.
			byte[][] arg0 = (byte[][])ToLua.CheckObject(L, 2, typeof(byte[][]));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.CreateAreaNoInfo(arg0, arg1, arg2);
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
			// The position arrives as two numbers, each truncated toward zero, so (10.7, -3.2)
			// becomes (10, -3).
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.GetAreaNoOfPosition(arg0, arg1);
			// The area number is returned as a Lua integer.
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
			// lua_gettop counts self too, so a count of 4 means three real arguments. The branches
			// below map 4 and 5 values onto the two FindWay overloads.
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
				// Five values add a trailing boolean, read with luaL_checkboolean, and select the
				// four-parameter overload.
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
				// Any other count, for example map:FindWay(a, b) giving 3 values, ends here with a
				// Lua error.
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
			// Three values select IsStraightLine(start, end); four add a boolean as the third
			// parameter.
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
			// A count of 4 or 5 chooses between the overloads without and with a trailing boolean,
			// as in FindWay.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				Vector2 o = obj.FindStraightEnd(arg0, arg1, arg2);
				// ToLua.Push has a Vector2 overload, so the end point goes back as a Vector2 value
				// rather than through PushObject.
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
			// The AStarPoint array goes to Lua as one userdata value via PushObject.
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
	static int SetBlock(IntPtr L)
	{
		try
		{
			// Three overloads are chosen by count. 3 values take one point and a flag and return a
			// bool; 4 take two points and a flag; 6 take four points and a flag. The last two push
			// nothing.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.SetBlock(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetBlock(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 6)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Vector2 arg1 = ToLua.ToVector2(L, 3);
				Vector2 arg2 = ToLua.ToVector2(L, 4);
				Vector2 arg3 = ToLua.ToVector2(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.SetBlock(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// A count of 5, or any count other than 3, 4 or 6, is rejected here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.SetBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGearBlock(IntPtr L)
	{
		try
		{
			// Unlike SetBlock, only the single-point form exists, and its bool result is returned.
			ToLua.CheckArgsCount(L, 3);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.SetGearBlock(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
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
			// With self included, 2 values pass a Vector2, 3 add a boolean, and 4 pass the cell as
			// two ints plus a boolean.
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
				// Only this overload takes integer coordinates, truncated from Lua numbers, so 5.9
				// becomes 5.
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
	static int IsShadowArea(IntPtr L)
	{
		try
		{
			// The area tests below share one shape: self plus a Vector2, checked for exactly two
			// values, returning a boolean.
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsShadowArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
	static int IsFlyArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsFlyArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsJumpArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsJumpArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSpecialArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			// IsSpecialArea alone takes an extra number as its third value, truncated to int.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.IsSpecialArea(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSwimArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsSwimArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsObstructionArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			bool o = obj.IsObstructionArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObstructionAreaBlock(IntPtr L)
	{
		try
		{
			// One value (only self) calls the parameterless overload; two values add a boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				obj.SetObstructionAreaBlock();
				return 0;
			}
			else if (count == 2)
			{
				MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetObstructionAreaBlock(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MapInstance.SetObstructionAreaBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPrintMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setPrintMap(arg0);
			return 0;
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canHitTerrain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			// Both coordinates are narrowed to float, not truncated, so fractions are kept.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.canHitTerrain(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setOutPutPathName(IntPtr L)
	{
		try
		{
			// Five values are needed: self, two AStarPoint userdata, a truncated int and a string.
			ToLua.CheckArgsCount(L, 5);
			MapInstance obj = (MapInstance)ToLua.CheckObject(L, 1, typeof(MapInstance));
			AStarPoint arg0 = (AStarPoint)ToLua.CheckObject(L, 2, typeof(AStarPoint));
			AStarPoint arg1 = (AStarPoint)ToLua.CheckObject(L, 3, typeof(AStarPoint));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.setOutPutPathName(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resultPathList(IntPtr L)
	{
		// o lives outside the try so the catch can hand it, with a field-specific message, to
		// toluaL_exception.
		object o = null;

		try
		{
			// Field access uses ToObject without a type check. A nil self leaves o null, and
			// reading the field then throws into the catch.
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			List<AStarPoint> ret = obj.resultPathList;
			// The list is pushed through PushObject, so Lua gets a userdata for the
			// List<AStarPoint>, not a Lua table.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resultPathList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resultPathList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			// The setter requires a List<AStarPoint> userdata at index 2; a value of another type
			// is rejected by CheckObject.
			List<AStarPoint> arg0 = (List<AStarPoint>)ToLua.CheckObject(L, 2, typeof(List<AStarPoint>));
			obj.resultPathList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resultPathList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_v_original(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			byte[][] ret = obj.m_v_original;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_v_original on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_v_original(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			// Assigning replaces the whole grid reference held in m_v_original.
			byte[][] arg0 = (byte[][])ToLua.CheckObject(L, 2, typeof(byte[][]));
			obj.m_v_original = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_v_original on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_area_no_info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			// As with m_v_original, the byte[][] field goes to Lua as one userdata.
			byte[][] ret = obj.m_area_no_info;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_area_no_info on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_area_no_info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MapInstance obj = (MapInstance)o;
			byte[][] arg0 = (byte[][])ToLua.CheckObject(L, 2, typeof(byte[][]));
			// Assigning replaces the reference held in m_area_no_info with the checked array from
			// index 2.
			obj.m_area_no_info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_area_no_info on a nil value");
		}
	}
}
