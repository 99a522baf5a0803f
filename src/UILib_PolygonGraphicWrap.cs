/*
 * Exposes UILib.PolygonGraphic to Lua, registered with UnityEngine.UI.Image as its base type. Each
 * callback checks the Lua argument count, converts the stack values to C# objects, forwards the
 * call to the component and pushes any result. The returned int is the number of values left for
 * Lua. Any exception inside a callback is caught and handed to toluaL_exception, so it does not
 * escape into native Lua code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UILib_PolygonGraphicWrap
{
	public UILib_PolygonGraphicWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.PolygonGraphic), typeof(UnityEngine.UI.Image));
		L.RegFunction("SetMaterialDirty", new LuaCSFunction(UILib_PolygonGraphicWrap.SetMaterialDirty));
		L.RegFunction("SetVerticesDirty", new LuaCSFunction(UILib_PolygonGraphicWrap.SetVerticesDirty));
		L.RegFunction("IsRaycastLocationValid", new LuaCSFunction(UILib_PolygonGraphicWrap.IsRaycastLocationValid));
		L.RegFunction("__eq", new LuaCSFunction(UILib_PolygonGraphicWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_PolygonGraphicWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_PolygonGraphicWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaterialDirty(IntPtr L)
	{
		int result;
		try
		{
			// Both dirty callbacks take only the component itself, so a Lua call with extra
			// arguments fails the count check. They push nothing and return 0.
			ToLua.CheckArgsCount(L, 1);
			UILib.PolygonGraphic polygonGraphic = ToLua.CheckObject<UILib.PolygonGraphic>(L, 1);
			polygonGraphic.SetMaterialDirty();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVerticesDirty(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILib.PolygonGraphic polygonGraphic = ToLua.CheckObject<UILib.PolygonGraphic>(L, 1);
			polygonGraphic.SetVerticesDirty();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		int result;
		try
		{
			// Lua passes the component, a point as a Vector2 and the event camera, in that order.
			ToLua.CheckArgsCount(L, 3);
			UILib.PolygonGraphic polygonGraphic = ToLua.CheckObject<UILib.PolygonGraphic>(L, 1);
			Vector2 vector = ToLua.ToVector2(L, 2);
			// The camera argument is checked against typeof(Camera) before the cast.
			Camera eventCamera = (Camera)ToLua.CheckObject(L, 3, typeof(Camera));
			bool b = polygonGraphic.IsRaycastLocationValid(vector, eventCamera);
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
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses the same Unity == comparison as the other wrappers, so a destroyed
			// component equals nil.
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

	private static Type classType = typeof(UILib.PolygonGraphic);
}
