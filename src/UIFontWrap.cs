/// <summary>
/// Exposes UIFont to Lua through the LuaInterface binding layer: Register declares the class with
/// its methods and properties on a LuaState, and each private static callback is what Lua runs for
/// the matching name. Every callback reads its inputs from the Lua stack at L, converts them to C#
/// values, calls the corresponding UIFont member and pushes any result back, returning the number
/// of values it left for Lua. Method callbacks first demand an exact argument count, while property
/// accessors read the font at stack index 1 and, for setters, the new value at index 2. Exceptions
/// are caught inside each callback and handed to toluaL_exception, so they are turned into Lua
/// errors instead of propagating out of the callback.
/// </summary>
public class UIFontWrap
{
	/// <summary>
	/// Held once so GetClassType can push the System.Type of UIFont to Lua without evaluating
	/// typeof on each call.
	/// </summary>
	private static System.Type classType = typeof(UIFont);

	public UIFontWrap()
	{
	}

	/// <summary>
	/// Declares UIFont as a Lua class with UnityEngine.MonoBehaviour given as its base type, then
	/// binds each Lua-visible name to a callback below. All RegFunction and RegVar calls must sit
	/// between BeginClass and EndClass. RegVar takes a getter and a setter; passing null as the
	/// setter leaves that property without a write path from Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIFont), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CheckIfRelated", new LuaInterface.LuaCSFunction(UIFontWrap.CheckIfRelated));
		L.RegFunction("MarkAsChanged", new LuaInterface.LuaCSFunction(UIFontWrap.MarkAsChanged));
		L.RegFunction("UpdateUVRect", new LuaInterface.LuaCSFunction(UIFontWrap.UpdateUVRect));
		L.RegFunction("MatchSymbol", new LuaInterface.LuaCSFunction(UIFontWrap.MatchSymbol));
		L.RegFunction("AddSymbol", new LuaInterface.LuaCSFunction(UIFontWrap.AddSymbol));
		L.RegFunction("RemoveSymbol", new LuaInterface.LuaCSFunction(UIFontWrap.RemoveSymbol));
		L.RegFunction("RenameSymbol", new LuaInterface.LuaCSFunction(UIFontWrap.RenameSymbol));
		L.RegFunction("UsesSprite", new LuaInterface.LuaCSFunction(UIFontWrap.UsesSprite));
		// __eq is the Lua equality metamethod, so comparing two wrapped fonts with == in Lua is
		// routed to op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIFontWrap.op_Equality));
		// Uses the shared op_ToString helper from ToLua rather than a UIFont-specific callback for
		// tostring().
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("bmFont", new LuaInterface.LuaCSFunction(UIFontWrap.get_bmFont), new LuaInterface.LuaCSFunction(UIFontWrap.set_bmFont));
		L.RegVar("texWidth", new LuaInterface.LuaCSFunction(UIFontWrap.get_texWidth), new LuaInterface.LuaCSFunction(UIFontWrap.set_texWidth));
		L.RegVar("texHeight", new LuaInterface.LuaCSFunction(UIFontWrap.get_texHeight), new LuaInterface.LuaCSFunction(UIFontWrap.set_texHeight));
		// hasSymbols, symbols, premultipliedAlphaShader, packedFontShader, texture, isValid,
		// sprite and isDynamic are all registered with a null setter, so Lua can read them but has
		// no setter callback for them here.
		L.RegVar("hasSymbols", new LuaInterface.LuaCSFunction(UIFontWrap.get_hasSymbols), null);
		L.RegVar("symbols", new LuaInterface.LuaCSFunction(UIFontWrap.get_symbols), null);
		L.RegVar("atlas", new LuaInterface.LuaCSFunction(UIFontWrap.get_atlas), new LuaInterface.LuaCSFunction(UIFontWrap.set_atlas));
		L.RegVar("material", new LuaInterface.LuaCSFunction(UIFontWrap.get_material), new LuaInterface.LuaCSFunction(UIFontWrap.set_material));
		L.RegVar("premultipliedAlphaShader", new LuaInterface.LuaCSFunction(UIFontWrap.get_premultipliedAlphaShader), null);
		L.RegVar("packedFontShader", new LuaInterface.LuaCSFunction(UIFontWrap.get_packedFontShader), null);
		L.RegVar("texture", new LuaInterface.LuaCSFunction(UIFontWrap.get_texture), null);
		L.RegVar("uvRect", new LuaInterface.LuaCSFunction(UIFontWrap.get_uvRect), new LuaInterface.LuaCSFunction(UIFontWrap.set_uvRect));
		L.RegVar("spriteName", new LuaInterface.LuaCSFunction(UIFontWrap.get_spriteName), new LuaInterface.LuaCSFunction(UIFontWrap.set_spriteName));
		L.RegVar("isValid", new LuaInterface.LuaCSFunction(UIFontWrap.get_isValid), null);
		L.RegVar("defaultSize", new LuaInterface.LuaCSFunction(UIFontWrap.get_defaultSize), new LuaInterface.LuaCSFunction(UIFontWrap.set_defaultSize));
		L.RegVar("sprite", new LuaInterface.LuaCSFunction(UIFontWrap.get_sprite), null);
		L.RegVar("replacement", new LuaInterface.LuaCSFunction(UIFontWrap.get_replacement), new LuaInterface.LuaCSFunction(UIFontWrap.set_replacement));
		L.RegVar("isDynamic", new LuaInterface.LuaCSFunction(UIFontWrap.get_isDynamic), null);
		L.RegVar("dynamicFont", new LuaInterface.LuaCSFunction(UIFontWrap.get_dynamicFont), new LuaInterface.LuaCSFunction(UIFontWrap.set_dynamicFont));
		L.RegVar("dynamicFontStyle", new LuaInterface.LuaCSFunction(UIFontWrap.get_dynamicFontStyle), new LuaInterface.LuaCSFunction(UIFontWrap.set_dynamicFontStyle));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(UIFontWrap.GetClassType));
		// Closes the declaration opened by BeginClass, so it has to stay after every registration
		// above.
		L.EndClass();
	}

	/// <summary>
	/// Reads nothing from the stack and pushes the cached classType, hence the return value of 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIFontWrap.classType);
		return 1;
	}

	/// <summary>
	/// Calls the static UIFont.CheckIfRelated on two fonts and pushes the answer as a Lua boolean.
	/// Because it is static, both font:CheckIfRelated(other) and UIFont.CheckIfRelated(a, b) from
	/// Lua place exactly two values on the stack, which is what the count check requires.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckIfRelated(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject<UIFont> raises an error when the value at that index is not a UIFont, so
			// both operands are type-checked before the call.
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			UIFont uIFont2 = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 2);
			bool b = UIFont.CheckIfRelated(uIFont, uIFont2);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			// Converts the caught exception into a Lua error; the int it returns is what the
			// callback hands back.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Called as font:MarkAsChanged(), so the single counted argument is the font itself. Nothing
	/// is pushed, so it returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int MarkAsChanged(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			uIFont.MarkAsChanged();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as MarkAsChanged: only the receiver is on the stack, UIFont.UpdateUVRect is
	/// invoked on it, and no values are returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateUVRect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			uIFont.UpdateUVRect();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Expects four stack values in order: the font, the text to match, a width and a height. Width
	/// and height arrive as Lua numbers and the int cast truncates toward zero, so 32.9 becomes 32
	/// and -1.5 becomes -1 before they reach UIFont.MatchSymbol. The BMSymbol it returns is pushed
	/// with PushObject as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int MatchSymbol(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			string s = LuaInterface.ToLua.CheckString(L, 2);
			int width = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int height = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			BMSymbol o = uIFont.MatchSymbol(s, width, height);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the font, the character sequence and the sprite name, both strings read with
	/// CheckString, and forwards them to UIFont.AddSymbol; it pushes nothing and returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddSymbol(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			string sequence = LuaInterface.ToLua.CheckString(L, 2);
			string spriteName = LuaInterface.ToLua.CheckString(L, 3);
			uIFont.AddSymbol(sequence, spriteName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Needs exactly the font and one sequence string, which is passed to UIFont.RemoveSymbol; no
	/// value is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveSymbol(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			string sequence = LuaInterface.ToLua.CheckString(L, 2);
			uIFont.RemoveSymbol(sequence);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Argument order matters: index 2 is taken as the existing name and index 3 as the new one, so
	/// swapping them in Lua would ask for the reverse rename.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RenameSymbol(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			string oldName = LuaInterface.ToLua.CheckString(L, 2);
			string newName = LuaInterface.ToLua.CheckString(L, 3);
			uIFont.RenameSymbol(oldName, newName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes the sprite name at index 2 to UIFont.UsesSprite and pushes the boolean it returns as
	/// the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UsesSprite(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIFont uIFont = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 1);
			string value = LuaInterface.ToLua.CheckString(L, 2);
			bool b = uIFont.UsesSprite(value);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq metamethod. Unlike the other methods it reads both operands with ToObject
	/// rather than CheckObject, so any UnityEngine.Object is accepted; a value of another type
	/// makes the cast throw, which the catch reports as a Lua error. The comparison uses
	/// UnityEngine.Object's overloaded ==, under which a destroyed object compares equal to null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Every getter follows this pattern: obj is declared outside the try so the catch can pass it,
	/// together with the property-specific message, to toluaL_exception. There is no argument count
	/// check; only index 1 is read. A non-UIFont value makes the cast throw, and a null obj makes
	/// the property read throw, both ending in the catch. bmFont is pushed with PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bmFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			BMFont o = uIFont.bmFont;
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index bmFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// texWidth is pushed with lua_pushinteger, so Lua receives a whole number; set_texWidth below
	/// is its write side.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texWidth(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int i = uIFont.texWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index texWidth on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Mirrors get_texWidth for the texture height, again pushing an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texHeight(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int i = uIFont.texHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index texHeight on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only in Lua; pushes the font's hasSymbols flag as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hasSymbols(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			bool b = uIFont.hasSymbols;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index hasSymbols on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes the List&lt;BMSymbol&gt; through PushSealed typed as that list. Since symbols has no
	/// setter here, the wrapper's entry points for editing symbols are AddSymbol, RemoveSymbol and
	/// RenameSymbol.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_symbols(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			System.Collections.Generic.List<BMSymbol> o = uIFont.symbols;
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<BMSymbol>>(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index symbols on a nil value");
		}
		return result;
	}

	/// <summary>
	/// UIAtlas is pushed through the general Push call; set_atlas is the paired setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atlas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UIAtlas o = uIFont.atlas;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The font's Material is pushed with Push, like atlas; set_material writes it back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_material(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Material o = uIFont.material;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index material on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only boolean; there is no setter callback for premultipliedAlphaShader.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_premultipliedAlphaShader(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			bool b = uIFont.premultipliedAlphaShader;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index premultipliedAlphaShader on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only boolean pushed the same way as premultipliedAlphaShader.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_packedFontShader(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			bool b = uIFont.packedFontShader;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index packedFontShader on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Texture2D is pushed with PushSealed; texture is registered without a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texture(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Texture2D o = uIFont.texture;
			LuaInterface.ToLua.PushSealed<UnityEngine.Texture2D>(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index texture on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Rect is a value type, so uvRect returns a copy that PushValue places on the stack. Changing
	/// the font's rectangle therefore takes a whole Rect assigned through set_uvRect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uvRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Rect o = uIFont.uvRect;
			LuaInterface.ToLua.PushValue<UnityEngine.Rect>(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index uvRect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The sprite name is pushed as a Lua string with lua_pushstring.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_spriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			string s = uIFont.spriteName;
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index spriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only boolean reporting the font's isValid property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isValid(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			bool b = uIFont.isValid;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isValid on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes defaultSize as a Lua integer; set_defaultSize truncates any fractional value on the
	/// way back in.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_defaultSize(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int i = uIFont.defaultSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index defaultSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// UISpriteData is pushed with PushObject; sprite is registered without a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UISpriteData o = uIFont.sprite;
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index sprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The replacement is itself a UIFont and is pushed with Push, so Lua receives another wrapped
	/// font.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_replacement(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UIFont o = uIFont.replacement;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index replacement on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only boolean reporting whether the font is dynamic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDynamic(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			bool b = uIFont.isDynamic;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDynamic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// UnityEngine.Font is pushed with PushSealed; set_dynamicFont is the paired setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dynamicFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Font o = uIFont.dynamicFont;
			LuaInterface.ToLua.PushSealed<UnityEngine.Font>(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The FontStyle value is boxed as System.Enum so that the enum overload of Push is chosen; the
	/// catch variable is named e2 because e already holds the style.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dynamicFontStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.FontStyle e = uIFont.dynamicFontStyle;
			LuaInterface.ToLua.Push(L, (System.Enum)e);
			result = 1;
		}
		catch (System.Exception e2)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e2, obj, "attempt to index dynamicFontStyle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Every setter follows this pattern: the target font at index 1, the new value at index 2, no
	/// argument count check and 0 returned since nothing is pushed. CheckObject&lt;BMFont&gt;
	/// raises an error if the value is not a BMFont.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bmFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			BMFont bMFont = (BMFont)LuaInterface.ToLua.CheckObject<BMFont>(L, 2);
			uIFont.bmFont = bMFont;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index bmFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The Lua number is truncated by the int cast, so assigning 256.8 stores 256 in texWidth.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_texWidth(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int texWidth = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIFont.texWidth = texWidth;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index texWidth on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same conversion as set_texWidth: a value of 127.99 from Lua is stored as 127.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_texHeight(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int texHeight = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIFont.texHeight = texHeight;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index texHeight on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CheckObject&lt;UIAtlas&gt; type-checks the value at index 2 before it is assigned to the
	/// atlas property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atlas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UIAtlas uIAtlas = (UIAtlas)LuaInterface.ToLua.CheckObject<UIAtlas>(L, 2);
			uIFont.atlas = uIAtlas;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The new Material is type-checked with CheckObject&lt;UnityEngine.Material&gt; before
	/// assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_material(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Material material = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 2);
			uIFont.material = material;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index material on a nil value");
		}
		return result;
	}

	/// <summary>
	/// StackTraits&lt;UnityEngine.Rect&gt;.Check reads and checks a Rect at index 2, which then
	/// replaces the font's uvRect as a whole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uvRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Rect uvRect = LuaInterface.StackTraits<UnityEngine.Rect>.Check(L, 2);
			uIFont.uvRect = uvRect;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index uvRect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The value at index 2 must be a string according to CheckString before it becomes the sprite
	/// name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_spriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			string spriteName = LuaInterface.ToLua.CheckString(L, 2);
			uIFont.spriteName = spriteName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index spriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The int cast truncates toward zero, so a Lua value of 20.7 sets defaultSize to 20.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_defaultSize(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			int defaultSize = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uIFont.defaultSize = defaultSize;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index defaultSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The value at index 2 must be a UIFont according to CheckObject&lt;UIFont&gt; before it is
	/// assigned as the replacement.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_replacement(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UIFont replacement = (UIFont)LuaInterface.ToLua.CheckObject<UIFont>(L, 2);
			uIFont.replacement = replacement;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index replacement on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Uses the non-generic CheckObject with typeof(UnityEngine.Font) and then casts the result,
	/// rather than the generic form the other setters use.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dynamicFont(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.Font dynamicFont = (UnityEngine.Font)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Font));
			uIFont.dynamicFont = dynamicFont;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicFont on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The Lua number is truncated to int and then cast to UnityEngine.FontStyle, so 2 or 2.6 both
	/// become FontStyle.Italic, and 3 becomes FontStyle.BoldAndItalic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dynamicFontStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIFont uIFont = (UIFont)obj;
			UnityEngine.FontStyle dynamicFontStyle = (UnityEngine.FontStyle)((int)LuaInterface.LuaDLL.luaL_checknumber(L, 2));
			uIFont.dynamicFontStyle = dynamicFontStyle;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index dynamicFontStyle on a nil value");
		}
		return result;
	}
}
