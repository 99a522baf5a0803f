/*
 * Gives Lua scripts read and write access to the static settings held on CommonConst: integer
 * layer indices, heights and counts, float cache and check times, on/off flags, three
 * StringBuilder buffers and one string array. Register builds a Lua class table and attaches each
 * setting under a string key as a getter/setter pair, plus a zero-argument constructor, a tostring
 * hook and a type accessor. Every callback follows the same protocol: arguments come in on the Lua
 * stack, results are pushed back, and the returned int tells Lua how many results were pushed.
 * Getters read the live static member on each access, and setters write straight into it. Any C#
 * exception is caught and handed back to Lua as a Lua error.
 */
using UnityEngine;
using System;
using LuaInterface;

/// <summary>
/// Holds no per-instance state; apart from the cached type object, every member is a static
/// callback that Register hands to the Lua state.
/// </summary>
public class CommonConstWrap
{
	/// <summary>
	/// Must run while the LuaState is being bound, before any script touches CommonConst. Reads and
	/// writes from Lua then land on the C# statics, so a value changed from Lua is seen at once by
	/// C# code and by every other script.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table that every later RegFunction and RegVar call attaches to, so the
		// sequence BeginClass, registrations, EndClass must stay intact. System.Object is passed
		// as the base type for the Lua-side class.
		L.BeginClass(typeof(CommonConst), typeof(System.Object), null);


		// Exposes a Lua-callable constructor; see _CreateCommonConst for the argument rule it
		// enforces.
		L.RegFunction("New", _CreateCommonConst);
		// Routes Lua's tostring on a CommonConst object through ToLua's shared helper rather than
		// a wrapper written here.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each string is the key Lua scripts look up, independent of the C# member name. Renaming
		// the field leaves this key alone, while editing the string breaks any script that uses
		// the old key.
		L.RegVar("DefaultLayer", get_DefaultLayer, set_DefaultLayer);
		// The layer entries from here through FightingHideEffectLayer are all integer-valued:
		// their getters push Lua integers and their setters truncate the incoming number to int.
		L.RegVar("UILowestLayer", get_UILowestLayer, set_UILowestLayer);
		L.RegVar("UIBottomLayer", get_UIBottomLayer, set_UIBottomLayer);
		L.RegVar("UINormalLayer", get_UINormalLayer, set_UINormalLayer);
		L.RegVar("UITopLayer", get_UITopLayer, set_UITopLayer);
		L.RegVar("UIFullScreenLayer", get_UIFullScreenLayer, set_UIFullScreenLayer);
		L.RegVar("UIHighestLayer", get_UIHighestLayer, set_UIHighestLayer);
		L.RegVar("UIPopupLayer", get_UIPopupLayer, set_UIPopupLayer);
		L.RegVar("UILoadingLayer", get_UILoadingLayer, set_UILoadingLayer);
		L.RegVar("UITipsLayer", get_UITipsLayer, set_UITipsLayer);
		L.RegVar("TerrainLayer", get_TerrainLayer, set_TerrainLayer);
		L.RegVar("UserLayer", get_UserLayer, set_UserLayer);
		L.RegVar("PlayerLayer", get_PlayerLayer, set_PlayerLayer);
		L.RegVar("MonsterLayer", get_MonsterLayer, set_MonsterLayer);
		L.RegVar("NpcLayer", get_NpcLayer, set_NpcLayer);
		L.RegVar("ItemLayer", get_ItemLayer, set_ItemLayer);
		L.RegVar("AvatarLayer", get_AvatarLayer, set_AvatarLayer);
		L.RegVar("EffectLayer", get_EffectLayer, set_EffectLayer);
		L.RegVar("AttachEffectLayer", get_AttachEffectLayer, set_AttachEffectLayer);
		L.RegVar("SceneEffectLayer", get_SceneEffectLayer, set_SceneEffectLayer);
		L.RegVar("AirWallLayer", get_AirWallLayer, set_AirWallLayer);
		L.RegVar("UI3DLayer", get_UI3DLayer, set_UI3DLayer);
		L.RegVar("ShadowOnlyLayer", get_ShadowOnlyLayer, set_ShadowOnlyLayer);
		L.RegVar("WaterLayer", get_WaterLayer, set_WaterLayer);
		L.RegVar("FightingHideEffectLayer", get_FightingHideEffectLayer, set_FightingHideEffectLayer);
		// The time entries from here through WingResExtraCacheTime are float-backed. Their getters
		// widen to a Lua number, and their setters narrow the Lua double back to float before
		// storing it.
		L.RegVar("TemplateFactoryCacheTime", get_TemplateFactoryCacheTime, set_TemplateFactoryCacheTime);
		L.RegVar("FactorySubTimeAfterChangeScene", get_FactorySubTimeAfterChangeScene, set_FactorySubTimeAfterChangeScene);
		L.RegVar("ModelResSubTimeAfterChangeScene", get_ModelResSubTimeAfterChangeScene, set_ModelResSubTimeAfterChangeScene);
		L.RegVar("ModelResCacheTime", get_ModelResCacheTime, set_ModelResCacheTime);
		L.RegVar("MainRoleResExtraCacheTime", get_MainRoleResExtraCacheTime, set_MainRoleResExtraCacheTime);
		L.RegVar("PlayerResExtraCacheTime", get_PlayerResExtraCacheTime, set_PlayerResExtraCacheTime);
		L.RegVar("PetResExtraCacheTime", get_PetResExtraCacheTime, set_PetResExtraCacheTime);
		L.RegVar("MountResExtraCacheTime", get_MountResExtraCacheTime, set_MountResExtraCacheTime);
		L.RegVar("WingResExtraCacheTime", get_WingResExtraCacheTime, set_WingResExtraCacheTime);
		// Integer count. The entries below mix float times (the CacheTime and CheckTime keys) with
		// integer counts (the Cnt keys), so check each setter's cast before changing a field's C#
		// type.
		L.RegVar("TemplateFactoryWarningCount", get_TemplateFactoryWarningCount, set_TemplateFactoryWarningCount);
		L.RegVar("SceneTileResCacheTime", get_SceneTileResCacheTime, set_SceneTileResCacheTime);
		L.RegVar("SceneTileResCheckTime", get_SceneTileResCheckTime, set_SceneTileResCheckTime);
		L.RegVar("UI3DResCacheTime", get_UI3DResCacheTime, set_UI3DResCacheTime);
		L.RegVar("SceneTileResMaxCacheCnt", get_SceneTileResMaxCacheCnt, set_SceneTileResMaxCacheCnt);
		L.RegVar("SceneTileResMinCacheCnt", get_SceneTileResMinCacheCnt, set_SceneTileResMinCacheCnt);
		L.RegVar("SceneConfigMinCachecCnt", get_SceneConfigMinCachecCnt, set_SceneConfigMinCachecCnt);
		L.RegVar("SceneConfigCacheTime", get_SceneConfigCacheTime, set_SceneConfigCacheTime);
		L.RegVar("SceneConfigCheckTime", get_SceneConfigCheckTime, set_SceneConfigCheckTime);
		L.RegVar("MaxGameObjectReleaseOneFrame", get_MaxGameObjectReleaseOneFrame, set_MaxGameObjectReleaseOneFrame);
		// The three buffer entries carry StringBuilder objects rather than text. Lua receives an
		// object handle, and its setter accepts only a StringBuilder.
		L.RegVar("StringBuffer", get_StringBuffer, set_StringBuffer);
		L.RegVar("LogStringBuffer", get_LogStringBuffer, set_LogStringBuffer);
		L.RegVar("TmpDownloadStringBuffer", get_TmpDownloadStringBuffer, set_TmpDownloadStringBuffer);
		// The height entries through TerrainEffectHeight_2 are integer-valued and follow the same
		// truncating setter path as the layers.
		L.RegVar("StartHeight", get_StartHeight, set_StartHeight);
		L.RegVar("deltaHeight", get_deltaHeight, set_deltaHeight);
		L.RegVar("BackGroundHeight_1", get_BackGroundHeight_1, set_BackGroundHeight_1);
		L.RegVar("BackGroundHeight_2", get_BackGroundHeight_2, set_BackGroundHeight_2);
		L.RegVar("WaterShowHeight", get_WaterShowHeight, set_WaterShowHeight);
		L.RegVar("TerrainHeight", get_TerrainHeight, set_TerrainHeight);
		L.RegVar("WaterHeight", get_WaterHeight, set_WaterHeight);
		L.RegVar("ShadowHeight", get_ShadowHeight, set_ShadowHeight);
		L.RegVar("TerrainEffectHeight_1", get_TerrainEffectHeight_1, set_TerrainEffectHeight_1);
		L.RegVar("TerrainEffectHeight_2", get_TerrainEffectHeight_2, set_TerrainEffectHeight_2);
		L.RegVar("BatchCallBackCntEachFrame", get_BatchCallBackCntEachFrame, set_BatchCallBackCntEachFrame);
		L.RegVar("MaxConcurrentWWWCnt", get_MaxConcurrentWWWCnt, set_MaxConcurrentWWWCnt);
		// Flag entries use strict boolean conversion in their setters, so Lua code must assign
		// true or false, not 0, 1 or nil.
		L.RegVar("UseWWWLoadAssetBundle", get_UseWWWLoadAssetBundle, set_UseWWWLoadAssetBundle);
		L.RegVar("AutoHandleUnLoadUnusedAssetTime", get_AutoHandleUnLoadUnusedAssetTime, set_AutoHandleUnLoadUnusedAssetTime);
		L.RegVar("ForceEffectTextureShare", get_ForceEffectTextureShare, set_ForceEffectTextureShare);
		L.RegVar("TextureDecodeInThreadSizeThreshold", get_TextureDecodeInThreadSizeThreshold, set_TextureDecodeInThreadSizeThreshold);
		L.RegVar("Scene2dUseWebp", get_Scene2dUseWebp, set_Scene2dUseWebp);
		L.RegVar("EffectUseWebp", get_EffectUseWebp, set_EffectUseWebp);
		L.RegVar("UIUseWebp", get_UIUseWebp, set_UIUseWebp);
		L.RegVar("ModelUseWebp", get_ModelUseWebp, set_ModelUseWebp);
		L.RegVar("EnableStatDebugInfo", get_EnableStatDebugInfo, set_EnableStatDebugInfo);
		L.RegVar("OpenFPSPanel", get_OpenFPSPanel, set_OpenFPSPanel);
		// The one array-valued entry: a Lua-side value is converted to string[] when it is set.
		L.RegVar("ModelBindBone", get_ModelBindBone, set_ModelBindBone);
		L.RegVar("BackGDownloadCntPerF", get_BackGDownloadCntPerF, set_BackGDownloadCntPerF);
		L.RegVar("Use2DHeadLight", get_Use2DHeadLight, set_Use2DHeadLight);
		L.RegVar("CheckAvatarLeak", get_CheckAvatarLeak, set_CheckAvatarLeak);
		L.RegVar("OpenAsyncLoadAnimation", get_OpenAsyncLoadAnimation, set_OpenAsyncLoadAnimation);
		// Registered as a function rather than a variable, so Lua must call it, as in
		// CommonConst.GetClassType(), to get the System.Type object.
		L.RegFunction("GetClassType", GetClassType);
		// Closes the class table. Anything registered after this point would not attach to
		// CommonConst.
		L.EndClass();
	}

	/// <summary>
	/// Lua-side constructor. The AOT callback attribute lets this static method be handed to native
	/// Lua as a function pointer, and every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCommonConst(IntPtr L)
	{
		try
		{
			// With the constructor call syntax CommonConst.New(), the stack holds only the
			// caller's arguments, so the count is 0.
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form is supported. For example, New() yields an object, while
			// New(5) finds count 1 and falls through to the error below.
			if (count == 0)
			{
				CommonConst obj = new CommonConst();
				// The new instance gives no extra access to the settings: every variable
				// registered above reads a static member, so its value is the same with or without
				// an instance.
				ToLua.PushObject(L, obj);
				// Returns 1 because exactly one value, the new object, was pushed.
				return 1;
			}		
			// Raises a Lua error naming the constructor, so a wrong call fails loudly instead of
			// returning nil.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CommonConst.New");
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error, so a C# exception never unwinds through the
			// native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Computed once when the wrapper type initializes and reused for every GetClassType call.
	/// </summary>
	static Type classType = typeof(CommonConst);

	/// <summary>
	/// Pushes the System.Type for CommonConst so Lua code can pass it to C# APIs that expect a Type
	/// argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		// One result pushed. There is no try/catch here, unlike the other callbacks.
		return 1;
	}

	/// <summary>
	/// Getter pattern used by every get_ method below: read the static member at the moment of
	/// access, push it, and return 1 for one result. Nothing is cached on the Lua side, so two
	/// reads around a C# change see different values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultLayer(IntPtr L)
	{
		// Reading a static member can throw TypeInitializationException if CommonConst's static
		// initialization failed; the catch below reports that to Lua as an error.
		try
		{	
			// lua_pushinteger hands Lua an integer, so the value reads back whole. A stored 8
			// appears in Lua as 8, not 8.0.
			LuaDLL.lua_pushinteger(L, CommonConst.DefaultLayer);
			return 1;
		}
		catch(Exception e)
		{
			// Same conversion as in the constructor: a C# failure becomes a Lua error at the point
			// of access.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer layer getter; it returns the current value, including any value a Lua setter stored
	/// earlier.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UILowestLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UILowestLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter. Because setters truncate, a value written from Lua as 3.7 reads back here as
	/// 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIBottomLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UIBottomLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter pushed with lua_pushinteger; no float conversion is involved on the way out.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UINormalLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UINormalLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; returns 1 so Lua receives exactly one value for the field access.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UITopLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UITopLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter with the shared try/catch; a failure surfaces as a Lua error, not a nil
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIFullScreenLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UIFullScreenLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter. It reads the static on each access, so caching the result in a Lua local can
	/// go stale if C# later changes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIHighestLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UIHighestLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; a Lua assignment of -2.9 earlier would read back here as -2, since the
	/// setter truncates toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIPopupLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UIPopupLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter following the shared pattern; the value comes straight from the static
	/// member.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UILoadingLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UILoadingLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; pushes one Lua integer and reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UITipsLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UITipsLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; reading it has no side effect on the stored value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TerrainLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TerrainLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; Lua sees whatever C# or a Lua setter last stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UserLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UserLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter using lua_pushinteger, matching the int cast in its setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayerLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.PlayerLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; the round trip through its setter is exact for whole numbers within int
	/// range.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MonsterLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.MonsterLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; a stored 12 appears in Lua as the integer 12.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NpcLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.NpcLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter with the shared exception-to-Lua-error handling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ItemLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.ItemLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; the value is read fresh on every access from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AvatarLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.AvatarLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; pushes one value and returns 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EffectLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.EffectLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; a value written as 10.99 reads back here as 10 because of setter truncation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AttachEffectLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.AttachEffectLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter following the shared read-push-return pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneEffectLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.SceneEffectLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; nothing is copied into Lua state beyond the pushed number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AirWallLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.AirWallLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; the result reflects the current static member value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI3DLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.UI3DLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; pairs with a setter that rejects non-numeric input.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShadowOnlyLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.ShadowOnlyLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; pushes the stored int as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaterLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.WaterLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last of the integer layer getters; the time getters that follow push Lua numbers instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FightingHideEffectLayer(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.FightingHideEffectLayer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time getter. lua_pushnumber widens the float to double, so a stored 0.3f reads in Lua
	/// as 0.30000001192092896, not 0.3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TemplateFactoryCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.TemplateFactoryCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; values exactly representable in float, such as 2.5 or 30, read back unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FactorySubTimeAfterChangeScene(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.FactorySubTimeAfterChangeScene);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; widening to double adds no error, but it exposes the float rounding already
	/// present in the stored value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ModelResSubTimeAfterChangeScene(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.ModelResSubTimeAfterChangeScene);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; a stored 0.1f shows in Lua as 0.10000000149011612.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ModelResCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.ModelResCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; an exact Lua comparison such as value == 0.7 is false for a stored 0.7f,
	/// because 0.7f widens to 0.699999988079071.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MainRoleResExtraCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.MainRoleResExtraCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter pushed with lua_pushnumber, matching the float cast in its setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayerResExtraCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.PlayerResExtraCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; the value is read fresh from the static on each access.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PetResExtraCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.PetResExtraCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; writing a value and reading it back gives the float-rounded form, not the
	/// original double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MountResExtraCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.MountResExtraCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; whole numbers up to 16777216 survive the float round trip exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WingResExtraCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.WingResExtraCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count getter, pushed as a Lua integer unlike the float times around it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TemplateFactoryWarningCount(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TemplateFactoryWarningCount);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time getter; pushes a Lua number (double).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneTileResCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.SceneTileResCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter; a stored 1.2f reads in Lua as 1.2000000476837158.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneTileResCheckTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.SceneTileResCheckTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float getter following the shared read-push-return pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI3DResCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.UI3DResCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count getter; pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneTileResMaxCacheCnt(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.SceneTileResMaxCacheCnt);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count getter; it reads independently of the max-count entry, and nothing here checks
	/// that one is above the other.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneTileResMinCacheCnt(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.SceneTileResMinCacheCnt);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count getter; the Lua key is the registered string exactly as spelled in Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneConfigMinCachecCnt(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.SceneConfigMinCachecCnt);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time getter; pushes a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneConfigCacheTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.SceneConfigCacheTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time getter; exact equality tests in Lua are unreliable for non-dyadic values such as
	/// 0.1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneConfigCheckTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushnumber(L, CommonConst.SceneConfigCheckTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxGameObjectReleaseOneFrame(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.MaxGameObjectReleaseOneFrame);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the StringBuilder object itself through ToLua's path for sealed types, which
	/// StringBuilder is, so Lua gets an object handle it can call methods on rather than a string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StringBuffer(IntPtr L)
	{
		try
		{	
			ToLua.PushSealed(L, CommonConst.StringBuffer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Object getter for a StringBuilder; use its ToString method from Lua to get the text.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogStringBuffer(IntPtr L)
	{
		try
		{	
			ToLua.PushSealed(L, CommonConst.LogStringBuffer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Object getter using the sealed-type push path, like the other two buffers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TmpDownloadStringBuffer(IntPtr L)
	{
		try
		{	
			ToLua.PushSealed(L, CommonConst.TmpDownloadStringBuffer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.StartHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter; the lowercase key must be used from Lua exactly as registered.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deltaHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.deltaHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter following the shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackGroundHeight_1(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.BackGroundHeight_1);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; a stored value of 5 is read in Lua as 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackGroundHeight_2(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.BackGroundHeight_2);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; reads the static member at access time.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaterShowHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.WaterShowHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; pairs with a truncating setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TerrainHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TerrainHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; one result pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaterHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.WaterHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter with the shared exception handling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShadowHeight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.ShadowHeight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height getter; a value set from Lua as 4.5 reads back as 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TerrainEffectHeight_1(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TerrainEffectHeight_1);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last integer height getter; same read-push-return pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TerrainEffectHeight_2(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TerrainEffectHeight_2);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer per-frame count getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BatchCallBackCntEachFrame(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.BatchCallBackCntEachFrame);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer concurrency count getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaxConcurrentWWWCnt(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.MaxConcurrentWWWCnt);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean getter; pushes Lua true or false, never 0 or 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UseWWWLoadAssetBundle(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.UseWWWLoadAssetBundle);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer getter despite the time-like name: its setter truncates, so fractional values cannot
	/// be stored from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoHandleUnLoadUnusedAssetTime(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.AutoHandleUnLoadUnusedAssetTime);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean getter; the pushed value is a real Lua boolean, so an if test in Lua behaves as
	/// expected.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForceEffectTextureShare(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.ForceEffectTextureShare);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer threshold getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TextureDecodeInThreadSizeThreshold(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.TextureDecodeInThreadSizeThreshold);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; reads the live value on each access.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Scene2dUseWebp(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.Scene2dUseWebp);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; same shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EffectUseWebp(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.EffectUseWebp);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; one Lua boolean is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIUseWebp(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.UIUseWebp);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; pairs with a strict boolean setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ModelUseWebp(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.ModelUseWebp);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; a Lua change through the setter is visible here at once.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableStatDebugInfo(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.EnableStatDebugInfo);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter following the shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OpenFPSPanel(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.OpenFPSPanel);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the string array through ToLua's generic Push, so Lua receives the array value as
	/// ToLua represents string[], not a single string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ModelBindBone(IntPtr L)
	{
		try
		{	
			ToLua.Push(L, CommonConst.ModelBindBone);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer per-frame count getter; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackGDownloadCntPerF(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushinteger(L, CommonConst.BackGDownloadCntPerF);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; pushes true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Use2DHeadLight(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.Use2DHeadLight);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag getter; the read has no side effect on the stored flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CheckAvatarLeak(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.CheckAvatarLeak);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last getter; boolean, same read-push-return pattern as the other flags.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OpenAsyncLoadAnimation(IntPtr L)
	{
		try
		{	
			LuaDLL.lua_pushboolean(L, CommonConst.OpenAsyncLoadAnimation);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter pattern used by every set_ method below: stack slot 2 holds the value being assigned,
	/// it is converted, stored into the static, and 0 is returned because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DefaultLayer(IntPtr L)
	{
		try
		{	
			// luaL_checknumber raises a Lua error if slot 2 is missing or not a number. A numeric
			// string such as "7" is accepted and converted, as in standard Lua. The cast truncates
			// toward zero, so 3.9 stores 3 and -3.9 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The write is immediate and global: every later read from C# or Lua sees the new
			// value.
			CommonConst.DefaultLayer = arg0;
			// Returns 0 because a setter pushes no results.
			return 0;
		}
		catch(Exception e)
		{
			// Errors raised while converting or storing are reported to Lua here, and the static
			// keeps its old value because the assignment was not reached.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; 7.999 from Lua stores 7 because the cast truncates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UILowestLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UILowestLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; a Lua string that is not numeric, such as "abc", makes luaL_checknumber
	/// raise an error and nothing is stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIBottomLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UIBottomLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; a value beyond int range, such as 3000000000, gives an unspecified result
	/// under C#'s unchecked double-to-int conversion.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UINormalLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UINormalLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; the stored value is whatever the truncated cast produces, with no range
	/// check here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UITopLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UITopLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; -0.5 from Lua stores 0, since truncation moves toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIFullScreenLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UIFullScreenLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter following the shared check-cast-store pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIHighestLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UIHighestLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; assigning nil from Lua raises an error rather than clearing the value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIPopupLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UIPopupLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; whole numbers within int range store exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UILoadingLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UILoadingLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; reads the value from stack slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UITipsLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UITipsLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; 2.5 from Lua stores 2, not 3, because the cast truncates rather than rounds.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TerrainLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TerrainLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; the new value is visible to C# readers immediately.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UserLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UserLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; returns 0 because no result is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PlayerLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.PlayerLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter with the shared conversion and error handling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MonsterLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.MonsterLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; a boolean argument fails luaL_checknumber and raises an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_NpcLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.NpcLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; -7.2 stores -7.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ItemLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.ItemLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter following the shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AvatarLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.AvatarLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; no bounds are enforced here, so any int the cast yields is stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EffectLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.EffectLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; 15.6 stores 15.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AttachEffectLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.AttachEffectLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; the numeric string "9" is accepted and stores 9.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneEffectLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneEffectLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; a missing argument raises a "number expected" style error from
	/// luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AirWallLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.AirWallLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; writes straight into the static member.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI3DLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UI3DLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter following the shared truncating cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShadowOnlyLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.ShadowOnlyLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; 1e2 from Lua stores 100.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaterLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.WaterLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last of the integer layer setters; the next group narrows to float instead of truncating.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FightingHideEffectLayer(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.FightingHideEffectLayer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter pattern: the Lua double is narrowed to float, so precision beyond about 7
	/// significant digits is lost.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TemplateFactoryCacheTime(IntPtr L)
	{
		try
		{	
			// Narrowing rounds to the nearest float. For example, 0.1 stores 0.1f, and 16777217
			// stores 16777216, since float cannot hold every integer above 2^24.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TemplateFactoryCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; fractional values are kept, unlike the integer setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FactorySubTimeAfterChangeScene(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.FactorySubTimeAfterChangeScene = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; 2.25 is exactly representable and stores without rounding.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ModelResSubTimeAfterChangeScene(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.ModelResSubTimeAfterChangeScene = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; a non-numeric argument raises an error through luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ModelResCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.ModelResCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter following the shared narrowing pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MainRoleResExtraCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.MainRoleResExtraCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; negative values are stored as given, with no range check here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PlayerResExtraCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.PlayerResExtraCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; 0.3 from Lua stores 0.3f, which later reads back as 0.30000001192092896.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PetResExtraCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.PetResExtraCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; writes straight into the static member.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MountResExtraCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.MountResExtraCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float setter; returns 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WingResExtraCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.WingResExtraCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count setter inside the float group; 9.9 stores 9.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TemplateFactoryWarningCount(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TemplateFactoryWarningCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time setter; narrows the Lua double to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneTileResCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneTileResCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time setter; a numeric string such as "1.5" is accepted and stores 1.5f.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneTileResCheckTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneTileResCheckTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time setter following the shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI3DResCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.UI3DResCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count setter; the value truncates, so 20.5 stores 20.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneTileResMaxCacheCnt(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneTileResMaxCacheCnt = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count setter. It is stored independently of the max count, and nothing here checks
	/// that the minimum stays below the maximum.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneTileResMinCacheCnt(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneTileResMinCacheCnt = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count setter; the key Lua uses is the registered string exactly as spelled.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneConfigMinCachecCnt(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneConfigMinCachecCnt = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time setter; narrows to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneConfigCacheTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneConfigCacheTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Float time setter; 0.05 stores the nearest float, about 0.0500000007.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SceneConfigCheckTime(IntPtr L)
	{
		try
		{	
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.SceneConfigCheckTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer count setter; truncates toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaxGameObjectReleaseOneFrame(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.MaxGameObjectReleaseOneFrame = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Replaces the StringBuilder held in the static with another StringBuilder object from Lua.
	/// CheckObject rejects a value of a different type with an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StringBuffer(IntPtr L)
	{
		try
		{	
			// Lua strings and tables are not StringBuilder objects, so passing plain text here
			// fails the type check; build the object on the C# side or through its Lua
			// constructor.
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			CommonConst.StringBuffer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StringBuilder setter; assigns the object reference, so C# code holding the old builder keeps
	/// that one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LogStringBuffer(IntPtr L)
	{
		try
		{	
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			CommonConst.LogStringBuffer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StringBuilder setter following the same type-checked path as the other two buffers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TmpDownloadStringBuffer(IntPtr L)
	{
		try
		{	
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			CommonConst.TmpDownloadStringBuffer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; 12.8 stores 12.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.StartHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter for the lowercase key; truncates toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_deltaHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.deltaHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter following the shared pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BackGroundHeight_1(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.BackGroundHeight_1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; a negative input such as -3.5 stores -3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BackGroundHeight_2(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.BackGroundHeight_2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; a non-number argument raises an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaterShowHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.WaterShowHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; the value is visible to C# immediately.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TerrainHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TerrainHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; no range check is made here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaterHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.WaterHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; returns 0 results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShadowHeight(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.ShadowHeight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer height setter; 0.9 stores 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TerrainEffectHeight_1(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TerrainEffectHeight_1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last integer height setter; same truncating cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TerrainEffectHeight_2(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TerrainEffectHeight_2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer per-frame count setter; fractions are dropped, so 2.7 stores 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BatchCallBackCntEachFrame(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.BatchCallBackCntEachFrame = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer concurrency count setter; 0 and negative values are stored as given, with no check
	/// here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaxConcurrentWWWCnt(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.MaxConcurrentWWWCnt = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean setter pattern: luaL_checkboolean requires an actual Lua boolean. Unlike Lua's
	/// truthiness rules, 1, "true" or nil raise an error instead of converting.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UseWWWLoadAssetBundle(IntPtr L)
	{
		try
		{	
			// Only true or false pass the check; the stored flag is exactly the Lua boolean given.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.UseWWWLoadAssetBundle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer setter; a fractional time such as 30.5 stores 30.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AutoHandleUnLoadUnusedAssetTime(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.AutoHandleUnLoadUnusedAssetTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean setter; strict check, so passing 0 errors rather than storing false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ForceEffectTextureShare(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.ForceEffectTextureShare = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer threshold setter; truncates toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TextureDecodeInThreadSizeThreshold(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.TextureDecodeInThreadSizeThreshold = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; requires true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Scene2dUseWebp(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.Scene2dUseWebp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; nil raises an error rather than clearing the flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EffectUseWebp(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.EffectUseWebp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter following the strict pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIUseWebp(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.UIUseWebp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; the change is visible to C# at once.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ModelUseWebp(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.ModelUseWebp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; a numeric argument is rejected.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableStatDebugInfo(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.EnableStatDebugInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; returns 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OpenFPSPanel(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.OpenFPSPanel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Array setter; CheckStringArray converts the Lua value in slot 2 to string[] and raises an
	/// error when it cannot.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ModelBindBone(IntPtr L)
	{
		try
		{	
			// The whole array is replaced by assignment rather than edited element by element, so
			// C# code holding the old array reference keeps seeing the old contents.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			CommonConst.ModelBindBone = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Integer per-frame count setter; 3.6 stores 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BackGDownloadCntPerF(IntPtr L)
	{
		try
		{	
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			CommonConst.BackGDownloadCntPerF = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter; requires an actual Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Use2DHeadLight(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.Use2DHeadLight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Boolean flag setter following the strict check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CheckAvatarLeak(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.CheckAvatarLeak = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last setter; boolean, strict check, and the value is stored directly into the static.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OpenAsyncLoadAnimation(IntPtr L)
	{
		try
		{	
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CommonConst.OpenAsyncLoadAnimation = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
