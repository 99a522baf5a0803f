// Replacement for SLua's DoNotToLua attribute (a marker only; Tween.cs uses it).
namespace SLua
{
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class DoNotToLuaAttribute : System.Attribute { }
}
