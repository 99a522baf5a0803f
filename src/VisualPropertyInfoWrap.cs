// Lua binding for VisualPropertyInfo (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Static callbacks that expose VisualPropertyInfo to Lua. Nothing here keeps state of its own:
/// each callback reads its arguments from the Lua stack, calls the matching C# member and pushes
/// any result back.
/// </summary>
public class VisualPropertyInfoWrap
{
	/// <summary>
	/// Run this once per LuaState before scripts touch VisualPropertyInfo. Every RegFunction and
	/// RegVar lands in the class table that BeginClass opens, so they must stay between BeginClass
	/// and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The base type is object, so Lua gets no members from a registered base class; it sees
		// only what is bound below.
		L.BeginClass(typeof(VisualPropertyInfo), typeof(object));
		L.RegFunction("New", _CreateVisualPropertyInfo);
		L.RegFunction("getRapidCreate", getRapidCreate);
		L.RegFunction("setRapidCreate", setRapidCreate);
		L.RegFunction("getUseAbsolutePath", getUseAbsolutePath);
		L.RegFunction("setUseAbsolutePath", setUseAbsolutePath);
		L.RegFunction("GetSubAnimNameList", GetSubAnimNameList);
		L.RegFunction("GetInfo", GetInfo);
		L.RegFunction("CheckIsValidPrefab", CheckIsValidPrefab);
		L.RegFunction("CheckIsValidMultiSkin", CheckIsValidMultiSkin);
		L.RegFunction("CheckIsValidSingleSkin", CheckIsValidSingleSkin);
		L.RegFunction("CheckIsValidNoSkin", CheckIsValidNoSkin);
		L.RegFunction("CheckIsValidChangeElementVPI", CheckIsValidChangeElementVPI);
		L.RegFunction("GetPrefabTemplateKey", GetPrefabTemplateKey);
		L.RegFunction("GetSingleSkinTemplateKey", GetSingleSkinTemplateKey);
		L.RegFunction("GetNoSkinTemplateKey", GetNoSkinTemplateKey);
		L.RegFunction("GetMultiSkinTemplateKey", GetMultiSkinTemplateKey);
		L.RegFunction("MergeVisualInfo", MergeVisualInfo);
		// RegVar binds a getter and a setter to a field name, so Lua can read obj.prefabName and
		// assign obj.prefabName = "x" directly. rapidCreate and useAbsolutePath are reachable both
		// through the getX/setX functions above and as fields here, and this wrap does not link
		// the two paths.
		L.RegVar("prefabName", get_prefabName, set_prefabName);
		L.RegVar("boneName", get_boneName, set_boneName);
		L.RegVar("animName", get_animName, set_animName);
		L.RegVar("partCount", get_partCount, set_partCount);
		L.RegVar("partName", get_partName, set_partName);
		L.RegVar("meshName", get_meshName, set_meshName);
		L.RegVar("materialName", get_materialName, set_materialName);
		L.RegVar("rapidCreate", get_rapidCreate, set_rapidCreate);
		L.RegVar("useAbsolutePath", get_useAbsolutePath, set_useAbsolutePath);
		// Routes Lua's tostring(obj) through ToLua.op_ToString for this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native code, which ahead-of-time compiled
	/// Unity platforms need before a static method can be handed to the Lua C library. Each
	/// callback's int return is the number of results it leaves on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVisualPropertyInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. VisualPropertyInfo.New() passes 0 and builds an
			// object, while VisualPropertyInfo:New() passes the class table as argument 1 and goes
			// to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VisualPropertyInfo obj = new VisualPropertyInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any nonzero argument count ends in a Lua error carrying this message; no object
				// is created.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VisualPropertyInfo.New");
			}
		}
		catch (Exception e)
		{
			// A C# exception thrown while constructing or pushing becomes a Lua error in the
			// calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRapidCreate(IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the receiver. obj:getRapidCreate() passes obj at
			// index 1, while obj.getRapidCreate() passes nothing and fails this count check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that argument 1 is a VisualPropertyInfo before the cast, so a
			// wrong type fails here rather than inside the C# call.
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool o = obj.getRapidCreate();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setRapidCreate(IntPtr L)
	{
		try
		{
			// Two arguments: the receiver at index 1 and the new flag at index 2, as in
			// obj:setRapidCreate(true).
			ToLua.CheckArgsCount(L, 2);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setRapidCreate(arg0);
			// Returns 0 because the setter leaves nothing on the stack for Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUseAbsolutePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool o = obj.getUseAbsolutePath();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUseAbsolutePath(IntPtr L)
	{
		try
		{
			// Uses the same calling shape as setRapidCreate. obj:setUseAbsolutePath(false) gives a
			// count of 2, with the flag read from index 2.
			ToLua.CheckArgsCount(L, 2);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setUseAbsolutePath(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSubAnimNameList(IntPtr L)
	{
		try
		{
			// GetSubAnimNameList is static, so no receiver is expected and the count must be 0.
			// Call it as VisualPropertyInfo.GetSubAnimNameList(); a colon call adds the class
			// table and fails this check.
			ToLua.CheckArgsCount(L, 0);
			List<string> o = VisualPropertyInfo.GetSubAnimNameList();
			// The List<string> is pushed as an object reference, not copied into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			// GetInfo takes only the receiver, and its string result is pushed as a Lua string.
			string o = obj.GetInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsValidPrefab(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			// Each CheckIsValid* callback has this shape: the receiver in and the boolean from the
			// C# method pushed out, with no checks in the wrap beyond the receiver's type.
			bool o = obj.CheckIsValidPrefab();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsValidMultiSkin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool o = obj.CheckIsValidMultiSkin();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsValidSingleSkin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool o = obj.CheckIsValidSingleSkin();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsValidNoSkin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			bool o = obj.CheckIsValidNoSkin();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsValidChangeElementVPI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			// The ChangeElementVPI check follows the same single-receiver pattern as the other
			// validity checks.
			bool o = obj.CheckIsValidChangeElementVPI();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPrefabTemplateKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			// The Get*TemplateKey callbacks mirror GetInfo: one receiver argument in, one string
			// result out.
			string o = obj.GetPrefabTemplateKey();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSingleSkinTemplateKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			string o = obj.GetSingleSkinTemplateKey();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNoSkinTemplateKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			string o = obj.GetNoSkinTemplateKey();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultiSkinTemplateKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			string o = obj.GetMultiSkinTemplateKey();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MergeVisualInfo(IntPtr L)
	{
		try
		{
			// MergeVisualInfo is static and takes two objects. Lua calls
			// VisualPropertyInfo.MergeVisualInfo(a, b), with a at index 1 and b at index 2, and
			// that order is passed unchanged to the C# method.
			ToLua.CheckArgsCount(L, 2);
			VisualPropertyInfo arg0 = (VisualPropertyInfo)ToLua.CheckObject(L, 1, typeof(VisualPropertyInfo));
			VisualPropertyInfo arg1 = (VisualPropertyInfo)ToLua.CheckObject(L, 2, typeof(VisualPropertyInfo));
			VisualPropertyInfo.MergeVisualInfo(arg0, arg1);
			// No result is pushed, so a Lua call to MergeVisualInfo yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefabName(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. If the
		// receiver was nil, o is still null and the error carries the "attempt to index prefabName
		// on a nil value" text.
		object o = null;

		try
		{
			// ToObject fetches argument 1 without a type check, unlike CheckObject. A receiver of
			// another type fails at the cast with an InvalidCastException, and a nil receiver
			// fails at the field access.
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			string ret = obj.prefabName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefabName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefabName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// For obj.prefabName = "x", index 1 holds obj and index 2 holds "x". CheckString
			// supplies the value, which is stored without further checks.
			string arg0 = ToLua.CheckString(L, 2);
			obj.prefabName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefabName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_boneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// Field getters take no count check. They read only index 1 and push the current value
			// of the field.
			string ret = obj.boneName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_boneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// boneName is replaced with whatever CheckString returns; the wrap does no validation
			// of the name.
			string arg0 = ToLua.CheckString(L, 2);
			obj.boneName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index boneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			string ret = obj.animName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index animName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// Follows the same receiver-then-value layout as the other string setters.
			string arg0 = ToLua.CheckString(L, 2);
			obj.animName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index animName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_partCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// The int field is pushed as a Lua integer.
			int ret = obj.partCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index partCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_partCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// luaL_checknumber returns a double and the cast truncates toward zero: assigning 3.7
			// stores 3, and -1.5 stores -1. Nothing here compares partCount with the length of
			// partName.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.partCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index partCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_partName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// The string[] is pushed as an object reference, not converted to a Lua table.
			string[] ret = obj.partName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index partName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_partName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// CheckStringArray turns argument 2 into a string[], and the field then holds that
			// array in place of the old one.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.partName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index partName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_meshName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			string[] ret = obj.meshName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_meshName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// meshName and materialName follow the same array shape as partName; each assignment
			// replaces the whole array.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.meshName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index meshName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_materialName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			string[] ret = obj.materialName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index materialName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_materialName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.materialName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index materialName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rapidCreate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// Reads the rapidCreate field directly. This is a separate entry point from the
			// getRapidCreate function registered above.
			bool ret = obj.rapidCreate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rapidCreate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rapidCreate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.rapidCreate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rapidCreate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useAbsolutePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// Reads the useAbsolutePath field directly, outside the getUseAbsolutePath function
			// path.
			bool ret = obj.useAbsolutePath;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useAbsolutePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useAbsolutePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VisualPropertyInfo obj = (VisualPropertyInfo)o;
			// The flag at index 2 is written straight into the field.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useAbsolutePath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useAbsolutePath on a nil value");
		}
	}
}
