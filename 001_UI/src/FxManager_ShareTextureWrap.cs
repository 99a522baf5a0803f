// Lua binding for FxManager.ShareTexture (ToLua-style wrap).
using LuaInterface;

public class FxManager_ShareTextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxManager.ShareTexture), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
