/*
 * Exposes HardWareQuality.QualityInfo to Lua through the ToLua binding layer. Register, given a
 * LuaState, opens a class entry with BeginClass and binds names to the static callbacks below: a
 * zero-argument constructor, a string conversion, a class-type query and nineteen fields, each
 * with a getter and a setter. It then closes the entry with EndClass. Each callback receives only
 * the raw Lua state pointer and reads its instance from stack slot 1; setters also read the new
 * value from slot 2. The return value tells Lua how many results were pushed. Every callback
 * except GetClassType catches exceptions and turns them into Lua errors through toluaL_exception,
 * so they do not unwind through native Lua frames.
 */
using System;
using LuaInterface;

public class HardWareQuality_QualityInfoWrap
{
	/// <summary>
	/// Every RegFunction and RegVar must sit between BeginClass and EndClass, because that pair
	/// scopes them to the QualityInfo entry. The quoted strings are the names Lua code uses, so
	/// renaming a C# field breaks the matching getter and setter at compile time, but the Lua-side
	/// name only changes if the string here is edited too.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HardWareQuality.QualityInfo), typeof(System.Object));
		L.RegFunction("New", _CreateHardWareQuality_QualityInfo);
		// __tostring is a Lua metamethod, so tostring(info) in Lua runs the shared
		// ToLua.op_ToString rather than a callback written in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter from this class. Reading
		// info.mCameraClipFar in Lua runs get_mCameraClipFar, and assigning to it runs
		// set_mCameraClipFar.
		L.RegVar("mCameraClipFar", get_mCameraClipFar, set_mCameraClipFar);
		L.RegVar("mTerrainLayerCullDistance", get_mTerrainLayerCullDistance, set_mTerrainLayerCullDistance);
		L.RegVar("mObjectLayerClipDistance", get_mObjectLayerClipDistance, set_mObjectLayerClipDistance);
		L.RegVar("mMonsterLayerCullDistance", get_mMonsterLayerCullDistance, set_mMonsterLayerCullDistance);
		L.RegVar("mNPCLayerCullDistance", get_mNPCLayerCullDistance, set_mNPCLayerCullDistance);
		L.RegVar("mStaticEffectLayerCullDistance", get_mStaticEffectLayerCullDistance, set_mStaticEffectLayerCullDistance);
		L.RegVar("mTargetFrameRate", get_mTargetFrameRate, set_mTargetFrameRate);
		L.RegVar("mParticleBalanceCount", get_mParticleBalanceCount, set_mParticleBalanceCount);
		L.RegVar("mFxUpdateFrequency", get_mFxUpdateFrequency, set_mFxUpdateFrequency);
		L.RegVar("mFxTemplateLiveTime", get_mFxTemplateLiveTime, set_mFxTemplateLiveTime);
		L.RegVar("mUpdateFrequency", get_mUpdateFrequency, set_mUpdateFrequency);
		L.RegVar("mWornTime", get_mWornTime, set_mWornTime);
		// mSceneEffectAoiRadis is the only Vector2 field here, so its callbacks use ToLua's
		// Vector2 helpers instead of number pushes and checks.
		L.RegVar("mSceneEffectAoiRadis", get_mSceneEffectAoiRadis, set_mSceneEffectAoiRadis);
		L.RegVar("mSceneEffectCount", get_mSceneEffectCount, set_mSceneEffectCount);
		L.RegVar("mPlayerCount", get_mPlayerCount, set_mPlayerCount);
		L.RegVar("mPlayerWingCount", get_mPlayerWingCount, set_mPlayerWingCount);
		L.RegVar("mMemoryVailRatio", get_mMemoryVailRatio, set_mMemoryVailRatio);
		L.RegVar("mMemoryBaselineRatio", get_mMemoryBaselineRatio, set_mMemoryBaselineRatio);
		L.RegVar("mGCWeightThreshold", get_mGCWeightThreshold, set_mGCWeightThreshold);
		// GetClassType takes no instance; it returns the cached classType field declared at the
		// end of the class.
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// Backs QualityInfo.New in Lua. lua_gettop gives the argument count, and only a call with
	/// exactly zero arguments constructs an object. For example, QualityInfo:New() passes the class
	/// table as an argument, so the count is 1 and the call reaches luaL_throw. Returning 1 tells
	/// Lua that one value, the new object, is on the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHardWareQuality_QualityInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				HardWareQuality.QualityInfo obj = new HardWareQuality.QualityInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HardWareQuality.QualityInfo.New");
			}
		}
		catch (Exception e)
		{
			// Any exception from the constructor or from PushObject is reported to Lua as an error
			// here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the System.Type stored in classType and returns 1. It ignores any arguments on the
	/// stack, and unlike the other callbacks it has no try/catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shows the pattern used by all nineteen getters. ToObject fetches the instance from slot 1,
	/// the cast selects QualityInfo, the field is read, and one value is pushed, hence return 1. If
	/// slot 1 is nil, o stays null and the field access throws NullReferenceException. If slot 1
	/// holds another type, the cast throws InvalidCastException. Either way, the catch reports the
	/// failure to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCameraClipFar(IntPtr L)
	{
		// o is declared before the try so the catch can pass the fetched object, which may be
		// null, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mCameraClipFar;
			// The float widens exactly to the double Lua stores, so a field holding 0.1f reads
			// back in Lua as 0.100000001490116 rather than 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCameraClipFar on a nil value");
		}
	}

	/// <summary>
	/// Same getter pattern as get_mCameraClipFar, for the float mTerrainLayerCullDistance pushed as
	/// a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mTerrainLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mTerrainLayerCullDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mTerrainLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mObjectLayerClipDistance; it uses the same slot-1 fetch and returns one
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mObjectLayerClipDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mObjectLayerClipDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mObjectLayerClipDistance on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mMonsterLayerCullDistance; it follows the same fetch, cast, push and error
	/// path as the getters above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mMonsterLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mMonsterLayerCullDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMonsterLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mNPCLayerCullDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mNPCLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mNPCLayerCullDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNPCLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mStaticEffectLayerCullDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mStaticEffectLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mStaticEffectLayerCullDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mStaticEffectLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// mTargetFrameRate is an int, so this getter pushes it with lua_pushinteger rather than
	/// lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mTargetFrameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int ret = obj.mTargetFrameRate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mTargetFrameRate on a nil value");
		}
	}

	/// <summary>
	/// mParticleBalanceCount is a short, but it is pushed with lua_pushnumber, so Lua receives a
	/// plain number. Every short from -32768 to 32767 converts to that number exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mParticleBalanceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			short ret = obj.mParticleBalanceCount;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mParticleBalanceCount on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mFxUpdateFrequency.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFxUpdateFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mFxUpdateFrequency;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFxUpdateFrequency on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mFxTemplateLiveTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFxTemplateLiveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mFxTemplateLiveTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFxTemplateLiveTime on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mUpdateFrequency.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mUpdateFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mUpdateFrequency;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mUpdateFrequency on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mWornTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mWornTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mWornTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mWornTime on a nil value");
		}
	}

	/// <summary>
	/// Vector2 getter. The value is handed to ToLua.Push rather than pushed as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mSceneEffectAoiRadis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			// Vector2 is a struct, so ret is a copy of the field and what Push sends to Lua is
			// detached from obj. Changing the field from Lua means assigning a whole vector
			// through set_mSceneEffectAoiRadis.
			UnityEngine.Vector2 ret = obj.mSceneEffectAoiRadis;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSceneEffectAoiRadis on a nil value");
		}
	}

	/// <summary>
	/// Int getter for mSceneEffectCount, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mSceneEffectCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int ret = obj.mSceneEffectCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSceneEffectCount on a nil value");
		}
	}

	/// <summary>
	/// Int getter for mPlayerCount, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPlayerCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int ret = obj.mPlayerCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPlayerCount on a nil value");
		}
	}

	/// <summary>
	/// Int getter for mPlayerWingCount, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPlayerWingCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int ret = obj.mPlayerWingCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPlayerWingCount on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mMemoryVailRatio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mMemoryVailRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mMemoryVailRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMemoryVailRatio on a nil value");
		}
	}

	/// <summary>
	/// Float getter for mMemoryBaselineRatio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mMemoryBaselineRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float ret = obj.mMemoryBaselineRatio;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMemoryBaselineRatio on a nil value");
		}
	}

	/// <summary>
	/// Int getter for mGCWeightThreshold, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mGCWeightThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int ret = obj.mGCWeightThreshold;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mGCWeightThreshold on a nil value");
		}
	}

	/// <summary>
	/// Shows the pattern used by all nineteen setters. Slot 1 holds the instance and slot 2 the
	/// assigned value. luaL_checknumber rejects a slot-2 value that is neither a number nor a
	/// string convertible to one, and returns a double that is narrowed to the field's type. The
	/// setter returns 0 because it pushes nothing. A nil or wrong-typed instance fails exactly as
	/// it does in the getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCameraClipFar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			// Narrowing double to float rounds to the nearest float. A value beyond float range,
			// such as 1e40, becomes positive infinity rather than raising an error.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mCameraClipFar = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCameraClipFar on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mTerrainLayerCullDistance; it narrows and rounds like set_mCameraClipFar.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mTerrainLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mTerrainLayerCullDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mTerrainLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mObjectLayerClipDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mObjectLayerClipDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mObjectLayerClipDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mObjectLayerClipDistance on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mMonsterLayerCullDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mMonsterLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mMonsterLayerCullDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMonsterLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mNPCLayerCullDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mNPCLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mNPCLayerCullDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNPCLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mStaticEffectLayerCullDistance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mStaticEffectLayerCullDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mStaticEffectLayerCullDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mStaticEffectLayerCullDistance on a nil value");
		}
	}

	/// <summary>
	/// Int setter for mTargetFrameRate. The double from Lua is truncated, not rounded.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mTargetFrameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			// The (int) cast truncates toward zero, so assigning 29.9 stores 29 and assigning -1.5
			// stores -1. Without overflow checking, a double outside int range gives an
			// unspecified value instead of an exception.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mTargetFrameRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mTargetFrameRate on a nil value");
		}
	}

	/// <summary>
	/// Short setter for mParticleBalanceCount. It has the same truncation as the int setters, with
	/// a much narrower range.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mParticleBalanceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			// The double is cast straight to short, so a value is kept only if it truncates into
			// -32768..32767. For example, 40000 does not fit and, without overflow checking,
			// stores an unspecified value.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.mParticleBalanceCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mParticleBalanceCount on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mFxUpdateFrequency.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFxUpdateFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mFxUpdateFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFxUpdateFrequency on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mFxTemplateLiveTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFxTemplateLiveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mFxTemplateLiveTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFxTemplateLiveTime on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mUpdateFrequency.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mUpdateFrequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mUpdateFrequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mUpdateFrequency on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mWornTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mWornTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mWornTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mWornTime on a nil value");
		}
	}

	/// <summary>
	/// Vector2 setter. It is the only setter that does not go through luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mSceneEffectAoiRadis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			// ToVector2 converts slot 2 into a Vector2, and the assignment replaces both
			// components of the field at once.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.mSceneEffectAoiRadis = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSceneEffectAoiRadis on a nil value");
		}
	}

	/// <summary>
	/// Int setter for mSceneEffectCount. It truncates toward zero like set_mTargetFrameRate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mSceneEffectCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mSceneEffectCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSceneEffectCount on a nil value");
		}
	}

	/// <summary>
	/// Int setter for mPlayerCount. It truncates toward zero, so 3.7 stores 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mPlayerCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mPlayerCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPlayerCount on a nil value");
		}
	}

	/// <summary>
	/// Int setter for mPlayerWingCount. It uses the same truncating int cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mPlayerWingCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mPlayerWingCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPlayerWingCount on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mMemoryVailRatio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mMemoryVailRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mMemoryVailRatio = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMemoryVailRatio on a nil value");
		}
	}

	/// <summary>
	/// Float setter for mMemoryBaselineRatio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mMemoryBaselineRatio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mMemoryBaselineRatio = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMemoryBaselineRatio on a nil value");
		}
	}

	/// <summary>
	/// Int setter for mGCWeightThreshold. It uses the same truncating int cast as the other int
	/// setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mGCWeightThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HardWareQuality.QualityInfo obj = (HardWareQuality.QualityInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mGCWeightThreshold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mGCWeightThreshold on a nil value");
		}
	}

	/// <summary>
	/// Set once when this wrapper class is initialised. GetClassType pushes this same Type object
	/// on every call instead of evaluating typeof each time.
	/// </summary>
	static Type classType = typeof(HardWareQuality.QualityInfo);
}
