/*
 * Turns Lua functions into typed C# delegates so Lua scripts can hand callbacks to C# components
 * and to standard System delegate types. Every method here is a Lua-callable entry point with the
 * same shape. It reads the argument count from the Lua state `L` and requires a function at stack
 * index 1. When more than one argument is given, it also requires a table at index 2, bound as the
 * self value for the calls. `DelegateTraits<T>.Create` builds a delegate of one fixed type `T`,
 * and `ToLua.Push` leaves it on the stack as the single result. The methods share no state besides
 * `L`, and any exception is reported to Lua through `toluaL_exception` instead of crossing back
 * into native code.
 */
using System;

public static partial class LuaBinder
{
	/// <summary>
	/// `MonoPInvokeCallback` marks this static method as a target that native Lua code calls back
	/// into. Ahead-of-time compiled builds such as IL2CPP need it to generate the reverse P/Invoke
	/// wrapper. Without it, the callback can fail at run time on those platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SceneFx_mSuccessCallBack(IntPtr L)
	{
		try
		{
			// `lua_gettop` returns how many arguments Lua passed, and that number alone picks the
			// form below. For example, `f(fn)` gives 1 and `f(fn, obj)` gives 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Exactly one argument selects the form with no bound table. A call with zero
			// arguments falls through to the else branch, where checking index 1 fails with an
			// error.
			if (count == 1)
			{
				// `CheckLuaFunction` validates stack slot 1 and wraps it as a `LuaFunction`
				// reference. A value of the wrong type there is rejected with an error instead of
				// being returned.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// `DelegateTraits` for `SceneFx.mSuccessCallBack` builds a delegate of exactly
				// that type whose invocation calls back into `arg0`.
				System.Delegate o = LuaInterface.DelegateTraits<SceneFx.mSuccessCallBack>.Create(arg0);
				// `Push` places the delegate on the Lua stack as a C# object, so the script
				// receives it as this call's result.
				LuaInterface.ToLua.Push(L, o);
				// The return value tells Lua how many values on top of the stack are results. Here
				// it is one: the delegate just pushed.
				return 1;
			}
			else
			{
				// In the two-argument form the function is still checked first, so a bad index 1
				// is reported before index 2 is examined.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Index 2 must be a table. Arguments beyond index 2 are never read, so extra
				// values are silently ignored.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The two-argument `Create` binds `arg1` as the self table for calls to `arg0`,
				// which lets a method-style Lua function reach its own object. The delegate type
				// is the same as in the one-argument form.
				System.Delegate o = LuaInterface.DelegateTraits<SceneFx.mSuccessCallBack>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			// Any C# exception raised by the checks or by `Create` is passed to
			// `toluaL_exception`, which reports it to Lua as an error. Its return value is handed
			// straight back as this function's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Same two-form pattern, for `System.Action&lt;bool&gt;`: the delegate takes one `bool` and
	/// returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_bool(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A `nil` passed explicitly as the second argument still counts, so `f(fn, nil)` gives
			// 2 and takes the table branch, not this one.
			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<System.Boolean>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<System.Boolean>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Builds a `System.Func&lt;bool&gt;`. The delegate takes no arguments and must yield a `bool`,
	/// so the wrapped Lua function is the source of that result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_bool(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<System.Boolean>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The table form yields the same `Func<bool>` type. Only the bound self differs,
				// so C# callers see the same signature either way.
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<System.Boolean>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Parameterless `System.Action`, the simplest case: invoking the delegate only runs the Lua
	/// function, with nothing passed in and nothing returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// With a self table bound, the Lua function is still called with no values from
				// C#, since `Action` supplies none.
				System.Delegate o = LuaInterface.DelegateTraits<System.Action>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// `Comparison&lt;UnityEngine.Transform&gt;` takes two Transforms and returns an `int`. That is
	/// the comparer shape `List&lt;T&gt;.Sort` and `Array.Sort` accept, so a Lua function can order
	/// transforms from C#.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_UnityEngine_Transform(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Comparison<UnityEngine.Transform>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Binding a table here lets a comparison defined as a method on a Lua object be
				// used as the comparer.
				System.Delegate o = LuaInterface.DelegateTraits<System.Comparison<UnityEngine.Transform>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Produces an `Action&lt;UIProgressBar&gt;`, whose single argument is a `UIProgressBar`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UIProgressBar(IntPtr L)
	{
		try
		{
			// Three or more arguments are not rejected: they take the else branch, and only
			// indices 1 and 2 are read.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UIProgressBar>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UIProgressBar>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Produces an `Action&lt;UnityEngine.Font&gt;`; the delegate receives one `Font` and returns
	/// nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_Font(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// The table check runs only in this branch, so a non-table second argument fails
				// here even when index 1 is a valid function.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Builds a `Func&lt;UnityEngine.LogType, object, bool&gt;`: two inputs, a log type and an
	/// arbitrary object, and a `bool` result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_UnityEngine_LogType_object_bool(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			// Failures from either `Check` call or from `Create` land here. The delegate is never
			// pushed in that case, so Lua gets an error rather than a partial result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `SpringPanel.OnFinished`. The delegate's parameters and return type
	/// come from that declaration, and converting between them and Lua values is left to
	/// `DelegateTraits`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SpringPanel_OnFinished(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<SpringPanel.OnFinished>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<SpringPanel.OnFinished>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `UICenterOnChild.OnCenterCallback` from the Lua function, following the same
	/// one-or-two-argument rule as every method here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICenterOnChild_OnCenterCallback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UICenterOnChild.OnCenterCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The resulting delegate is a new object on each call, even for the same Lua
				// function and table.
				System.Delegate o = LuaInterface.DelegateTraits<UICenterOnChild.OnCenterCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Produces a `UIToggle.Validate` delegate from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIToggle_Validate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIToggle.Validate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The self-bound variant keeps the same `UIToggle.Validate` type, so it can go
				// anywhere the one-argument result can.
				System.Delegate o = LuaInterface.DelegateTraits<UIToggle.Validate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `UIWrapContent.OnInitializeItem` delegate that calls the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWrapContent_OnInitializeItem(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The branch depends only on the count, not on the types of the values. Type errors
			// are found later by the `Check` calls.
			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIWrapContent.OnInitializeItem>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIWrapContent.OnInitializeItem>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIAtlas.delGetSpriteAtlasMap`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIAtlas_delGetSpriteAtlasMap(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIAtlas.delGetSpriteAtlasMap>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Create receives the checked function and table. Index 2 has passed
				// `CheckLuaTable` before this line runs.
				System.Delegate o = LuaInterface.DelegateTraits<UIAtlas.delGetSpriteAtlasMap>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UITexture.ReduceResRefDelegate`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITexture_ReduceResRefDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UITexture.ReduceResRefDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UITexture.ReduceResRefDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			// The catch covers the whole body, including `Push`. No exception from building or
			// pushing the delegate propagates out of this callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `SpringPosition.OnFinished`. It is distinct from
	/// `SpringPanel.OnFinished` above, although the member names match.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SpringPosition_OnFinished(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<SpringPosition.OnFinished>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<SpringPosition.OnFinished>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Builds an `EventDelegate.Callback` from the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EventDelegate_Callback(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<EventDelegate.Callback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// As elsewhere, `arg1` becomes the self table the delegate uses when calling
				// `arg0`.
				System.Delegate o = LuaInterface.DelegateTraits<EventDelegate.Callback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `UIHelper.DoLuaString` delegate backed by the Lua function at index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIHelper_DoLuaString(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.DoLuaString>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.DoLuaString>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `UIHelper.CallLuaFunction` delegate backed by the Lua function at index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIHelper_CallLuaFunction(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.CallLuaFunction>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Even in the two-argument form only one value is returned: the delegate, never
				// the table or the function.
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.CallLuaFunction>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIHelper.QLog`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIHelper_QLog(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.QLog>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.QLog>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIHelper.QIfLog`. Its delegate type differs from `QLog`, so the two
	/// results are not interchangeable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIHelper_QIfLog(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.QIfLog>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIHelper.QIfLog>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Builds an `ExUIToggle.Validate` delegate. It is a separate type from `UIToggle.Validate`, so
	/// each needs its own method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExUIToggle_Validate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<ExUIToggle.Validate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<ExUIToggle.Validate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Produces a `Localization.LoadFunction` delegate whose calls run the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Localization_LoadFunction(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Localization.LoadFunction>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Localization.LoadFunction>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Produces a `Localization.OnLocalizeNotification` delegate from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Localization_OnLocalizeNotification(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Localization.OnLocalizeNotification>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// With the table bound, the Lua function receives that table as self on each
				// notification call.
				System.Delegate o = LuaInterface.DelegateTraits<Localization.OnLocalizeNotification>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.VoidDelegate`, the first of several
	/// `UIEventListener` delegate types handled in turn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_VoidDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.VoidDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.VoidDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.BoolDelegate`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_BoolDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.BoolDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.BoolDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.FloatDelegate`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_FloatDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.FloatDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.FloatDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.VectorDelegate`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_VectorDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.VectorDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.VectorDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.ObjectDelegate`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_ObjectDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.ObjectDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.ObjectDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps a Lua function as `UIEventListener.KeyCodeDelegate`. It is the last `UIEventListener`
	/// type here, and like the others it differs only in the type argument to `DelegateTraits`.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIEventListener_KeyCodeDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.KeyCodeDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UIEventListener.KeyCodeDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `MonoHelper.gameObjectDelegate` from the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MonoHelper_gameObjectDelegate(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<MonoHelper.gameObjectDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<MonoHelper.gameObjectDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `ShaderManager.AllShaderFindComplete` delegate backed by the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShaderManager_AllShaderFindComplete(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<ShaderManager.AllShaderFindComplete>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<ShaderManager.AllShaderFindComplete>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Creates a `ShaderManager.ShaderFindComplete` delegate. It is separate from
	/// `AllShaderFindComplete` above and has its own `DelegateTraits` type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShaderManager_ShaderFindComplete(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<ShaderManager.ShaderFindComplete>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Like every method in this class, the two-argument path returns 1 after pushing
				// exactly one value.
				System.Delegate o = LuaInterface.DelegateTraits<ShaderManager.ShaderFindComplete>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			// The same exception route closes this last entry point: the error goes to Lua through
			// `toluaL_exception`, and its return value becomes this callback's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

}
