// Delegate constructors that LuaBinder.Bind registers (the part the other LuaBinder pieces lack).
using System;

public static partial class LuaBinder
{
	/// <summary>
	/// Turns a Lua function into a DOGetter&lt;string&gt;, the delegate DOTween calls to read a
	/// tween's current value, so the function must return a string. Lua passes the function,
	/// optionally followed by a table used as self, and gets the delegate back as the single
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(IntPtr L)
	{
		try
		{
			// The argument count is taken first. CheckLuaFunction then raises a Lua error when
			// slot 1 is missing or is not a function, so a call with no arguments never reaches
			// the branch below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With only the function, Create binds it alone, and the delegate passes its own
			// arguments straight through.
			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// Every count other than 1 comes here, so slot 2 must be a table; CheckLuaTable
				// raises a Lua error for a number or string. The delegate then calls func with
				// self first, which fits a handler written as function t:get().
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			// Both branches push exactly one value, so a single return 1 after them serves both.
			// Lua takes the top value, the delegate, as the result.
			return 1;
		}
		catch (Exception e)
		{
			// Any C# exception, for example one thrown inside Create, is turned into a Lua error
			// instead of escaping into the native Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds the getter's partner, DOSetter&lt;string&gt;. DOTween calls it with each new value as
	/// the tween advances, so the Lua function receives a string, after self when a table was
	/// passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// A call with three arguments such as (f, t, 5) also lands here. Slot 3 is never
				// read, and the delegate is bound to f and t only.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Vector2&gt; for 2D tweens. Each time DOTween reads the current value,
	/// the Lua function runs and must return a Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(func);
				// Push hands the delegate to Lua as a userdata, which Lua can later pass to any C#
				// member that expects a DOGetter<Vector2>.
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to the native Lua
	/// runtime as a LuaCSFunction on ahead-of-time builds such as IL2CPP. It builds a
	/// DOSetter&lt;Vector2&gt;. DOTween.To takes a getter and setter of one type, so it pairs with
	/// the Vector2 getter constructor above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// The two-argument form passes slot 2 to the function as its first parameter,
				// ahead of the Vector2.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Vector3&gt; so a Lua function can supply the 3D value that DOTween
	/// reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value Lua passed, including an explicit trailing nil. So (f,
			// nil) has a count of 2 and takes the table branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;Vector3&gt;. The Lua function is called with each interpolated Vector3,
	/// preceded by self when a table was supplied.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// Binding self lets one Lua function back several delegates, each carrying its own
				// table as the first argument.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Vector4&gt;. The Lua function must return a Vector4 whenever DOTween
	/// reads the tween's value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L)
	{
		try
		{
			// L is the raw lua_State pointer. All input comes from its stack, because the method
			// is static and keeps no state of its own.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;Vector4&gt;, which receives each new Vector4 as the tween advances.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			// Returning 1 leaves the arguments below the delegate on the stack. Lua discards them
			// and keeps only the top value as the result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Quaternion&gt;, so a Lua function can supply the current rotation that
	/// DOTween reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L)
	{
		try
		{
			// The LuaInterface types are written out in full throughout, because this file imports
			// only System.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;Quaternion&gt;. Each tween update calls the Lua function with the new
	/// rotation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Create is a static member of the generic DelegateTraits<T>, so each delegate
				// type needs its own constructor method like this one.
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Color&gt; for colour tweens. The Lua function returns the current
	/// Color.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// A non-table second argument, such as a string, raises the Lua error from
				// CheckLuaTable, and no delegate is made.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;Color&gt;. DOTween calls the Lua function with each intermediate Color.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			// One delegate is pushed on either path, hence the single result count.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;Rect&gt;. The Lua function returns the current Rect for DOTween to
	/// read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L)
	{
		try
		{
			// The count is taken before the function check. With (42) the count is 1, but
			// CheckLuaFunction rejects the number, so no delegate is built.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;Rect&gt;, which is called with each tweened Rect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			// The catch must still return an int to satisfy the LuaCSFunction signature;
			// toluaL_exception supplies that int while reporting the exception to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOGetter&lt;RectOffset&gt;. The Lua function returns a RectOffset, a reference
	/// type, where the getters above return value types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// The type argument decides what the delegate can be assigned to; this one fits
				// only DOGetter<RectOffset> members.
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a DOSetter&lt;RectOffset&gt;. The Lua function is called with each RectOffset the
	/// tween produces.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// A Lua object table passed here is bound as self, so a handler written with colon
				// syntax still receives that table.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The EasyTouch constructors start here. Each one builds the delegate type nested in EasyTouch
	/// whose name follows the underscore, here EasyTouch.TouchCancelHandler. The Lua function must
	/// accept whatever arguments that delegate declares.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchCancelHandler(IntPtr L)
	{
		try
		{
			// The count is read before CheckLuaFunction runs, so it includes every argument, valid
			// or not.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchCancelHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchCancelHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as EasyTouch.Cancel2FingersHandler. The method name is the nested type
	/// name with its dot replaced by an underscore.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_Cancel2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Cancel2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				// Slot 2 must be a table. The resulting delegate passes it to func ahead of the
				// event's own arguments.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Cancel2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TouchStartHandler from a Lua function. With one argument the delegate calls
	/// the function alone; with two it puts the table first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			// The result count is 1, because only the delegate is returned.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TouchDownHandler. This method only builds and pushes the delegate;
	/// attaching it anywhere is left to the Lua code that receives it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchDownHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchDownHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchDownHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TouchUpHandler the same way. A missing function or a failed Create surfaces
	/// to Lua as an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchUpHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchUpHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchUpHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an EasyTouch.SimpleTapHandler. Slot 1 must be the Lua function; slot 2 may hold a
	/// table, which the delegate passes as self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SimpleTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SimpleTapHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SimpleTapHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DoubleTapHandler. Because the test is count == 1, a call with (f, t, extra)
	/// binds f to t and ignores extra.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DoubleTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DoubleTapHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DoubleTapHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTapStartHandler. With the table form, the same Lua function can back
	/// several delegates, each bound to a different table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTapStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTapHandler. The pushed delegate is the only result and sits on top of
	/// the arguments for Lua to collect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTapEndHandler. Exceptions raised while building it are reported to Lua
	/// through toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTapEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DragStartHandler. A Lua method written as function obj:onDragStart(...)
	/// needs the two-argument form, so that obj arrives as self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DragStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DragHandler. A plain function that does not expect self should use the
	/// one-argument form, because the table form shifts the event arguments one place to the right.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DragHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DragEndHandler. The DelegateTraits type argument fixes the delegate type at
	/// compile time, whatever parameters the Lua function itself declares.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DragEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SwipeStartHandler. Slot 1 is checked before the count is used, so a bad
	/// first argument fails however many arguments follow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SwipeStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SwipeHandler, either from the function alone or from the function plus a
	/// self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SwipeHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SwipeEndHandler. A call with no arguments fails at CheckLuaFunction on slot
	/// 1, even though the count of 0 was read first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SwipeEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The 2Fingers constructors start here, beginning with EasyTouch.TouchStart2FingersHandler.
	/// They take a function and an optional self table, like the ones above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchStart2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchStart2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchStart2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TouchDown2FingersHandler. A count of 1 picks the plain form; any other
	/// count picks the self form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchDown2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchDown2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchDown2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TouchUp2FingersHandler. Push wraps the result, so Lua can later pass it to
	/// a C# member that expects this type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TouchUp2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchUp2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TouchUp2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SimpleTap2FingersHandler. With (f, t), the delegate calls f(t, ...), where
	/// ... are the handler's own arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SimpleTap2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SimpleTap2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SimpleTap2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DoubleTap2FingersHandler. This method caches nothing; it only reads the
	/// stack and pushes the new delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DoubleTap2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DoubleTap2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DoubleTap2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTapStart2FingersHandler. CheckLuaFunction rejects a string or number in
	/// slot 1 before any delegate is made.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTapStart2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapStart2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapStart2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTap2FingersHandler. Both branches return the delegate as the single
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTap2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTap2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTap2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.LongTapEnd2FingersHandler. The catch keeps C# exceptions from propagating
	/// out of a function that the native Lua runtime called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_LongTapEnd2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapEnd2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.LongTapEnd2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TwistHandler from a Lua function, optionally bound to a self table in slot
	/// 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TwistHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TwistHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TwistHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.TwistEndHandler. A non-table in slot 2, for example a number, makes
	/// CheckLuaTable raise a Lua error, and no delegate is produced.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_TwistEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TwistEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.TwistEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.PinchInHandler from slot 1 alone when that is the only argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_PinchInHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchInHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchInHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.PinchOutHandler. Two arguments bind the table in slot 2, so it reaches the
	/// function first on each call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_PinchOutHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchOutHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchOutHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.PinchEndHandler. The method holds no state between calls, so each delegate
	/// depends only on the arguments given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_PinchEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.PinchEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DragStart2FingersHandler, the 2Fingers counterpart of the DragStartHandler
	/// constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DragStart2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragStart2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragStart2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.Drag2FingersHandler. (f) yields a delegate that calls f(...); (f, t) yields
	/// one that calls f(t, ...).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_Drag2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Drag2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Drag2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.DragEnd2FingersHandler. The attribute lets the native Lua runtime call this
	/// static method on ahead-of-time builds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_DragEnd2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragEnd2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.DragEnd2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SwipeStart2FingersHandler. Arguments past slot 2 are never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SwipeStart2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeStart2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeStart2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.Swipe2FingersHandler from a Lua function and an optional self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_Swipe2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Swipe2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.Swipe2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyTouch.SwipeEnd2FingersHandler, the last EasyTouch constructor. The next group
	/// builds EasyJoystick delegates the same way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyTouch_SwipeEnd2FingersHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeEnd2FingersHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyTouch.SwipeEnd2FingersHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickLoadTexture from a Lua function. The function must match the
	/// parameters and return type that this delegate declares.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickLoadTexture(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickLoadTexture>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickLoadTexture>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickMoveStartHandler. The table form lets a Lua object receive the
	/// event through a method written with colon syntax.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickMoveStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickMoveHandler. One argument gives a plain delegate; two or more
	/// give one bound to the table in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickMoveHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickMoveEndHandler. Failures while creating the delegate become Lua
	/// errors through toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickMoveEndHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveEndHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickMoveEndHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickTouchStartHandler. Slot 1 must be a function even in the table
	/// form, because it is checked before the branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickTouchStartHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTouchStartHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTouchStartHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickTapHandler and returns it to Lua as one userdata result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTapHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTapHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickDoubleTapHandler. A call with (f, t, x) binds t and drops x.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickDoubleTapHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickDoubleTapHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickDoubleTapHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EasyJoystick.JoystickTouchUpHandler, the last EasyJoystick constructor. The UI
	/// delegate types follow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EasyJoystick_JoystickTouchUpHandler(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTouchUpHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<EasyJoystick.JoystickTouchUpHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIGrid.OnReposition from a Lua function, with an optional self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIGrid_OnReposition(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIGrid.OnReposition>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIGrid.OnReposition>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIPopupList.LegacyEvent. The method name is the nested type name with its dot turned
	/// into an underscore.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPopupList_LegacyEvent(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIPopupList.LegacyEvent>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIPopupList.LegacyEvent>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIProgressBar.OnDragFinished. With a table in slot 2, func is called with that table
	/// before the delegate's own arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIProgressBar_OnDragFinished(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIScrollView.OnDragNotification, the first of four UIScrollView delegate constructors
	/// that all use the same count test.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnDragNotification(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnDragNotification>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnDragNotification>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIScrollView.OnPressCallback. A missing function in slot 1 stops the call with a Lua
	/// error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnPressCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnPressCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnPressCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIScrollView.OnDragCallback. Lua gets one value back, the wrapped delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnDragCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnDragCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.OnDragCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIScrollView.SimpleBounds. The Lua function must match this delegate type's
	/// signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_SimpleBounds(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.SimpleBounds>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIScrollView.SimpleBounds>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UITable.OnReposition. It has the same shape as the UIGrid.OnReposition constructor,
	/// but the delegate types differ, so neither delegate can be assigned where the other is
	/// expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITable_OnReposition(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UITable.OnReposition>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UITable.OnReposition>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.GetKeyStateFunc, the first of the UICamera delegate constructors; each one
	/// wraps a Lua function the same way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetKeyStateFunc(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetKeyStateFunc>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetKeyStateFunc>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.GetAxisFunc from a Lua function and an optional table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetAxisFunc(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetAxisFunc>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetAxisFunc>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.GetAnyKeyFunc. With two arguments, the table is bound as self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetAnyKeyFunc(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetAnyKeyFunc>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetAnyKeyFunc>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.OnScreenResize. The count is read once and chooses between the two Create
	/// overloads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnScreenResize(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnScreenResize>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnScreenResize>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.OnCustomInput. If an argument check raises a Lua error, no delegate is
	/// pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnCustomInput(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnCustomInput>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnCustomInput>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.OnSchemeChange from slot 1 and, when present, the table in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnSchemeChange(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnSchemeChange>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.OnSchemeChange>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.VoidDelegate. Use the plain form for a free function and the table form for
	/// a Lua method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_VoidDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.VoidDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.VoidDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.BoolDelegate. Like the others, it returns 1 whichever branch ran.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_BoolDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.BoolDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.BoolDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.FloatDelegate. Exceptions in Create are reported back through
	/// toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_FloatDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.FloatDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.FloatDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.VectorDelegate. A third or later argument changes nothing except sending the
	/// call to the table branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_VectorDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.VectorDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.VectorDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.ObjectDelegate around a Lua function, optionally with self bound.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_ObjectDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.ObjectDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.ObjectDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.KeyCodeDelegate. Slot 2, when given, must be a table, not a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_KeyCodeDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.KeyCodeDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.KeyCodeDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.MoveDelegate. The delegate is held as System.Delegate only for the Push
	/// call; the object is still a UICamera.MoveDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_MoveDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.MoveDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.MoveDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.GetTouchCountCallback from a Lua function and an optional self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetTouchCountCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetTouchCountCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetTouchCountCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UICamera.GetTouchCallback, the last UICamera constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetTouchCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetTouchCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UICamera.GetTouchCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIInput.OnValidate from a Lua function. The two accepted shapes are (f) and (f, t).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIInput_OnValidate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIInput.OnValidate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIInput.OnValidate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIPanel.OnGeometryUpdated. With a table, the function is called as a method on that
	/// table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPanel_OnGeometryUpdated(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIPanel.OnGeometryUpdated>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIPanel.OnGeometryUpdated>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIPanel.OnClippingMoved. Wrong argument types raise Lua errors from the Check calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPanel_OnClippingMoved(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIPanel.OnClippingMoved>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIPanel.OnClippingMoved>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UITweener.OnFinishedCallBack from a Lua function. The table form passes self first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITweener_OnFinishedCallBack(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UITweener.OnFinishedCallBack>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UITweener.OnFinishedCallBack>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIExFrameASprite.ReduceAtlasCountDelegate from a Lua function and an optional self
	/// table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIExFrameASprite_ReduceAtlasCountDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIExFrameASprite.ReduceAtlasCountDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIExFrameASprite.ReduceAtlasCountDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.OnVisibleChange, the first of five UIWidget constructors that share this
	/// shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnVisibleChange(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnVisibleChange>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnVisibleChange>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.OnDimensionsChanged. A count of 1 means the function only.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnDimensionsChanged(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnDimensionsChanged>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnDimensionsChanged>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.OnPostFillCallback. The pushed delegate is the only result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnPostFillCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnPostFillCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnPostFillCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.HitCheck. The Lua function must satisfy this delegate's signature, including
	/// its return type if it has one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_HitCheck(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.HitCheck>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.HitCheck>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.OnDrawCallChanged, the last UIWidget constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnDrawCallChanged(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnDrawCallChanged>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<UIWidget.OnDrawCallChanged>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds AttachedFX.mSuccessCallBack. The method name joins the type and its nested delegate
	/// name with an underscore and keeps the m prefix as it stands.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AttachedFX_mSuccessCallBack(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<AttachedFX.mSuccessCallBack>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<AttachedFX.mSuccessCallBack>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Aoi.aoiDelegate, the last constructor here. It follows the same pattern: a function,
	/// then an optional table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Aoi_aoiDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = LuaInterface.DelegateTraits<Aoi.aoiDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = LuaInterface.DelegateTraits<Aoi.aoiDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
