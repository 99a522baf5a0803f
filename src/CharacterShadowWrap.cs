// Lua binding for CharacterShadow (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class CharacterShadowWrap
{
	/// <summary>
	/// Exposes CharacterShadow to Lua with MonoBehaviour as its Lua base: a static factory, three
	/// instance methods and four instance fields, plus equality and string conversion.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CharacterShadow), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("CreateProjectShadow", CreateProjectShadow);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("SetTarget", SetTarget);
		L.RegFunction("SetArg", SetArg);
		L.RegVar("m_targetOffset", get_m_targetOffset, set_m_targetOffset);
		L.RegVar("m_targetForward", get_m_targetForward, set_m_targetForward);
		L.RegVar("ShadowCullingMask", get_ShadowCullingMask, set_ShadowCullingMask);
		L.RegVar("ProjectIgnoreLayer", get_ProjectIgnoreLayer, set_ProjectIgnoreLayer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua __eq handler using UnityEngine.Object's overloaded ==, which counts a destroyed object
	/// as equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory with no arguments; the CharacterShadow returned by the C# method is pushed to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateProjectShadow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CharacterShadow o = CharacterShadow.CreateProjectShadow();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			// Exactly two slots: the shadow instance and the boolean that SetActive receives.
			ToLua.CheckArgsCount(L, 2);
			CharacterShadow obj = (CharacterShadow)ToLua.CheckObject(L, 1, typeof(CharacterShadow));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTarget(IntPtr L)
	{
		try
		{
			// Overloads are told apart only by stack size, receiver included: 3 selects
			// SetTarget(ModelData, Vector3) and 4 adds a float, e.g. shadow:SetTarget(model,
			// offset, 1.5) puts 4 values on the stack.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Both overload branches check the receiver and ModelData types the same way; only
				// the trailing float differs.
				CharacterShadow obj = (CharacterShadow)ToLua.CheckObject(L, 1, typeof(CharacterShadow));
				ModelData arg0 = (ModelData)ToLua.CheckObject(L, 2, typeof(ModelData));
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				obj.SetTarget(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				CharacterShadow obj = (CharacterShadow)ToLua.CheckObject(L, 1, typeof(CharacterShadow));
				ModelData arg0 = (ModelData)ToLua.CheckObject(L, 2, typeof(ModelData));
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				// The extra number is narrowed from the Lua double to float before the
				// three-argument overload is called.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.SetTarget(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other argument count raises a Lua error naming the method rather than
				// guessing an overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: CharacterShadow.SetTarget");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArg(IntPtr L)
	{
		try
		{
			// Seven slots: the receiver and six numeric arguments in the order SetArg declares
			// them.
			ToLua.CheckArgsCount(L, 7);
			CharacterShadow obj = (CharacterShadow)ToLua.CheckObject(L, 1, typeof(CharacterShadow));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// Only the fourth argument is an int; the cast truncates, so 3.8 arrives as 3, while
			// the other five stay floats.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			obj.SetArg(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_targetOffset(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject performs no type check; a nil receiver makes the field access throw and the
			// handler reports the m_targetOffset nil-index message.
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// m_targetOffset is a Vector3 struct, so Lua gets a copy of the current value.
			Vector3 ret = obj.m_targetOffset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_targetOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_targetOffset(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is read into o before the value so the catch block can pass it along
			// with the error message.
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// The Lua value at index 2 is converted into a Vector3 that replaces the whole field.
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.m_targetOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_targetOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_targetForward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// The float field is widened to a Lua number when pushed.
			float ret = obj.m_targetForward;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_targetForward on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_targetForward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// The Lua number is narrowed to float before being stored in m_targetForward.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_targetForward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_targetForward on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShadowCullingMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// The int mask is pushed as a Lua integer, so no fractional value reaches Lua.
			int ret = obj.ShadowCullingMask;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShadowCullingMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShadowCullingMask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// The cast truncates toward zero, so 255.9 is stored as 255; the stored value is
			// whatever int results.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ShadowCullingMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShadowCullingMask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProjectIgnoreLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// Integer field pushed with lua_pushinteger, the same way as ShadowCullingMask.
			int ret = obj.ProjectIgnoreLayer;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProjectIgnoreLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProjectIgnoreLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CharacterShadow obj = (CharacterShadow)o;
			// Lua numbers are truncated to int here too, so 8.5 becomes 8 in ProjectIgnoreLayer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ProjectIgnoreLayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProjectIgnoreLayer on a nil value");
		}
	}
}
