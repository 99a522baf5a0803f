public static partial class LuaBinder
{
	/// <summary>
	/// Lua-callable factory that turns a Lua function, optionally paired with a table, into a C#
	/// delegate of type voidDelegate and returns that delegate to Lua as one value. Every method
	/// below has this same shape and differs only in the delegate type given to DelegateTraits. The
	/// method name spells that type with dots turned into underscores and any generic argument
	/// appended, so UnityAction&lt;bool&gt; becomes UnityEngine_Events_UnityAction_bool. The
	/// attribute names LuaCSFunction as the native callback signature the method is registered
	/// through.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int voidDelegate(System.IntPtr L)
	{
		// All the work sits inside this try because the method is entered from native Lua code.
		// The catch below turns a C# exception into a Lua error result instead of letting it
		// unwind through the native frames.
		try
		{
			// lua_gettop gives the number of arguments Lua passed, because on entry the stack
			// holds only this call's arguments. The count chooses between the plain form and the
			// table-bound form below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Argument 1 is checked as a function before the count is tested, so a call with no
			// arguments reaches this check rather than either branch.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Exactly one argument: the delegate wraps func alone. For example, calling the
			// factory with just f gives count 1 and takes this branch.
			if (count == 1)
			{
				// The type argument is the delegate type voidDelegate, which shares this method's
				// name. In a type-argument position C# looks the name up as a type, so this does
				// not refer to the method itself.
				System.Delegate ed = LuaInterface.DelegateTraits<voidDelegate>.Create(func);
				// Push leaves the new delegate on the Lua stack, and the return value of 1 tells
				// Lua how many results to take from the top. A count that did not match what was
				// pushed would hand Lua the wrong values.
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				// Any count other than 1 lands here, so argument 2 is read as a table. For
				// example, with f, t and x passed, count is 3, t becomes self, and x is never
				// read.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Create receives both func and self, so the table travels with the function into
				// the bound form of the delegate.
				System.Delegate ed = LuaInterface.DelegateTraits<voidDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			// toluaL_exception receives the live state and the caught exception, and its return
			// value becomes this function's result count. No delegate is pushed on this path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The same factory for UnityEngine.UI.InputField.OnValidateInput. Unlike voidDelegate, this
	/// delegate type returns a char and takes the text, the character index and the added
	/// character, so the wrapped Lua function stands in for a callback whose result is used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				// As in the first factory, a second argument switches to the table-bound form, and
				// anything past argument 2 is ignored.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Camera.CameraCallback, a delegate that takes the Camera involved and
	/// returns nothing. The argument checks, the branching and the error path are the same as in
	/// voidDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The bound form is created for CameraCallback exactly as the plain form is. The
				// only difference is that self is passed along with func.
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.RectTransform.ReapplyDrivenProperties, whose delegate receives the
	/// RectTransform whose driven properties are to be reapplied. Only the type argument at the two
	/// Create calls differs from the first factory.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Application.AdvertisingIdentifierCallback. That delegate takes an
	/// advertising identifier string, a tracking-enabled bool and an error message string, so the
	/// wrapped Lua function receives three values per call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The table-bound variant keeps the same delegate type. The table only changes
				// what Create is given, not the signature of the delegate that is returned.
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Application.LowMemoryCallback, a delegate with no parameters and no
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Application.LogCallback, whose delegate takes the log condition, the
	/// stack trace and a LogType. It follows the same single-function or function-plus-table rule
	/// decided by the argument count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// With a table supplied, the LogCallback delegate is built from func and self
				// together, and it is still returned as a single value.
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the parameterless UnityEngine.Events.UnityAction. Its name has no suffix, which
	/// separates it from the generic UnityAction&lt;bool&gt; factory that follows.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Events.UnityAction&lt;bool&gt;. C# method names cannot contain angle
	/// brackets, so the generic argument appears as the _bool suffix.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// UnityAction<bool> is a different closed type from the plain UnityAction, so
				// DelegateTraits is instantiated separately for it.
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Font.FontTextureRebuildCallback, a parameterless delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Font_FontTextureRebuildCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Canvas.WillRenderCanvases, a parameterless delegate. Its structure
	/// is identical to the factories above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Canvas_WillRenderCanvases(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UIDrawCall.OnRenderCallback, a delegate type nested in UIDrawCall. The method
	/// name has no namespace prefix because the type is written here without one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIDrawCall_OnRenderCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UIDrawCall.OnRenderCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The bound form for OnRenderCallback has the same argument-2 rule: a second
				// argument is read as the table.
				System.Delegate ed = LuaInterface.DelegateTraits<UIDrawCall.OnRenderCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UIDrawCall.OnRenderQueueChanged, another delegate type nested in UIDrawCall. It
	/// is built the same way as OnRenderCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIDrawCall_OnRenderQueueChanged(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UIDrawCall.OnRenderQueueChanged>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UIDrawCall.OnRenderQueueChanged>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UI.UIVirtualList.OnBoolDelegate. The UI_ prefix in the method name comes from
	/// the UI namespace of the type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UI_UIVirtualList_OnBoolDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UI.UIVirtualList.OnBoolDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<UI.UIVirtualList.OnBoolDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UI.UIVirtualList.OnViodDelegate. The type name is copied unchanged into both the
	/// method name and the type argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UI_UIVirtualList_OnViodDelegate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<UI.UIVirtualList.OnViodDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// As in the other factories, the table-bound branch is chosen whenever the count
				// is anything but 1.
				System.Delegate ed = LuaInterface.DelegateTraits<UI.UIVirtualList.OnViodDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the parameterless DG.Tweening.TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.TweenCallback&lt;int&gt;, whose delegate takes one int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// TweenCallback<int> and TweenCallback<float> are distinct closed types, so each
				// needs its own factory and its own DelegateTraits instantiation.
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.TweenCallback&lt;float&gt;, whose delegate takes one float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<float>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.EaseFunction. That delegate takes time, duration,
	/// overshoot-or-amplitude and period, and returns a float, so the wrapped Lua function supplies
	/// a value rather than only reacting.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_EaseFunction(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.EaseFunction>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.EaseFunction>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.Core.DOGetter&lt;float&gt;, a delegate that returns a float and
	/// takes no parameters. From here on, each value type has a getter factory followed by a
	/// matching setter factory.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.Core.DOSetter&lt;float&gt;, a delegate that takes the new float
	/// value and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter factory for double, following the same pattern as the float pair.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter factory for double. The delegate's parameter is a double.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter factory for int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter factory for int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter factory for uint. It is a separate closed type from DOGetter&lt;int&gt;, so it has
	/// its own method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter factory for uint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter factory for long.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter factory for long.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter factory for ulong.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter factory for ulong, the last of the getter and setter pairs. Like every factory here,
	/// it returns 1 after pushing its delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(func);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ed = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(func, self);
				LuaInterface.ToLua.Push(L, ed);
				return 1;
			}
		}
		catch (System.Exception e)
		{
			// On failure the ulong setter factory, like the others, returns toluaL_exception's
			// result instead of 1.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
