/*
 * Turns Lua functions into typed C# delegates so that Lua script can drive a virtual-list
 * callback, a log predicate and DOTween getters and setters. Every delegate type has a factory,
 * and most also have a Check and a Push method. The factory picks one of three results: a no-op
 * fallback, a wrapper bound to Call, or a wrapper bound to CallWithSelf. Check asks TypeChecker
 * whether a Lua stack slot holds that delegate type, and Push hands an existing delegate to
 * ToLua.Push. The factories share no state, and each non-null func gets its own new wrapper
 * object.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Builds an OnViodDelegate from a Lua function, and every factory below repeats the same
	/// three-way choice. When func is null the result is an empty-bodied lambda, so invoking it
	/// returns at once and never reaches Lua. When flag is false, self is ignored even if it is
	/// non-null. When flag is true, func and self are both stored in the wrapper. For example, (f,
	/// t, true) returns a delegate whose calls go to CallWithSelf on a wrapper holding f and t,
	/// while (f, t, false) drops t and binds to Call.
	/// </summary>
	public UI.UIVirtualList.OnViodDelegate UI_UIVirtualList_OnViodDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		// The null test comes before flag is read, so a null func with flag true still gives the
		// no-op and self is discarded.
		if(func == null)
		{
			// The lambda captures nothing and has no body, so calling it has no side effects.
			UI.UIVirtualList.OnViodDelegate ua = () =>
			{
			};
			return ua;
		}
		else if(!flag)
		{
			// Only func is handed over here, and this one-argument constructor is what keeps self
			// out of the wrapper.
			UI_UIVirtualList_OnViodDelegate_Event target = new UI_UIVirtualList_OnViodDelegate_Event(func);
			UI.UIVirtualList.OnViodDelegate d = target.Call;
			// The MethodInfo of the bound method, Call on this wrapper type, is stored back on the
			// wrapper, so the wrapper carries the reflection handle of the method the returned
			// delegate invokes.
			target.method = d.Method;
			return d;
		}
		else
		{
			// The two-argument constructor stores self next to func. Binding to CallWithSelf
			// rather than Call is what routes the stored self into each invocation.
			UI_UIVirtualList_OnViodDelegate_Event target = new UI_UIVirtualList_OnViodDelegate_Event(func,self);
			UI.UIVirtualList.OnViodDelegate d = target.CallWithSelf;
			// As in the branch without self, the stored handle is the one for CallWithSelf, so the
			// method field tells the two kinds of wrapper apart.
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Returns TypeChecker's verdict for the value at stack index pos of Lua state L, checked
	/// against OnViodDelegate. It only inspects the value and does not convert it.
	/// </summary>
	bool Check_UI_UIVirtualList_OnViodDelegate(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UI.UIVirtualList.OnViodDelegate),L,pos);
	}

	/// <summary>
	/// Pushes a delegate that is already built onto the Lua stack of L through ToLua.Push. No
	/// wrapper is created here, and the factory above is not involved.
	/// </summary>
	void Push_UI_UIVirtualList_OnViodDelegate(System.IntPtr L,UI.UIVirtualList.OnViodDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a predicate that takes a Unity LogType and an object and returns bool, following the
	/// same three branches.
	/// </summary>
	public System.Func<UnityEngine.LogType,object,bool> System_Func_UnityEngine_LogType_object_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			// The fallback answers false for every log type and every object, so with no Lua
			// function supplied the predicate never reports a match.
			System.Func<UnityEngine.LogType,object,bool> ua = (UnityEngine.LogType param0,object param1) =>
			{
				return false;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			// Call must match Func<LogType, object, bool> exactly, or the method-group conversion
			// on the next line would not compile.
			System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func);
			System.Func<UnityEngine.LogType,object,bool> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// CallWithSelf must have the same signature as Call. Only the stored self makes it
			// differ.
			System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func,self);
			System.Func<UnityEngine.LogType,object,bool> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// The type is closed over LogType, object and bool, so a Func with any other type arguments
	/// counts as a different type for this check.
	/// </summary>
	bool Check_System_Func_UnityEngine_LogType_object_bool(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Func<UnityEngine.LogType,object,bool>),L,pos);
	}

	/// <summary>
	/// o can be any Func of this shape, including one created in C# rather than by the factory.
	/// </summary>
	void Push_System_Func_UnityEngine_LogType_object_bool(System.IntPtr L,System.Func<UnityEngine.LogType,object,bool> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a float value, the first of the getter and setter pairs that follow for float,
	/// double, int, uint, long, ulong, string and Vector2.
	/// </summary>
	public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			// With no Lua function, every read through this getter yields 0F.
			DG.Tweening.Core.DOGetter<float> ua = () =>
			{
				return 0F;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			// Wrapper without self. The float the getter returns is whatever Call produces.
			DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
			DG.Tweening.Core.DOGetter<float> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func,self);
			DG.Tweening.Core.DOGetter<float> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Each Check and Push pair below differs from this one only in the closed generic type given
	/// to typeof or taken as o.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_float(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_float(System.IntPtr L,DG.Tweening.Core.DOGetter<float> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter counterpart of the float getter: it receives a float and returns nothing.
	/// </summary>
	public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			// The fallback takes the value and drops it, so writes made through it change nothing.
			DG.Tweening.Core.DOSetter<float> ua = (float param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
			DG.Tweening.Core.DOSetter<float> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func,self);
			DG.Tweening.Core.DOSetter<float> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_float(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_float(System.IntPtr L,DG.Tweening.Core.DOSetter<float> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a double value. It has the same branches, and its fallback returns 0D.
	/// </summary>
	public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<double> ua = () =>
			{
				return 0D;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
			DG.Tweening.Core.DOGetter<double> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func,self);
			DG.Tweening.Core.DOGetter<double> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_double(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_double(System.IntPtr L,DG.Tweening.Core.DOGetter<double> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a double value. Its fallback ignores the incoming double.
	/// </summary>
	public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<double> ua = (double param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
			DG.Tweening.Core.DOSetter<double> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func,self);
			DG.Tweening.Core.DOSetter<double> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_double(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_double(System.IntPtr L,DG.Tweening.Core.DOSetter<double> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for an int value. Its fallback returns 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<int> ua = () =>
			{
				return 0;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
			DG.Tweening.Core.DOGetter<int> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func,self);
			DG.Tweening.Core.DOGetter<int> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_int(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_int(System.IntPtr L,DG.Tweening.Core.DOGetter<int> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for an int value. Its fallback discards the argument.
	/// </summary>
	public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<int> ua = (int param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
			DG.Tweening.Core.DOSetter<int> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func,self);
			DG.Tweening.Core.DOSetter<int> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_int(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_int(System.IntPtr L,DG.Tweening.Core.DOSetter<int> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a uint value. The fallback returns 0U, the unsigned zero, so it matches the
	/// lambda's uint return type without a cast.
	/// </summary>
	public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<uint> ua = () =>
			{
				return 0U;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
			DG.Tweening.Core.DOGetter<uint> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func,self);
			DG.Tweening.Core.DOGetter<uint> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_uint(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_uint(System.IntPtr L,DG.Tweening.Core.DOGetter<uint> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a uint value. Its fallback ignores the argument.
	/// </summary>
	public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<uint> ua = (uint param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
			DG.Tweening.Core.DOSetter<uint> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func,self);
			DG.Tweening.Core.DOSetter<uint> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_uint(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_uint(System.IntPtr L,DG.Tweening.Core.DOSetter<uint> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a long value. Its fallback returns 0L.
	/// </summary>
	public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<long> ua = () =>
			{
				return 0L;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
			DG.Tweening.Core.DOGetter<long> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func,self);
			DG.Tweening.Core.DOGetter<long> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_long(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_long(System.IntPtr L,DG.Tweening.Core.DOGetter<long> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a long value, built the same way as the other setters.
	/// </summary>
	public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<long> ua = (long param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
			DG.Tweening.Core.DOSetter<long> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func,self);
			DG.Tweening.Core.DOSetter<long> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_long(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_long(System.IntPtr L,DG.Tweening.Core.DOSetter<long> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a ulong value. Its fallback returns 0UL.
	/// </summary>
	public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<ulong> ua = () =>
			{
				return 0UL;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
			DG.Tweening.Core.DOGetter<ulong> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func,self);
			DG.Tweening.Core.DOGetter<ulong> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L,DG.Tweening.Core.DOGetter<ulong> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a ulong value. Its fallback does nothing with the argument.
	/// </summary>
	public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<ulong> ua = (ulong param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
			DG.Tweening.Core.DOSetter<ulong> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func,self);
			DG.Tweening.Core.DOSetter<ulong> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L,DG.Tweening.Core.DOSetter<ulong> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a string value. Unlike the numeric getters, its fallback has no zero to return,
	/// so it returns null.
	/// </summary>
	public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			// A caller that reads through this fallback receives null and must handle it before
			// using the result.
			DG.Tweening.Core.DOGetter<string> ua = () =>
			{
				return null;
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
			DG.Tweening.Core.DOGetter<string> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func,self);
			DG.Tweening.Core.DOGetter<string> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_string(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_string(System.IntPtr L,DG.Tweening.Core.DOGetter<string> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a string value. Its fallback ignores whatever string it gets, null included.
	/// </summary>
	public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<string> ua = (string param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
			DG.Tweening.Core.DOSetter<string> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func,self);
			DG.Tweening.Core.DOSetter<string> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_string(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_string(System.IntPtr L,DG.Tweening.Core.DOSetter<string> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a Unity Vector2, built with the same branch structure.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			// default of a struct sets every field to zero, so the fallback reads as (0, 0).
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ua = () =>
			{
				return default(UnityEngine.Vector2);
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func,self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>),L,pos);
	}

	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L,DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for a Vector2. Its fallback drops the vector it is given.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ua = (UnityEngine.Vector2 param0) =>
			{
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func,self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>),L,pos);
	}

	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L,DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for a Unity Vector3. With no Lua function, each read gives the zero vector (0, 0, 0).
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if(func == null)
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ua = () =>
			{
				return default(UnityEngine.Vector3);
			}
			;
			return ua;
		}
		else if(!flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// This is the self-bound Vector3 wrapper, which records its CallWithSelf handle the
			// same way as the wrappers above.
			DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func,self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
}
