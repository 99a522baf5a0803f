// Lua binding for StatManager.PerformanceModule (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using System.Linq;
using DevelopTools;
using CLRWraper;
using UnityEngine;
using UnityEngine.Profiling;
using Object = UnityEngine.Object;
using Comparison = System.Comparison<UnityEngine.Shader>;
using Comparison3 = System.Comparison<UnityEngine.Texture>;
using StatManager;

/// <summary>
/// Exposes StatManager.PerformanceModule to Lua by registering one static callback per method, plus
/// a constructor, a read-only Instance property and a __tostring hook. Register builds the class
/// table once, and the Lua runtime then calls the callbacks directly with a raw state pointer. Each
/// instance callback expects the module object in stack slot 1, so Lua code must call with a colon
/// or pass the object first, then the arguments in order. A callback checks the argument count and
/// types, forwards to the C# method, pushes any return value and returns how many values it left on
/// the stack. Managed exceptions are caught and turned into Lua errors so they do not cross the
/// native boundary.
/// </summary>
public class StatManager_PerformanceModuleWrap
{
	/// <summary>
	/// BeginClass opens the class table and EndClass closes it, so every RegFunction and RegVar
	/// call between them lands on the PerformanceModule table. Lua names match the C# method names
	/// exactly, including ProccessMemMark, so renaming either side breaks scripts that call it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument gives System.Object as the base type, so the Lua class has no C#
		// parent besides the root.
		L.BeginClass(typeof(StatManager.PerformanceModule), typeof(object));
		L.RegFunction("New", _CreateStatManager_PerformanceModule);
		L.RegFunction("PrintLog", PrintLog);
		L.RegFunction("StatTotalMem", StatTotalMem);
		L.RegFunction("StatMonoMem", StatMonoMem);
		L.RegFunction("StatMeshCnt", StatMeshCnt);
		L.RegFunction("StatMeshMem", StatMeshMem);
		L.RegFunction("StatMaterialCnt", StatMaterialCnt);
		L.RegFunction("StatMaterialMem", StatMaterialMem);
		L.RegFunction("StatSceneGameObjects", StatSceneGameObjects);
		L.RegFunction("StatSceneObjects", StatSceneObjects);
		L.RegFunction("StatTotalObjects", StatTotalObjects);
		L.RegFunction("StatFontMem", StatFontMem);
		L.RegFunction("StatPSMem", StatPSMem);
		L.RegFunction("StatPSCnt", StatPSCnt);
		L.RegFunction("StatUsedEffect", StatUsedEffect);
		L.RegFunction("ListPS", ListPS);
		L.RegFunction("ListModel", ListModel);
		L.RegFunction("StatLuaMem", StatLuaMem);
		L.RegFunction("GetLuaCount", GetLuaCount);
		L.RegFunction("StatLuaScriptMem", StatLuaScriptMem);
		L.RegFunction("StatShaderMem", StatShaderMem);
		L.RegFunction("StatAnimationClipsMem", StatAnimationClipsMem);
		L.RegFunction("GetCurrentMem", GetCurrentMem);
		L.RegFunction("ProccessMemMark", ProccessMemMark);
		L.RegFunction("GetLuaBindMem", GetLuaBindMem);
		L.RegFunction("GetRequireLuaMem", GetRequireLuaMem);
		L.RegFunction("GetSoundMem", GetSoundMem);
		L.RegFunction("StatVerticesAndTriangles", StatVerticesAndTriangles);
		L.RegFunction("BeginForRecord", BeginForRecord);
		L.RegFunction("EndForRecord", EndForRecord);
		L.RegFunction("StartMarkTime", StartMarkTime);
		L.RegFunction("EndMarkTime", EndMarkTime);
		L.RegFunction("StartLuaMarkTime", StartLuaMarkTime);
		L.RegFunction("EndLuaMarkTime", EndLuaMarkTime);
		L.RegFunction("PushMarkTime", PushMarkTime);
		L.RegFunction("BeginObjectLeakChecks", BeginObjectLeakChecks);
		L.RegFunction("EndObjectLeakChecks", EndObjectLeakChecks);
		// Instance is registered with a getter and a null setter, so Lua can read the shared
		// module but cannot assign it.
		L.RegVar("Instance", get_Instance, null);
		// __tostring uses the shared ToLua helper rather than a wrapper defined in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method through a LuaCSFunction delegate,
	/// which ahead-of-time compiled platforms require; every callback below carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStatManager_PerformanceModule(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values Lua passed. New accepts none, so
			// PerformanceModule.New() works but PerformanceModule.New(x) takes the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				StatManager.PerformanceModule obj = new StatManager.PerformanceModule();
				// PushObject hands the new C# object to Lua, and returning 1 tells Lua that one
				// result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message; its int return is passed
				// straight back so the callback still has a value to return.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: StatManager.PerformanceModule.New");
			}
		}
		catch (Exception e)
		{
			// Catching here keeps managed exceptions from unwinding through native Lua frames;
			// toluaL_exception converts the exception into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLog(IntPtr L)
	{
		try
		{
			// PrintLog is overloaded on argument count: one value (just the module) calls the
			// parameterless version, and two values pass a boolean flag through. Any other count
			// falls to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
				obj.PrintLog();
				// Returning 0 means no values were pushed, so the Lua call yields nothing.
				return 0;
			}
			else if (count == 2)
			{
				StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
				// The second slot is read as a boolean with a checking call rather than by Lua
				// truthiness.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.PrintLog(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: StatManager.PerformanceModule.PrintLog");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatTotalMem(IntPtr L)
	{
		try
		{
			// CheckArgsCount demands exactly one value, the module itself. Calling with a dot and
			// no object, or with extra arguments, raises a Lua error before the cast.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks slot 1 against PerformanceModule before the cast; the same
			// pattern opens every instance wrapper below.
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatTotalMem();
			// The float result is widened to a Lua number (a double), so Lua sees the same value
			// with no rounding.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatMonoMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatMonoMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatMeshCnt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatMeshCnt();
			// Counts go out through lua_pushinteger, so Lua receives an integer rather than a
			// float; the other int-returning wrappers follow the same pattern.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatMeshMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatMeshMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatMaterialCnt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatMaterialCnt();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatMaterialMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatMaterialMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatSceneGameObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatSceneGameObjects();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatSceneObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatSceneObjects();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatTotalObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatTotalObjects();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatFontMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatFontMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatPSMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatPSMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatPSCnt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.StatPSCnt();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatUsedEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// StatUsedEffect returns nothing to Lua. Returning 0 means the call yields no values,
			// and any effect stays on the C# side.
			obj.StatUsedEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListPS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			obj.ListPS();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			obj.ListModel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatLuaMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// StatLuaMem is void here, unlike the other Stat and Get methods that return numbers,
			// so Lua gets nothing back.
			obj.StatLuaMem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// Unlike StatLuaMem just above, this call returns its int to Lua as an integer.
			int o = obj.GetLuaCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatLuaScriptMem(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the module and one number.
			ToLua.CheckArgsCount(L, 2);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// luaL_checknumber yields a double that is narrowed to float, which keeps about seven
			// significant digits; for example, 123456789 arrives as 123456792.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StatLuaScriptMem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatShaderMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatShaderMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatAnimationClipsMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.StatAnimationClipsMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int o = obj.GetCurrentMem();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ProccessMemMark(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// Slot 2 is read as a string with a checking call, and the text is passed unchanged to
			// ProccessMemMark.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ProccessMemMark(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaBindMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// GetLuaBindMem, GetRequireLuaMem and GetSoundMem each return a float that is pushed
			// as a Lua number.
			float o = obj.GetLuaBindMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRequireLuaMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.GetRequireLuaMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSoundMem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			float o = obj.GetSoundMem();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatVerticesAndTriangles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// This wrapper returns 0, so the Lua call produces no result value.
			obj.StatVerticesAndTriangles();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginForRecord(IntPtr L)
	{
		try
		{
			// BeginForRecord needs exactly four values: the module, an int, a string and another
			// int, in that order.
			ToLua.CheckArgsCount(L, 4);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// Casting the double to int drops any fraction toward zero, so 2.9 becomes 2 and -2.9
			// becomes -2; the same applies to every int argument in this file.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.BeginForRecord(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndForRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// EndForRecord has the same argument layout as BeginForRecord, and its count is
			// checked the same way.
			obj.EndForRecord(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartMarkTime(IntPtr L)
	{
		try
		{
			// StartMarkTime is overloaded: three values call the two-parameter version, and four
			// values add a trailing int. The count is checked before any slot is read.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
				// Slots 2 and 3 are read the same way in both branches; only the fourth slot
				// differs.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.StartMarkTime(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				// With four values, the extra int is passed as the third argument to the
				// three-parameter overload.
				obj.StartMarkTime(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any count other than 3 or 4 lands here, including a call made without the
				// module.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: StatManager.PerformanceModule.StartMarkTime");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndMarkTime(IntPtr L)
	{
		try
		{
			// EndMarkTime takes only the module and an int, unlike StartMarkTime, which also takes
			// a string.
			ToLua.CheckArgsCount(L, 2);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.EndMarkTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLuaMarkTime(IntPtr L)
	{
		try
		{
			// StartLuaMarkTime has no overload, so unlike StartMarkTime, a fourth argument is
			// rejected by CheckArgsCount.
			ToLua.CheckArgsCount(L, 3);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.StartLuaMarkTime(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndLuaMarkTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.EndLuaMarkTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushMarkTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The Lua number arrives as a double, so integers above 2^53 reach this cast already
			// rounded, and any fraction is dropped, so 1500.9 becomes 1500.
			ulong arg1 = (ulong)LuaDLL.luaL_checknumber(L, 3);
			obj.PushMarkTime(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginObjectLeakChecks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			// BeginObjectLeakChecks and EndObjectLeakChecks take only the module and return
			// nothing, so Lua sees no result from either.
			obj.BeginObjectLeakChecks();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndObjectLeakChecks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StatManager.PerformanceModule obj = (StatManager.PerformanceModule)ToLua.CheckObject(L, 1, typeof(StatManager.PerformanceModule));
			obj.EndObjectLeakChecks();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// No argument count is checked: the getter pushes the static Instance value whatever
			// else is on the stack, and returns 1 so Lua gets exactly one value.
			ToLua.PushObject(L, StatManager.PerformanceModule.Instance);
			return 1;
		}
		catch (Exception e)
		{
			// Exceptions raised while reading Instance are reported as Lua errors, the same way as
			// in the method wrappers.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
