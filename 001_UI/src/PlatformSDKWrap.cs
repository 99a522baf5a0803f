// Lua binding for PlatformSDK (ToLua-style wrap).
using LuaInterface;

public class PlatformSDKWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PlatformSDK), typeof(Singleton<PlatformSDK>));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
