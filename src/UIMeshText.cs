using UnityEngine;

/// <summary>A text drawn as a mesh in the world. Known only through its Lua binding, which registers no members.</summary>
public class UIMeshText : MonoBehaviour
{
}

/// <summary>A polygon-shaped UI element. Known only through its Lua binding, which registers no members.</summary>
public class UIPolygon : MonoBehaviour
{
}
