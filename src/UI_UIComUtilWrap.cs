/*
 * Publishes UI.UIComUtil to Lua as the static table UIComUtil. Its functions find a child
 * GameObject and set the sprite, texture, text, alpha or color of Image, RawImage and Text
 * components. Every callback checks the exact argument count, converts each stack slot to the
 * expected C# type and forwards the values to the matching UIComUtil method. FindObject pushes one
 * GameObject, and the other callbacks return 0. Conversion failures and exceptions from UIComUtil
 * are caught and raised as Lua errors.
 */
using System;
using LuaInterface;
using UI;
using UILib;
using UnityEngine;

public class UI_UIComUtilWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs makes a plain table without instances, so these functions are called
		// with dot syntax, e.g. UIComUtil.SetText(label, "x").
		L.BeginStaticLibs("UIComUtil");
		L.RegFunction("FindObject", FindObject);
		L.RegFunction("SetImage", SetImage);
		L.RegFunction("SetImageAlpha", SetImageAlpha);
		L.RegFunction("SetImageColor", SetImageColor);
		L.RegFunction("SetImageColorC4", SetImageColorC4);
		L.RegFunction("SetRawImage", SetRawImage);
		L.RegFunction("SetRawImageAlpha", SetRawImageAlpha);
		L.RegFunction("SetRawImageColor", SetRawImageColor);
		L.RegFunction("SetRawImageColorC4", SetRawImageColorC4);
		L.RegFunction("SetText", SetText);
		L.RegFunction("SetTextAlpha", SetTextAlpha);
		L.RegFunction("SetTextColor", SetTextColor);
		L.RegFunction("SetTextColorC4", SetTextColorC4);
		L.RegFunction("GetClassType", GetClassType);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindObject(IntPtr L)
	{
		try
		{
			// Slot 1 is the Component the search starts from, and slot 2 is the string passed to
			// UIComUtil.FindObject.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = UI.UIComUtil.FindObject(arg0, arg1);
			// PushSealed is used because GameObject is sealed, so the object is pushed with
			// GameObject's metatable and no subtype lookup is needed.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Image image = (Image)ToLua.CheckObject<Image>(L, 1);
			// The sprite is checked with the non-generic CheckObject overload and an explicit
			// Type; a wrong type in slot 2 becomes a Lua error just as with the generic form.
			UnityEngine.Sprite sprite = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			UI.UIComUtil.SetImage(image, sprite);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImageAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Image image = (Image)ToLua.CheckObject<Image>(L, 1);
			// Lua numbers are doubles and are narrowed to float here; this wrapper does not
			// range-check the value before passing it on.
			float arg = (float)LuaDLL.luaL_checknumber(L, 2);
			UI.UIComUtil.SetImageAlpha(image, arg);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImageColor(IntPtr L)
	{
		try
		{
			// This takes four slots: the Image, then red, green and blue. For example,
			// SetImageColor(img, 1, 0.5, 0) gives red 1, green 0.5 and blue 0, and no alpha is
			// read.
			ToLua.CheckArgsCount(L, 4);
			Image image = (Image)ToLua.CheckObject<Image>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIComUtil.SetImageColor(image, red, green, blue);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImageColorC4(IntPtr L)
	{
		try
		{
			// The C4 form adds a fifth slot for alpha, so SetImageColorC4(img, 1, 1, 1, 0.5)
			// passes alpha 0.5; calling it with only four arguments fails the count check.
			ToLua.CheckArgsCount(L, 5);
			Image image = (Image)ToLua.CheckObject<Image>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			float alpha = (float)LuaDLL.luaL_checknumber(L, 5);
			UI.UIComUtil.SetImageColorC4(image, red, green, blue, alpha);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRawImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// RawImage takes a Texture in slot 2, where SetImage takes a Sprite.
			RawImage rawImage = (RawImage)ToLua.CheckObject<RawImage>(L, 1);
			Texture texture = (Texture)ToLua.CheckObject<Texture>(L, 2);
			UI.UIComUtil.SetRawImage(rawImage, texture);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRawImageAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RawImage rawImage = (RawImage)ToLua.CheckObject<RawImage>(L, 1);
			float arg = (float)LuaDLL.luaL_checknumber(L, 2);
			UI.UIComUtil.SetRawImageAlpha(rawImage, arg);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRawImageColor(IntPtr L)
	{
		try
		{
			// This mirrors SetImageColor for RawImage: exactly four slots, with the channels read
			// in red, green, blue order.
			ToLua.CheckArgsCount(L, 4);
			RawImage rawImage = (RawImage)ToLua.CheckObject<RawImage>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIComUtil.SetRawImageColor(rawImage, red, green, blue);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRawImageColorC4(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			RawImage rawImage = (RawImage)ToLua.CheckObject<RawImage>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			float alpha = (float)LuaDLL.luaL_checknumber(L, 5);
			UI.UIComUtil.SetRawImageColorC4(rawImage, red, green, blue, alpha);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Text text = (Text)ToLua.CheckObject<Text>(L, 1);
			// The Text component comes first and the string second, in the order UIComUtil.SetText
			// takes them.
			string arg = ToLua.CheckString(L, 2);
			UI.UIComUtil.SetText(text, arg);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTextAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Text text = (Text)ToLua.CheckObject<Text>(L, 1);
			float arg = (float)LuaDLL.luaL_checknumber(L, 2);
			UI.UIComUtil.SetTextAlpha(text, arg);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTextColor(IntPtr L)
	{
		try
		{
			// Text colors use the same four-slot and five-slot layouts as Image and RawImage, with
			// each channel narrowed from a Lua double to a float.
			ToLua.CheckArgsCount(L, 4);
			Text text = (Text)ToLua.CheckObject<Text>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIComUtil.SetTextColor(text, red, green, blue);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTextColorC4(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Text text = (Text)ToLua.CheckObject<Text>(L, 1);
			float red = (float)LuaDLL.luaL_checknumber(L, 2);
			float green = (float)LuaDLL.luaL_checknumber(L, 3);
			float blue = (float)LuaDLL.luaL_checknumber(L, 4);
			float alpha = (float)LuaDLL.luaL_checknumber(L, 5);
			UI.UIComUtil.SetTextColorC4(text, red, green, blue, alpha);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

    /// <summary>
    /// GetClassType returns this, so Lua can get the System.Type of UIComUtil.
    /// </summary>
    private static System.Type classType = typeof(UI.UIComUtil);
}
