/*
 * Exposes ScreenEffectBase, a MonoBehaviour, to Lua through ToLua. It covers a static Create
 * factory that takes a table and seven Lua functions, an instance Clear method, Unity-style
 * equality, and the static fields render and mesh, which Lua reaches as variables. Each callback
 * reads its arguments by stack index, pushes its results, returns their count and turns exceptions
 * into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ScreenEffectBaseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ScreenEffectBase), typeof(MonoBehaviour), null);
		L.RegFunction("Create", new LuaCSFunction(ScreenEffectBaseWrap.Create));
		L.RegFunction("Clear", new LuaCSFunction(ScreenEffectBaseWrap.Clear));
		// Binding __eq makes Lua's == on two wrapped objects go through UnityEngine.Object
		// equality instead of comparing userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(ScreenEffectBaseWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("render", new LuaCSFunction(ScreenEffectBaseWrap.get_render), new LuaCSFunction(ScreenEffectBaseWrap.set_render));
		L.RegVar("mesh", new LuaCSFunction(ScreenEffectBaseWrap.get_mesh), new LuaCSFunction(ScreenEffectBaseWrap.set_mesh));
		L.RegFunction("GetClassType", new LuaCSFunction(ScreenEffectBaseWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, ScreenEffectBaseWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Exactly eight arguments are required: one table followed by seven functions. They
			// are checked in order, so a wrong type at any of indices 1 to 8 aborts before Create
			// runs.
			ToLua.CheckArgsCount(L, 8);
			LuaTable table = ToLua.CheckLuaTable(L, 1);
			LuaFunction luaFunc = ToLua.CheckLuaFunction(L, 2);
			LuaFunction luaFunc2 = ToLua.CheckLuaFunction(L, 3);
			LuaFunction luaFunc3 = ToLua.CheckLuaFunction(L, 4);
			LuaFunction luaFunc4 = ToLua.CheckLuaFunction(L, 5);
			LuaFunction luaFunc5 = ToLua.CheckLuaFunction(L, 6);
			LuaFunction luaFunc6 = ToLua.CheckLuaFunction(L, 7);
			LuaFunction luaFunc7 = ToLua.CheckLuaFunction(L, 8);
			ScreenEffectBase o = ScreenEffectBase.Create(table, luaFunc, luaFunc2, luaFunc3, luaFunc4, luaFunc5, luaFunc6, luaFunc7);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Clear is an instance call, so the component itself must be at index 1 and is the
			// only argument.
			ScreenEffectBase screenEffectBase = (ScreenEffectBase)ToLua.CheckObject<ScreenEffectBase>(L, 1);
			screenEffectBase.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, under which a destroyed object
			// compares equal to null. A destroyed component compared with nil therefore yields
			// true.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_render(IntPtr L)
	{
		int result;
		try
		{
			// render is static, so the getter ignores whatever is at index 1 and reads the
			// class-level field.
			ToLua.Push(L, ScreenEffectBase.render);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mesh(IntPtr L)
	{
		int result;
		try
		{
			ToLua.PushSealed<Mesh>(L, ScreenEffectBase.mesh);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_render(IntPtr L)
	{
		int result;
		try
		{
			// Index 1 holds whatever is being indexed, so the new value is read from index 2. It
			// is stored in the static field, which is shared by every ScreenEffectBase.
			Renderer renderer = (Renderer)ToLua.CheckObject<Renderer>(L, 2);
			ScreenEffectBase.render = renderer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mesh(IntPtr L)
	{
		int result;
		try
		{
			// Like render, the Mesh comes from index 2, and assigning it replaces the single
			// static mesh that all instances see.
			Mesh mesh = (Mesh)ToLua.CheckObject(L, 2, typeof(Mesh));
			ScreenEffectBase.mesh = mesh;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	private static Type classType = typeof(ScreenEffectBase);
}
