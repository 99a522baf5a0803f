// Classes known only through their Lua wraps (LuaBinder registers GlobalWindManagerWrap, LuaDebugToolWrap, UIMonoHelperWrap, CameraFacingBillboardWrap); no C# caller uses a member.
using UnityEngine;

/// <summary>Scene-wide wind settings holder, registered for Lua.</summary>
public class GlobalWindManager : MonoBehaviour
{
}

/// <summary>Lua debugging helper, registered for Lua.</summary>
public class LuaDebugTool
{
}

/// <summary>UI-side MonoBehaviour hook, registered for Lua.</summary>
public class UIMonoHelper : MonoBehaviour
{
}

/// <summary>Billboard component, registered for Lua.</summary>
public class CameraFacingBillboard : MonoBehaviour
{
}
