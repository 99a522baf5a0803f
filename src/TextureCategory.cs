using LuaInterface;
using UnityEngine;

/// <summary>
/// Excluded from Lua bindings; values are implicit, so append new categories.
/// </summary>
[DoNotToLua]
public enum TextureCategory
{
    SceneTexture,
    ModelTexture,
    FxMainTexture,
    FXMaskTexture,
    UITexture,
    OtherTexture
}
