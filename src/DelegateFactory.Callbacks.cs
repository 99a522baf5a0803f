/*
 * Turns Lua callbacks into C# delegates for a fixed set of delegate types, with one group of three
 * members per type. Each factory method takes a LuaFunction, a LuaTable and a flag. A null
 * function yields a delegate that does nothing. Otherwise a per-type _Event wrapper is built
 * around the function, plus the table when the flag is set, and a new delegate is bound to the
 * wrapper's Call or CallWithSelf. Each Check_ method forwards the delegate's type, L and pos to
 * TypeChecker.CheckDelegateType, and each Push_ method passes a delegate to ToLua.Push. The groups
 * share no state, and every factory call allocates fresh objects.
 */
using System;
using LuaInterface;


public partial class DelegateFactory
{    
    /// <summary>
    /// Builds a UIDrawCall.OnRenderQueueChanged from Lua input. Every later factory method repeats
    /// this three-way choice, so a change to the pattern here has to be copied into each of them.
    /// The result is never null: it is a no-op, a delegate bound to wrapper.Call, or one bound to
    /// wrapper.CallWithSelf.
    /// </summary>
    public UIDrawCall.OnRenderQueueChanged UIDrawCall_OnRenderQueueChanged(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func returns before flag or self is read. So flag = true with func = null still
        // gives the empty delegate, and self is dropped.
        if(func == null)
        {
			// The empty body takes the single argument and discards it, so callers can invoke the
			// result without a null check.
			UIDrawCall.OnRenderQueueChanged fn = (param0) =>
			{
			};
			return fn;		
		}	

	    // When flag is false, self is ignored even if it is non-null, and only func goes into the
	    // wrapper.
	    if (!flag)
	    {
		    // A new wrapper is allocated on every call. Two calls with the same func therefore
		    // return delegates with different targets, and those compare unequal under delegate
		    // equality. Removing a handler from an event needs the very instance that was added,
		    // not a rebuilt one.
		    UIDrawCall_OnRenderQueueChanged_Event fn = new UIDrawCall_OnRenderQueueChanged_Event(func);
		    // Binding to the wrapper's instance method makes the wrapper the delegate's Target.
		    // This keeps the wrapper, and the func it holds, reachable for as long as the delegate
		    // is.
		    UIDrawCall.OnRenderQueueChanged objFunc = new UIDrawCall.OnRenderQueueChanged(fn.Call);
		    // Stores on the wrapper the MethodInfo of the bound entry point, Call in this branch.
		    // It must come after the delegate is constructed, because the value is read from that
		    // delegate.
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		// When flag is true, the wrapper receives both func and self; self is passed through as
		// given, null included.
		UIDrawCall_OnRenderQueueChanged_Event fnWithSelf = new UIDrawCall_OnRenderQueueChanged_Event(func, self);
		// Binding CallWithSelf instead of Call is the only difference from the flag-false branch,
		// apart from the extra constructor argument.
		UIDrawCall.OnRenderQueueChanged objFuncWithSelf = new UIDrawCall.OnRenderQueueChanged(fnWithSelf.CallWithSelf);
		// Same bookkeeping as the other branch, so in both paths method names the entry point the
		// returned delegate really uses.
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    /// <summary>
    /// Only forwards the typeof token with L and pos, so all matching rules for
    /// OnRenderQueueChanged live in TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_UIDrawCall_OnRenderQueueChanged(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnRenderQueueChanged), L, pos);
    }

    /// <summary>
    /// Hands o unchanged to the general ToLua.Push overload. No per-type conversion happens here,
    /// and a null o is passed on as it is.
    /// </summary>
    private void Push_UIDrawCall_OnRenderQueueChanged(IntPtr L, UIDrawCall.OnRenderQueueChanged o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same construction as the OnRenderQueueChanged factory, for UIEventListener.VoidDelegate,
    /// whose signature takes one argument.
    /// </summary>
    public UIEventListener.VoidDelegate UIEventListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UIEventListener.VoidDelegate fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    // As in every group, the wrapper type is specific to this delegate: the
		    // UIEventListener_VoidDelegate_Event wrapper is separate from the other groups'
		    // wrappers.
		    UIEventListener_VoidDelegate_Event fn = new UIEventListener_VoidDelegate_Event(func);
		    UIEventListener.VoidDelegate objFunc = new UIEventListener.VoidDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_VoidDelegate_Event fnWithSelf = new UIEventListener_VoidDelegate_Event(func, self);
		UIEventListener.VoidDelegate objFuncWithSelf = new UIEventListener.VoidDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_VoidDelegate(IntPtr L, int pos)
    {
        // The typeof argument must name the same delegate type that the factory above builds.
        // Otherwise the check and the factory would disagree about which values belong to this
        // group.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.VoidDelegate), L, pos);
    }

    private void Push_UIEventListener_VoidDelegate(IntPtr L, UIEventListener.VoidDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// BoolDelegate takes two arguments. The fallback lambda has two parameters, and new
    /// UIEventListener.BoolDelegate(fn.Call) compiles only if the wrapper's Call and CallWithSelf
    /// have a matching signature.
    /// </summary>
    public UIEventListener.BoolDelegate UIEventListener_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			// Two-parameter no-op: both arguments are discarded and nothing is returned.
			UIEventListener.BoolDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UIEventListener_BoolDelegate_Event fn = new UIEventListener_BoolDelegate_Event(func);
		    UIEventListener.BoolDelegate objFunc = new UIEventListener.BoolDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_BoolDelegate_Event fnWithSelf = new UIEventListener_BoolDelegate_Event(func, self);
		UIEventListener.BoolDelegate objFuncWithSelf = new UIEventListener.BoolDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_BoolDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.BoolDelegate), L, pos);
    }

    private void Push_UIEventListener_BoolDelegate(IntPtr L, UIEventListener.BoolDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// FloatDelegate follows the two-argument shape of BoolDelegate; only the delegate and wrapper
    /// types differ.
    /// </summary>
    public UIEventListener.FloatDelegate UIEventListener_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UIEventListener.FloatDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    // The wrapper keeps only func here. Passing self would require the flag-true branch
		    // below.
		    UIEventListener_FloatDelegate_Event fn = new UIEventListener_FloatDelegate_Event(func);
		    UIEventListener.FloatDelegate objFunc = new UIEventListener.FloatDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_FloatDelegate_Event fnWithSelf = new UIEventListener_FloatDelegate_Event(func, self);
		UIEventListener.FloatDelegate objFuncWithSelf = new UIEventListener.FloatDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_FloatDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.FloatDelegate), L, pos);
    }

    private void Push_UIEventListener_FloatDelegate(IntPtr L, UIEventListener.FloatDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// VectorDelegate is another two-argument UIEventListener delegate, built exactly like the
    /// float and bool variants.
    /// </summary>
    public UIEventListener.VectorDelegate UIEventListener_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UIEventListener.VectorDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UIEventListener_VectorDelegate_Event fn = new UIEventListener_VectorDelegate_Event(func);
		    UIEventListener.VectorDelegate objFunc = new UIEventListener.VectorDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_VectorDelegate_Event fnWithSelf = new UIEventListener_VectorDelegate_Event(func, self);
		UIEventListener.VectorDelegate objFuncWithSelf = new UIEventListener.VectorDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_VectorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.VectorDelegate), L, pos);
    }

    private void Push_UIEventListener_VectorDelegate(IntPtr L, UIEventListener.VectorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ObjectDelegate also takes two arguments. Its no-op fallback discards both, whatever object
    /// is passed.
    /// </summary>
    public UIEventListener.ObjectDelegate UIEventListener_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UIEventListener.ObjectDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UIEventListener_ObjectDelegate_Event fn = new UIEventListener_ObjectDelegate_Event(func);
		    UIEventListener.ObjectDelegate objFunc = new UIEventListener.ObjectDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_ObjectDelegate_Event fnWithSelf = new UIEventListener_ObjectDelegate_Event(func, self);
		UIEventListener.ObjectDelegate objFuncWithSelf = new UIEventListener.ObjectDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_ObjectDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.ObjectDelegate), L, pos);
    }

    private void Push_UIEventListener_ObjectDelegate(IntPtr L, UIEventListener.ObjectDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// KeyCodeDelegate completes the UIEventListener set, again with a two-parameter fallback and
    /// the same flag-driven choice of entry point.
    /// </summary>
    public UIEventListener.KeyCodeDelegate UIEventListener_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UIEventListener.KeyCodeDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UIEventListener_KeyCodeDelegate_Event fn = new UIEventListener_KeyCodeDelegate_Event(func);
		    UIEventListener.KeyCodeDelegate objFunc = new UIEventListener.KeyCodeDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UIEventListener_KeyCodeDelegate_Event fnWithSelf = new UIEventListener_KeyCodeDelegate_Event(func, self);
		UIEventListener.KeyCodeDelegate objFuncWithSelf = new UIEventListener.KeyCodeDelegate(fnWithSelf.CallWithSelf);
		// The MethodInfo stored here belongs to CallWithSelf. Code that reads method can use it to
		// tell which of the two branches built the delegate.
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UIEventListener_KeyCodeDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.KeyCodeDelegate), L, pos);
    }

    private void Push_UIEventListener_KeyCodeDelegate(IntPtr L, UIEventListener.KeyCodeDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Camera.CameraCallback is a UnityEngine delegate type. It is built the same way as the
    /// project's own types, with a one-argument no-op fallback.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UnityEngine.Camera.CameraCallback fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UnityEngine_Camera_CameraCallback_Event fn = new UnityEngine_Camera_CameraCallback_Event(func);
		    UnityEngine.Camera.CameraCallback objFunc = new UnityEngine.Camera.CameraCallback(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UnityEngine_Camera_CameraCallback_Event fnWithSelf = new UnityEngine_Camera_CameraCallback_Event(func, self);
		UnityEngine.Camera.CameraCallback objFuncWithSelf = new UnityEngine.Camera.CameraCallback(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    private void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// FontTextureRebuildCallback takes no arguments. Both the fallback and the wrapper entry
    /// points it binds to must therefore be parameterless.
    /// </summary>
    public UnityEngine.Font.FontTextureRebuildCallback UnityEngine_Font_FontTextureRebuildCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			// Parameterless empty lambda; invoking it has no effect.
			UnityEngine.Font.FontTextureRebuildCallback fn = () =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UnityEngine_Font_FontTextureRebuildCallback_Event fn = new UnityEngine_Font_FontTextureRebuildCallback_Event(func);
		    UnityEngine.Font.FontTextureRebuildCallback objFunc = new UnityEngine.Font.FontTextureRebuildCallback(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UnityEngine_Font_FontTextureRebuildCallback_Event fnWithSelf = new UnityEngine_Font_FontTextureRebuildCallback_Event(func, self);
		UnityEngine.Font.FontTextureRebuildCallback objFuncWithSelf = new UnityEngine.Font.FontTextureRebuildCallback(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Font.FontTextureRebuildCallback), L, pos);
    }

    private void Push_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, UnityEngine.Font.FontTextureRebuildCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The generic System.Action&lt;UnityEngine.Font&gt; is handled like the named delegates. Its
    /// wrapper type name spells out the generic as System_Action_UnityEngine_Font.
    /// </summary>
    public System.Action<UnityEngine.Font> System_Action_UnityEngine_Font(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			System.Action<UnityEngine.Font> fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    System_Action_UnityEngine_Font_Event fn = new System_Action_UnityEngine_Font_Event(func);
		    // new Action<UnityEngine.Font>(fn.Call) requires Call to take one Font argument and
		    // return void.
		    System.Action<UnityEngine.Font> objFunc = new System.Action<UnityEngine.Font>(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		System_Action_UnityEngine_Font_Event fnWithSelf = new System_Action_UnityEngine_Font_Event(func, self);
		System.Action<UnityEngine.Font> objFuncWithSelf = new System.Action<UnityEngine.Font>(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    /// <summary>
    /// The closed generic type Action&lt;UnityEngine.Font&gt; is passed to the type check, not an
    /// open Action&lt;T&gt;.
    /// </summary>
    private bool Check_System_Action_UnityEngine_Font(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Font>), L, pos);
    }

    private void Push_System_Action_UnityEngine_Font(IntPtr L, System.Action<UnityEngine.Font> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// MonoHelper.gameObjectDelegate takes one argument, so its fallback matches the
    /// single-parameter shape of OnRenderQueueChanged.
    /// </summary>
    public MonoHelper.gameObjectDelegate MonoHelper_gameObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			MonoHelper.gameObjectDelegate fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    MonoHelper_gameObjectDelegate_Event fn = new MonoHelper_gameObjectDelegate_Event(func);
		    MonoHelper.gameObjectDelegate objFunc = new MonoHelper.gameObjectDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		MonoHelper_gameObjectDelegate_Event fnWithSelf = new MonoHelper_gameObjectDelegate_Event(func, self);
		MonoHelper.gameObjectDelegate objFuncWithSelf = new MonoHelper.gameObjectDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_MonoHelper_gameObjectDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(MonoHelper.gameObjectDelegate), L, pos);
    }

    private void Push_MonoHelper_gameObjectDelegate(IntPtr L, MonoHelper.gameObjectDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AttachedFX.mSuccessCallBack takes one argument, and its wrapper is
    /// AttachedFX_mSuccessCallBack_Event.
    /// </summary>
    public AttachedFX.mSuccessCallBack AttachedFX_mSuccessCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			AttachedFX.mSuccessCallBack fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    AttachedFX_mSuccessCallBack_Event fn = new AttachedFX_mSuccessCallBack_Event(func);
		    AttachedFX.mSuccessCallBack objFunc = new AttachedFX.mSuccessCallBack(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		AttachedFX_mSuccessCallBack_Event fnWithSelf = new AttachedFX_mSuccessCallBack_Event(func, self);
		AttachedFX.mSuccessCallBack objFuncWithSelf = new AttachedFX.mSuccessCallBack(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_AttachedFX_mSuccessCallBack(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AttachedFX.mSuccessCallBack), L, pos);
    }

    private void Push_AttachedFX_mSuccessCallBack(IntPtr L, AttachedFX.mSuccessCallBack o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// SceneFx.mSuccessCallBack shares its member name with the AttachedFX delegate but is a
    /// distinct nested type. It has its own wrapper, check and push members, and a delegate of one
    /// type cannot be passed where the other is expected.
    /// </summary>
    public SceneFx.mSuccessCallBack SceneFx_mSuccessCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			SceneFx.mSuccessCallBack fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    SceneFx_mSuccessCallBack_Event fn = new SceneFx_mSuccessCallBack_Event(func);
		    SceneFx.mSuccessCallBack objFunc = new SceneFx.mSuccessCallBack(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		SceneFx_mSuccessCallBack_Event fnWithSelf = new SceneFx_mSuccessCallBack_Event(func, self);
		SceneFx.mSuccessCallBack objFuncWithSelf = new SceneFx.mSuccessCallBack(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_SceneFx_mSuccessCallBack(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(SceneFx.mSuccessCallBack), L, pos);
    }

    private void Push_SceneFx_mSuccessCallBack(IntPtr L, SceneFx.mSuccessCallBack o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AllShaderFindComplete takes one argument, unlike ShaderFindComplete below, which takes none.
    /// The two fallbacks differ for that reason.
    /// </summary>
    public ShaderManager.AllShaderFindComplete ShaderManager_AllShaderFindComplete(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			ShaderManager.AllShaderFindComplete fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    ShaderManager_AllShaderFindComplete_Event fn = new ShaderManager_AllShaderFindComplete_Event(func);
		    ShaderManager.AllShaderFindComplete objFunc = new ShaderManager.AllShaderFindComplete(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		ShaderManager_AllShaderFindComplete_Event fnWithSelf = new ShaderManager_AllShaderFindComplete_Event(func, self);
		ShaderManager.AllShaderFindComplete objFuncWithSelf = new ShaderManager.AllShaderFindComplete(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_ShaderManager_AllShaderFindComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(ShaderManager.AllShaderFindComplete), L, pos);
    }

    private void Push_ShaderManager_AllShaderFindComplete(IntPtr L, ShaderManager.AllShaderFindComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ShaderFindComplete is parameterless, so its wrapper's Call and CallWithSelf must take no
    /// arguments.
    /// </summary>
    public ShaderManager.ShaderFindComplete ShaderManager_ShaderFindComplete(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			ShaderManager.ShaderFindComplete fn = () =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    ShaderManager_ShaderFindComplete_Event fn = new ShaderManager_ShaderFindComplete_Event(func);
		    ShaderManager.ShaderFindComplete objFunc = new ShaderManager.ShaderFindComplete(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		ShaderManager_ShaderFindComplete_Event fnWithSelf = new ShaderManager_ShaderFindComplete_Event(func, self);
		ShaderManager.ShaderFindComplete objFuncWithSelf = new ShaderManager.ShaderFindComplete(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_ShaderManager_ShaderFindComplete(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(ShaderManager.ShaderFindComplete), L, pos);
    }

    private void Push_ShaderManager_ShaderFindComplete(IntPtr L, ShaderManager.ShaderFindComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Aoi.aoiDelegate takes two arguments, and the fallback discards both.
    /// </summary>
    public Aoi.aoiDelegate Aoi_aoiDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			Aoi.aoiDelegate fn = (param0, param1) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    Aoi_aoiDelegate_Event fn = new Aoi_aoiDelegate_Event(func);
		    Aoi.aoiDelegate objFunc = new Aoi.aoiDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		Aoi_aoiDelegate_Event fnWithSelf = new Aoi_aoiDelegate_Event(func, self);
		Aoi.aoiDelegate objFuncWithSelf = new Aoi.aoiDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_Aoi_aoiDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Aoi.aoiDelegate), L, pos);
    }

    private void Push_Aoi_aoiDelegate(IntPtr L, Aoi.aoiDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// OnValidateInput is the only delegate here with three parameters and a return value (Char).
    /// Its wrapper must therefore produce a char from the Lua call.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			// The fallback has to return something because the delegate returns Char.
			UnityEngine.UI.InputField.OnValidateInput fn = (param0, param1, param2) =>
			{
				// default(Char) is '\0', so a delegate built from a null func returns that
				// character on every call, whatever the three arguments are.
				return default(Char);
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UnityEngine_UI_InputField_OnValidateInput_Event fn = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
		    // Binding fn.Call compiles only if Call takes the same three parameters and returns
		    // char.
		    UnityEngine.UI.InputField.OnValidateInput objFunc = new UnityEngine.UI.InputField.OnValidateInput(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UnityEngine_UI_InputField_OnValidateInput_Event fnWithSelf = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
		UnityEngine.UI.InputField.OnValidateInput objFuncWithSelf = new UnityEngine.UI.InputField.OnValidateInput(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }

    private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectTransform.ReapplyDrivenProperties takes one argument, which the fallback ignores.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UnityEngine.RectTransform.ReapplyDrivenProperties fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UnityEngine_RectTransform_ReapplyDrivenProperties_Event fn = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
		    UnityEngine.RectTransform.ReapplyDrivenProperties objFunc = new UnityEngine.RectTransform.ReapplyDrivenProperties(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UnityEngine_RectTransform_ReapplyDrivenProperties_Event fnWithSelf = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
		UnityEngine.RectTransform.ReapplyDrivenProperties objFuncWithSelf = new UnityEngine.RectTransform.ReapplyDrivenProperties(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
    }

    private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Canvas.WillRenderCanvases is parameterless, like FontTextureRebuildCallback and
    /// ShaderFindComplete.
    /// </summary>
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			// The no-op ignores no arguments because the delegate takes none.
			UnityEngine.Canvas.WillRenderCanvases fn = () =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UnityEngine_Canvas_WillRenderCanvases_Event fn = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
		    UnityEngine.Canvas.WillRenderCanvases objFunc = new UnityEngine.Canvas.WillRenderCanvases(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		UnityEngine_Canvas_WillRenderCanvases_Event fnWithSelf = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
		UnityEngine.Canvas.WillRenderCanvases objFuncWithSelf = new UnityEngine.Canvas.WillRenderCanvases(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    private bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases), L, pos);
    }

    private void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Despite its name, UI.UIVirtualList.OnBoolDelegate takes a single argument here, not the two
    /// that UIEventListener.BoolDelegate takes.
    /// </summary>
    public UI.UIVirtualList.OnBoolDelegate UI_UIVirtualList_OnBoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if(func == null)
        {
			UI.UIVirtualList.OnBoolDelegate fn = (param0) =>
			{
			};
			return fn;		
		}	

	    if (!flag)
	    {
		    UI_UIVirtualList_OnBoolDelegate_Event fn = new UI_UIVirtualList_OnBoolDelegate_Event(func);
		    UI.UIVirtualList.OnBoolDelegate objFunc = new UI.UIVirtualList.OnBoolDelegate(fn.Call);
		    fn.method = objFunc.Method;

		    return objFunc;
	    }

		// Last flag-true path: self goes into the wrapper alongside func, and CallWithSelf is the
		// bound entry point.
		UI_UIVirtualList_OnBoolDelegate_Event fnWithSelf = new UI_UIVirtualList_OnBoolDelegate_Event(func, self);
		UI.UIVirtualList.OnBoolDelegate objFuncWithSelf = new UI.UIVirtualList.OnBoolDelegate(fnWithSelf.CallWithSelf);
		fnWithSelf.method = objFuncWithSelf.Method;

		return objFuncWithSelf;	
    }

    /// <summary>
    /// The Check_ methods are private, so only code inside this partial class can call them
    /// directly.
    /// </summary>
    private bool Check_UI_UIVirtualList_OnBoolDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UI.UIVirtualList.OnBoolDelegate), L, pos);
    }

    /// <summary>
    /// Last push helper. Like the others, it relies on ToLua.Push accepting the delegate as it is.
    /// </summary>
    private void Push_UI_UIVirtualList_OnBoolDelegate(IntPtr L, UI.UIVirtualList.OnBoolDelegate o)
    {
        ToLua.Push(L, o);
    }

}
