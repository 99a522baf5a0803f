/// <summary>
/// Exposes UIFollowTarget to Lua through ToLua, with the same registration and callback pattern as
/// the other wrappers. Each callback validates the Lua stack, calls the C# member and converts
/// exceptions into Lua errors. Create differs from the others: it chooses between two C# overloads
/// by counting the arguments on the stack instead of requiring one fixed count.
/// </summary>
public class UIFollowTargetWrap {

	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(UIFollowTarget), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("clearTarget", clearTarget);
		L.RegFunction("Create", Create);
		L.RegFunction("SetGameCamera", SetGameCamera);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

    private static System.Type classType = typeof(UIFollowTarget);
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int clearTarget(System.IntPtr L) {
		try {
			// clearTarget is an instance call, so the only argument is the UIFollowTarget itself.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFollowTarget obj = (UIFollowTarget)LuaInterface.ToLua.CheckObject<UIFollowTarget>(L, 1);
			obj.clearTarget();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L) {
		try {
			// The stack size picks the overload. Two Transforms call Create(a, b). Adding a
			// boolean third argument, as in Create(a, b, true), takes the three-argument branch.
			// Both branches push nothing.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2) {
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UIFollowTarget.Create(arg0, arg1);
				return 0;
			}
			else if (count == 3) {
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UIFollowTarget.Create(arg0, arg1, arg2);
				return 0;
			}
			
			// Reached for 0, 1 or 4 or more arguments, because no overload matches those counts.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIFollowTarget.Create");
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGameCamera(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIFollowTarget obj = (UIFollowTarget)LuaInterface.ToLua.CheckObject<UIFollowTarget>(L, 1);
			// The camera in slot 2 is checked against UnityEngine.Camera before the cast, so a
			// wrong type raises a Lua error here instead of an invalid cast.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.SetGameCamera(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are compared with Unity's overloaded ==, so a destroyed UIFollowTarget
			// equals nil.
			UnityEngine.Object o1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = o1==o2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
