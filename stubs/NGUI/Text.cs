// Replacement for NGUI's text: BMFont/BMGlyph/BMSymbol, UIFont, NGUIText (measuring and wrapping) and UILabel.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>One glyph of a bitmap font.</summary>
[Serializable]
public class BMGlyph
{
	public int index;
	public int x;
	public int y;
	public int width;
	public int height;
	public int offsetX;
	public int offsetY;
	public int advance;
	public int channel;
	public int fontChannel;
	public List<int> kerning;

	/// <summary>Kerning pairs are stored flat: previous char, amount, previous char, amount ...</summary>
	public int GetKerning(int previousChar)
	{
		if (kerning != null && previousChar != 0)
		{
			for (int i = 0, imax = kerning.Count; i + 1 < imax; i += 2)
				if (kerning[i] == previousChar) return kerning[i + 1];
		}
		return 0;
	}

	public void SetKerning(int previousChar, int amount)
	{
		if (kerning == null) kerning = new List<int>();
		for (int i = 0; i + 1 < kerning.Count; i += 2)
		{
			if (kerning[i] == previousChar)
			{
				kerning[i + 1] = amount;
				return;
			}
		}
		kerning.Add(previousChar);
		kerning.Add(amount);
	}

	public void Trim(int xMin, int yMin, int xMax, int yMax)
	{
		int x1 = x + width;
		int y1 = y + height;
		if (x < xMin) { int offset = xMin - x; x += offset; width -= offset; offsetX += offset; }
		if (y < yMin) { int offset = yMin - y; y += offset; height -= offset; offsetY += offset; }
		if (x1 > xMax) width -= x1 - xMax;
		if (y1 > yMax) height -= y1 - yMax;
	}
}

/// <summary>A bitmap font's glyph table.</summary>
[Serializable]
public class BMFont
{
	[SerializeField] int mSize = 16;
	[SerializeField] int mBase = 0;
	[SerializeField] int mWidth = 0;
	[SerializeField] int mHeight = 0;
	[SerializeField] string mSpriteName;
	[SerializeField] List<BMGlyph> mSaved = new List<BMGlyph>();
	Dictionary<int, BMGlyph> mDict = new Dictionary<int, BMGlyph>();

	public bool isValid { get { return mSaved.Count > 0; } }
	public int charSize { get { return mSize; } set { mSize = value; } }
	public int baseOffset { get { return mBase; } set { mBase = value; } }
	public int texWidth { get { return mWidth; } set { mWidth = value; } }
	public int texHeight { get { return mHeight; } set { mHeight = value; } }
	public int glyphCount { get { return isValid ? mSaved.Count : 0; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
	public List<BMGlyph> glyphs { get { return mSaved; } }

	public BMGlyph GetGlyph(int index, bool createIfMissing)
	{
		BMGlyph glyph;
		if (mDict.Count != mSaved.Count)
		{
			mDict.Clear();
			for (int i = 0; i < mSaved.Count; ++i) mDict[mSaved[i].index] = mSaved[i];
		}
		if (!mDict.TryGetValue(index, out glyph) && createIfMissing)
		{
			glyph = new BMGlyph();
			glyph.index = index;
			mSaved.Add(glyph);
			mDict[index] = glyph;
		}
		return glyph;
	}

	public BMGlyph GetGlyph(int index) { return GetGlyph(index, false); }

	public void Clear() { mDict.Clear(); mSaved.Clear(); }
}

/// <summary>An emoticon: a character sequence drawn as a sprite.</summary>
[Serializable]
public class BMSymbol
{
	public string sequence;
	public string spriteName;
	int mOffsetX, mOffsetY, mWidth, mHeight, mAdvance;
	Rect mUV;

	public int length { get { return sequence != null ? sequence.Length : 0; } }
	public int offsetX { get { return mOffsetX; } }
	public int offsetY { get { return mOffsetY; } }
	public int width { get { return mWidth; } }
	public int height { get { return mHeight; } }
	public int advance { get { return mAdvance; } }
	public Rect uvRect { get { return mUV; } }

	/// <summary>
	/// Empty in this stub, since Validate recomputes on every call. NGUI's BMSymbol clears a cached
	/// valid flag here.
	/// </summary>
	public void MarkAsChanged() { }

	public bool Validate(UIAtlas atlas)
	{
		if (atlas == null) return false;
		UISpriteData sd = atlas.GetSprite(spriteName);
		if (sd == null) return false;
		// Unlike NGUI's BMSymbol, this neither caches the result nor needs the atlas texture, and
		// it never sets uvRect, which stays an empty Rect. NGUI fails when the atlas has no
		// texture and fills uvRect with the sprite's texture coordinates.
		mOffsetX = sd.paddingLeft;
		mOffsetY = sd.paddingTop;
		mWidth = sd.width;
		mHeight = sd.height;
		mAdvance = sd.width + (sd.paddingRight + sd.paddingLeft);
		return true;
	}
}

/// <summary>A font asset: a bitmap font (glyphs on an atlas) or a dynamic Unity font.</summary>
public class UIFont : MonoBehaviour
{
	[SerializeField] Material mMat;
	[SerializeField] Rect mUVRect = new Rect(0f, 0f, 1f, 1f);
	[SerializeField] BMFont mFont = new BMFont();
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] UIFont mReplacement;
	[SerializeField] List<BMSymbol> mSymbols = new List<BMSymbol>();
	[SerializeField] Font mDynamicFont;
	[SerializeField] int mDynamicFontSize = 16;
	[SerializeField] FontStyle mDynamicFontStyle = FontStyle.Normal;

	public BMFont bmFont { get { return mReplacement != null ? mReplacement.bmFont : mFont; } set { if (mReplacement != null) mReplacement.bmFont = value; else mFont = value; } }
	public int texWidth { get { return bmFont != null ? bmFont.texWidth : 1; } set { if (bmFont != null) bmFont.texWidth = value; } }
	public int texHeight { get { return bmFont != null ? bmFont.texHeight : 1; } set { if (bmFont != null) bmFont.texHeight = value; } }
	public bool hasSymbols { get { return mReplacement != null ? mReplacement.hasSymbols : (mSymbols != null && mSymbols.Count != 0); } }
	public List<BMSymbol> symbols { get { return mReplacement != null ? mReplacement.symbols : mSymbols; } }
	public UIAtlas atlas { get { return mReplacement != null ? mReplacement.atlas : mAtlas; } set { if (mReplacement != null) mReplacement.atlas = value; else mAtlas = value; } }

	public Material material
	{
		get
		{
			if (mReplacement != null) return mReplacement.material;
			if (mAtlas != null) return mAtlas.spriteMaterial;
			if (mMat != null) return mMat;
			return mDynamicFont != null ? mDynamicFont.material : null;
		}
		set { if (mReplacement != null) mReplacement.material = value; else mMat = value; }
	}

	public bool premultipliedAlphaShader { get { return mAtlas != null && mAtlas.premultipliedAlpha; } }
	/// <summary>
	/// Always false in this stub. NGUI's UIFont reports true when the material's shader name
	/// contains Packed, and UILabel then leaves the gradient off.
	/// </summary>
	public bool packedFontShader { get { return false; } }
	public Texture2D texture { get { Material mat = material; return mat != null ? mat.mainTexture as Texture2D : null; } }
	public Rect uvRect { get { return mReplacement != null ? mReplacement.uvRect : mUVRect; } set { if (mReplacement != null) mReplacement.uvRect = value; else mUVRect = value; } }
	public string spriteName { get { return mReplacement != null ? mReplacement.spriteName : mFont.spriteName; } set { if (mReplacement != null) mReplacement.spriteName = value; else mFont.spriteName = value; } }
	public bool isValid { get { return mDynamicFont != null || mFont.isValid; } }
	public int size { get { return defaultSize; } set { defaultSize = value; } }

	public int defaultSize
	{
		get
		{
			if (mReplacement != null) return mReplacement.defaultSize;
			if (isDynamic || mFont == null) return mDynamicFontSize;
			return mFont.charSize;
		}
		set { if (mReplacement != null) mReplacement.defaultSize = value; else mDynamicFontSize = value; }
	}

	public UISpriteData sprite { get { return (mAtlas != null && !string.IsNullOrEmpty(spriteName)) ? mAtlas.GetSprite(spriteName) : null; } }
	/// <summary>
	/// Only stores the value, or null when it is this font. NGUI's UIFont also drops the new
	/// replacement's link back to this font, clears its own material and font data, and calls
	/// MarkAsChanged so labels refresh.
	/// </summary>
	public UIFont replacement { get { return mReplacement; } set { mReplacement = value != this ? value : null; } }
	public bool isDynamic { get { return mReplacement != null ? mReplacement.isDynamic : mDynamicFont != null; } }
	public Font dynamicFont { get { return mReplacement != null ? mReplacement.dynamicFont : mDynamicFont; } set { if (mReplacement != null) mReplacement.dynamicFont = value; else mDynamicFont = value; } }
	public FontStyle dynamicFontStyle { get { return mReplacement != null ? mReplacement.dynamicFontStyle : mDynamicFontStyle; } set { if (mReplacement != null) mReplacement.dynamicFontStyle = value; else mDynamicFontStyle = value; } }

	public static bool CheckIfRelated(UIFont a, UIFont b)
	{
		if (a == null || b == null) return false;
		if (a.isDynamic && b.isDynamic && a.dynamicFont != null && a.dynamicFont.fontNames != null && b.dynamicFont != null && b.dynamicFont.fontNames != null)
			return a.dynamicFont.fontNames[0] == b.dynamicFont.fontNames[0];
		return a == b || a.References(b) || b.References(a);
	}

	bool References(UIFont f)
	{
		if (f == null) return false;
		if (f == this) return true;
		return mReplacement != null && mReplacement.References(f);
	}

	public void MarkAsChanged()
	{
		if (mReplacement != null) mReplacement.MarkAsChanged();
		UILabel[] labels = NGUITools.FindActive<UILabel>();
		for (int i = 0; i < labels.Length; ++i)
		{
			UILabel lbl = labels[i];
			if (lbl.enabled && NGUITools.GetActive(lbl.gameObject) && CheckIfRelated(this, lbl.bitmapFont))
				lbl.MarkAsChanged();
		}
	}

	public void UpdateUVRect()
	{
		if (mAtlas == null) return;
		Texture tex = mAtlas.texture;
		UISpriteData sd = sprite;
		if (tex != null && sd != null)
		{
			mUVRect = new Rect(sd.x - sd.paddingLeft, sd.y - sd.paddingTop, sd.width + sd.paddingLeft + sd.paddingRight, sd.height + sd.paddingTop + sd.paddingBottom);
			mUVRect = NGUIMath.ConvertToTexCoords(mUVRect, tex.width, tex.height);
		}
	}

	BMSymbol GetSymbol(string sequence, bool createIfMissing)
	{
		for (int i = 0, imax = mSymbols.Count; i < imax; ++i)
		{
			BMSymbol sym = mSymbols[i];
			if (sym.sequence == sequence) return sym;
		}
		if (createIfMissing)
		{
			BMSymbol sym = new BMSymbol();
			sym.sequence = sequence;
			mSymbols.Add(sym);
			return sym;
		}
		return null;
	}

	/// <summary>The longest symbol whose sequence starts the text at offset.</summary>
	public BMSymbol MatchSymbol(string text, int offset, int textLength)
	{
		int count = mSymbols.Count;
		if (count == 0) return null;
		textLength -= offset;
		BMSymbol best = null;
		for (int i = 0; i < count; ++i)
		{
			BMSymbol sym = mSymbols[i];
			int symbolLength = sym.length;
			if (symbolLength == 0 || textLength < symbolLength) continue;
			if (string.CompareOrdinal(text, offset, sym.sequence, 0, symbolLength) != 0) continue;
			if (best == null || symbolLength > best.length) best = sym;
		}
		// Only the longest matching sequence is validated here, so when its sprite is not on the
		// atlas the result is null even if a shorter sequence would have matched. NGUI's UIFont
		// returns the first symbol in list order that both matches and validates.
		if (best != null && best.Validate(atlas)) return best;
		return null;
	}

	public void AddSymbol(string sequence, string spriteName)
	{
		BMSymbol symbol = GetSymbol(sequence, true);
		symbol.spriteName = spriteName;
		MarkAsChanged();
	}

	public void RemoveSymbol(string sequence)
	{
		BMSymbol symbol = GetSymbol(sequence, false);
		if (symbol != null) symbols.Remove(symbol);
		MarkAsChanged();
	}

	public void RenameSymbol(string oldName, string newName)
	{
		BMSymbol symbol = GetSymbol(oldName, false);
		if (symbol != null) symbol.sequence = newName;
		MarkAsChanged();
	}

	public bool UsesSprite(string s)
	{
		if (!string.IsNullOrEmpty(s))
		{
			if (s.Equals(spriteName)) return true;
			for (int i = 0, imax = symbols.Count; i < imax; ++i)
				if (s.Equals(symbols[i].spriteName)) return true;
		}
		return false;
	}
}

/// <summary>
/// Text measuring and wrapping. Settings are static (set by UILabel.UpdateNGUIText). A bitmap font
/// measures with its glyph advances; without one, every character advances fontSize * 0.5.
/// Encoded text: [RRGGBB], [RRGGBBAA], [-], [b], [i], [u], [s], [sub], [sup], [url=...], [/...] take no width.
/// </summary>
public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }
	public enum SymbolStyle { None, Normal, Colored }

	public class GlyphInfo
	{
		public Vector2 v0;
		public Vector2 v1;
		public Vector2 u0;
		public Vector2 u1;
		public Vector2 u2;
		public Vector2 u3;
		public float advance = 0f;
		public int channel = 0;
		public int fontChannel = 0;
	}

	public static UIFont bitmapFont;
	public static Font dynamicFont;
	public static GlyphInfo glyph = new GlyphInfo();
	public static int fontSize = 16;
	public static float fontScale = 1f;
	public static float pixelDensity = 1f;
	public static FontStyle fontStyle = FontStyle.Normal;
	public static Alignment alignment = Alignment.Left;
	public static Color tint = Color.white;
	public static int rectWidth = 1000000;
	public static int rectHeight = 1000000;
	public static int regionWidth = 1000000;
	public static int regionHeight = 1000000;
	public static int maxLines = 0;
	public static bool gradient = false;
	public static Color gradientBottom = Color.white;
	public static Color gradientTop = Color.white;
	public static bool encoding = false;
	public static float spacingX = 0f;
	public static float spacingY = 0f;
	public static bool premultiply = false;
	public static SymbolStyle symbolStyle;
	public static int finalSize = 0;
	public static float finalSpacingX = 0f;
	public static float finalLineHeight = 0f;
	public static float baseline = 0f;
	public static bool useSymbols = false;
	// Project extension: the character/string used to size a line (config EngineModule.label_standard_char).
	public static char standardChar = ')';
	public static string standardString = ")_-";

	/// <summary>Recomputes the derived settings (final size, line height, spacing).</summary>
	public static void Update() { Update(true); }

	public static void Update(bool request)
	{
		finalSize = Mathf.RoundToInt(fontSize / pixelDensity);
		finalSpacingX = spacingX * fontScale;
		finalLineHeight = (fontSize + spacingY) * fontScale;
		useSymbols = (bitmapFont != null && bitmapFont.hasSymbols) && encoding && symbolStyle != SymbolStyle.None;
		// request and dynamicFont are ignored, so baseline is always 0 here. NGUI's NGUIText,
		// given a dynamic font and request, has the font render the standard characters and
		// centres the baseline from their height.
		baseline = 0f;
	}

	public static BMSymbol GetSymbol(string text, int index, int textLength)
	{
		return (bitmapFont != null) ? bitmapFont.MatchSymbol(text, index, textLength) : null;
	}

	/// <summary>Advance of one character (kerning with the previous one included) at the current settings.</summary>
	public static float GetGlyphWidth(int ch, int prev)
	{
		if (bitmapFont != null && bitmapFont.bmFont != null && bitmapFont.bmFont.isValid)
		{
			bool thinSpace = false;
			if (ch == '\u2009') { thinSpace = true; ch = ' '; }
			BMGlyph bmg = bitmapFont.bmFont.GetGlyph(ch);
			if (bmg != null)
			{
				int adv = bmg.advance;
				if (thinSpace) adv >>= 1;
				float scale = (float)fontSize / Mathf.Max(1, bitmapFont.defaultSize);
				return fontScale * scale * ((prev != 0) ? adv + bmg.GetKerning(prev) : adv);
			}
			return 0f;
		}
		if (ch == '\n' || ch == '\r') return 0f;
		return fontScale * fontSize * 0.5f;
	}

	public static Color ParseColor24(string text, int offset)
	{
		int r = (NGUIMath.HexToDecimal(text[offset]) << 4) | NGUIMath.HexToDecimal(text[offset + 1]);
		int g = (NGUIMath.HexToDecimal(text[offset + 2]) << 4) | NGUIMath.HexToDecimal(text[offset + 3]);
		int b = (NGUIMath.HexToDecimal(text[offset + 4]) << 4) | NGUIMath.HexToDecimal(text[offset + 5]);
		float f = 1f / 255f;
		return new Color(f * r, f * g, f * b);
	}

	public static Color ParseColor32(string text, int offset)
	{
		Color c = ParseColor24(text, offset);
		int a = (NGUIMath.HexToDecimal(text[offset + 6]) << 4) | NGUIMath.HexToDecimal(text[offset + 7]);
		c.a = a / 255f;
		return c;
	}

	static bool IsHex(char ch)
	{
		return (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
	}

	public static bool ParseSymbol(string text, ref int index)
	{
		int n = 1;
		bool bold = false, italic = false, underline = false, strike = false, ignoreColor = false;
		return ParseSymbol(text, ref index, null, false, ref n, ref bold, ref italic, ref underline, ref strike, ref ignoreColor);
	}

	/// <summary>Recognises an encoded tag at index and moves index past it.</summary>
	public static bool ParseSymbol(string text, ref int index, BetterList<Color> colors, bool premultiply,
		ref int sub, ref bool bold, ref bool italic, ref bool underline, ref bool strike, ref bool ignoreColor)
	{
		int length = text.Length;
		if (index + 3 > length || text[index] != '[') return false;

		if (text[index + 2] == ']')
		{
			if (text[index + 1] == '-')
			{
				if (colors != null && colors.size > 1) colors.RemoveAt(colors.size - 1);
				index += 3;
				return true;
			}
			switch (text.Substring(index, 3))
			{
				case "[b]": bold = true; index += 3; return true;
				case "[i]": italic = true; index += 3; return true;
				case "[u]": underline = true; index += 3; return true;
				case "[s]": strike = true; index += 3; return true;
				case "[c]": ignoreColor = true; index += 3; return true;
			}
		}

		if (index + 4 > length) return false;

		if (text[index + 3] == ']')
		{
			switch (text.Substring(index, 4))
			{
				case "[/b]": bold = false; index += 4; return true;
				case "[/i]": italic = false; index += 4; return true;
				case "[/u]": underline = false; index += 4; return true;
				case "[/s]": strike = false; index += 4; return true;
				case "[/c]": ignoreColor = false; index += 4; return true;
			}
			char ch0 = text[index + 1];
			char ch1 = text[index + 2];
			// A two-digit [AA] tag is only skipped here. NGUI's NGUIText applies it as the alpha
			// of the characters that follow.
			if (IsHex(ch0) && IsHex(ch1))
			{
				index += 4;
				return true;
			}
		}

		if (index + 5 > length) return false;

		if (text[index + 4] == ']')
		{
			string s = text.Substring(index, 5);
			if (s == "[sub]") { sub = 1; index += 5; return true; }
			if (s == "[sup]") { sub = 2; index += 5; return true; }
		}

		if (index + 6 > length) return false;

		if (text[index + 5] == ']')
		{
			string s = text.Substring(index, 6);
			if (s == "[/sub]" || s == "[/sup]") { sub = 0; index += 6; return true; }
			if (s == "[/url]") { index += 6; return true; }
		}

		if (text[index + 1] == 'u' && text[index + 2] == 'r' && text[index + 3] == 'l' && text[index + 4] == '=')
		{
			int closingBracket = text.IndexOf(']', index + 4);
			if (closingBracket != -1)
			{
				index = closingBracket + 1;
				return true;
			}
			index = text.Length;
			return true;
		}

		if (index + 8 > length) return false;

		if (text[index + 7] == ']')
		{
			bool ok = true;
			for (int i = 1; i < 7; ++i) if (!IsHex(text[index + i])) { ok = false; break; }
			if (ok)
			{
				// The premultiply argument is never used here. NGUI's NGUIText blends a colour
				// whose alpha is below 1 toward transparent when premultiply is set.
				if (colors != null)
				{
					Color c = ParseColor24(text, index + 1);
					if (colors.size > 0) c.a = colors[colors.size - 1].a;
					colors.Add(c);
				}
				index += 8;
				return true;
			}
		}

		if (index + 10 > length) return false;

		if (text[index + 9] == ']')
		{
			bool ok = true;
			for (int i = 1; i < 9; ++i) if (!IsHex(text[index + i])) { ok = false; break; }
			if (ok)
			{
				if (colors != null) colors.Add(ParseColor32(text, index + 1));
				index += 10;
				return true;
			}
		}
		return false;
	}

	/// <summary>Width of the visible characters of text[start..end), encoded tags skipped.</summary>
	static float MeasureRun(string text, int start, int end)
	{
		float x = 0f;
		int prev = 0;
		for (int i = start; i < end; ++i)
		{
			char ch = text[i];
			if (encoding && ch == '[')
			{
				int idx = i;
				if (ParseSymbol(text, ref idx)) { i = idx - 1; continue; }
			}
			if (useSymbols)
			{
				BMSymbol sym = GetSymbol(text, i, end);
				if (sym != null)
				{
					x += sym.advance * fontScale + finalSpacingX;
					i += sym.length - 1;
					prev = 0;
					continue;
				}
			}
			float w = GetGlyphWidth(ch, prev);
			if (w != 0f) x += w + finalSpacingX;
			prev = ch;
		}
		return x;
	}

	/// <summary>Printed size of already wrapped text: widest line by line count.</summary>
	public static Vector2 CalculatePrintedSize(string text)
	{
		Vector2 v = Vector2.zero;
		if (string.IsNullOrEmpty(text)) return v;
		int lines = 1;
		float maxX = 0f;
		int lineStart = 0;
		for (int i = 0; i <= text.Length; ++i)
		{
			if (i == text.Length || text[i] == '\n')
			{
				float w = MeasureRun(text, lineStart, i);
				if (w > 0f) w -= finalSpacingX;
				if (w > maxX) maxX = w;
				if (i < text.Length) ++lines;
				lineStart = i + 1;
			}
		}
		v.x = maxX;
		v.y = lines * finalLineHeight - spacingY * fontScale;
		if (v.y < 0f) v.y = 0f;
		return v;
	}

	public static bool WrapText(string text, out string finalText) { return WrapText(text, out finalText, false); }

	/// <summary>
	/// Breaks text into lines no wider than regionWidth (at the last space of the line when there is
	/// one, else at any character) and no more lines than fit regionHeight / maxLines. Encoded tags
	/// take no width. Returns false if text had to be cut.
	/// </summary>
	public static bool WrapText(string text, out string finalText, bool keepCharCount)
	{
		// keepCharCount is never read. When a line breaks back at an earlier space, that space is
		// dropped, so the output can be one character shorter per such break. NGUI with
		// keepCharCount set turns those spaces into the newline instead.
		if (regionWidth < 1 || regionHeight < 1 || finalLineHeight < 1f)
		{
			finalText = "";
			return false;
		}
		float height = (maxLines > 0) ? Mathf.Min(regionHeight, finalLineHeight * maxLines) : regionHeight;
		int maxLineCount = (maxLines > 0) ? maxLines : 1000000;
		maxLineCount = Mathf.FloorToInt(Mathf.Min(maxLineCount, (height + spacingY * fontScale) / finalLineHeight) + 0.01f);
		if (maxLineCount == 0)
		{
			finalText = "";
			return false;
		}
		if (text == null) text = "";

		StringBuilder sb = new StringBuilder();
		StringBuilder line = new StringBuilder();
		int lineCount = 1;
		bool fits = true;
		int textLength = text.Length;
		float lineWidth = 0f;       // sum of (advance + spacing) of the line's visible characters
		int lastSpace = -1;         // index in line of the last space
		bool lineHasGlyphs = false;
		int prev = 0;

		for (int offset = 0; offset < textLength && fits; ++offset)
		{
			char ch = text[offset];
			if (ch == '\n')
			{
				if (lineCount == maxLineCount) { fits = false; break; }
				sb.Append(line).Append('\n');
				line.Length = 0; lineWidth = 0f; lastSpace = -1; lineHasGlyphs = false; prev = 0;
				++lineCount;
				continue;
			}
			if (encoding && ch == '[')
			{
				int idx = offset;
				if (ParseSymbol(text, ref idx))
				{
					line.Append(text, offset, idx - offset);
					offset = idx - 1;
					continue;
				}
			}

			BMSymbol symbol = useSymbols ? GetSymbol(text, offset, textLength) : null;
			float w = (symbol != null) ? symbol.advance * fontScale : GetGlyphWidth(ch, prev);
			string piece = (symbol != null) ? symbol.sequence : null;

			if (lineHasGlyphs && lineWidth + w > regionWidth)
			{
				if (lineCount == maxLineCount) { fits = false; break; }
				++lineCount;
				if (ch == ' ')
				{
					// the space itself becomes the line break
					sb.Append(line).Append('\n');
					line.Length = 0; lineWidth = 0f; lastSpace = -1; lineHasGlyphs = false; prev = 0;
					continue;
				}
				if (lastSpace > 0 && ch <= 12287)
				{
					string rest = line.ToString(lastSpace + 1, line.Length - lastSpace - 1);
					line.Length = lastSpace;
					sb.Append(line).Append('\n');
					line.Length = 0;
					line.Append(rest);
					lineWidth = MeasureRun(rest, 0, rest.Length);
					lineHasGlyphs = lineWidth > 0f;
				}
				else
				{
					sb.Append(line).Append('\n');
					line.Length = 0; lineWidth = 0f; lineHasGlyphs = false;
				}
				lastSpace = -1;
				prev = 0;
				if (symbol == null) w = GetGlyphWidth(ch, 0);
			}

			if (symbol != null)
			{
				line.Append(piece);
				offset += symbol.length - 1;
				prev = 0;
			}
			else
			{
				if (ch == ' ') lastSpace = line.Length;
				line.Append(ch);
				prev = ch;
			}
			if (w != 0f)
			{
				lineWidth += w + finalSpacingX;
				lineHasGlyphs = true;
			}
		}
		sb.Append(line);
		finalText = sb.ToString();
		return fits;
	}

}

/// <summary>A text widget. Its printed size comes from NGUIText with its font and settings.</summary>
public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeHeight, ResizeFreely }
	public enum Crispness { Never, OnDesktop, Always }

	// Project extension: the dynamic font labels fall back to.
	public static Font defaultFont;

	[SerializeField] Font mTrueTypeFont;
	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;
	[SerializeField] FontStyle mFontStyle = FontStyle.Normal;
	[SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
	[SerializeField] bool mEncoding = true;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] NGUIText.SymbolStyle mSymbols = NGUIText.SymbolStyle.Normal;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] bool mApplyGradient = false;
	[SerializeField] Color mGradientTop = Color.white;
	[SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] bool mUseFloatSpacing = false;
	[SerializeField] float mFloatSpacingX = 0f;
	[SerializeField] float mFloatSpacingY = 0f;
	[SerializeField] bool mUseShaderBold = false;
	[SerializeField] string mFontName = string.Empty;

	// Project extension: the shadow / outline offset, set directly by the rich label.
	public Vector2 mEffectDistance = Vector2.one;

	[NonSerialized] string mProcessedText;
	[NonSerialized] Vector2 mCalculatedSize = Vector2.zero;
	[NonSerialized] float mScale = 1f;
	[NonSerialized] int mPrintedSize = 0;
	[NonSerialized] bool mShouldBeProcessed = true;
	[NonSerialized] int mLastWidth = 0;
	[NonSerialized] int mLastHeight = 0;

	bool shouldBeProcessed
	{
		get { return mShouldBeProcessed; }
		set
		{
			if (value)
			{
				mChanged = true;
				mShouldBeProcessed = true;
			}
			else mShouldBeProcessed = false;
		}
	}

	public override bool isAnchoredHorizontally { get { return base.isAnchoredHorizontally || mOverflow == Overflow.ResizeFreely; } }
	public override bool isAnchoredVertically { get { return base.isAnchoredVertically || mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight; } }

	public override Material material
	{
		get
		{
			if (mFont != null) return mFont.material;
			if (mTrueTypeFont != null) return mTrueTypeFont.material;
			return null;
		}
		// Assigned materials are dropped here. NGUI's UILabel keeps an assigned material and draws
		// with it ahead of the font's.
		set { }
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set
		{
			if (mFont != value)
			{
				RemoveFromPanel();
				mFont = value;
				mTrueTypeFont = null;
				MarkAsChanged();
			}
		}
	}

	public Font trueTypeFont
	{
		get
		{
			if (mTrueTypeFont != null) return mTrueTypeFont;
			return (mFont != null ? mFont.dynamicFont : null);
		}
		set
		{
			if (mTrueTypeFont != value)
			{
				mTrueTypeFont = value;
				mFont = null;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Project extension: the font by name, a bitmap font found through UILoader, else the dynamic default.</summary>
	public string FontName
	{
		get { return mFontName; }
		set
		{
			if (value == null) value = string.Empty;
			if (mFontName == value && (mFont != null || string.IsNullOrEmpty(value))) return;
			mFontName = value;
			UIFont f = (!string.IsNullOrEmpty(value) && UILoader.instance != null) ? UILoader.instance.GetFont(value) : null;
			if (f != null) bitmapFont = f;
			else if (mFont != null) { mFont = null; MarkAsChanged(); }
		}
	}

	public string text
	{
		get { return mText; }
		set
		{
			if (mText == value) return;
			if (string.IsNullOrEmpty(value))
			{
				if (!string.IsNullOrEmpty(mText))
				{
					mText = "";
					MarkAsChanged();
					ProcessAndRequest();
				}
			}
			else if (mText != value)
			{
				mText = value;
				MarkAsChanged();
				ProcessAndRequest();
			}
			if (autoResizeBoxCollider) ResizeCollider();
		}
	}

	/// <summary>Project extension: set the text without the change notifications (the caller sizes it).</summary>
	public void SilenceSetText(string value)
	{
		mText = value ?? "";
		shouldBeProcessed = true;
	}

	public int defaultFontSize { get { return (mFont != null) ? mFont.defaultSize : mFontSize; } }

	public int fontSize
	{
		get { return mFontSize; }
		set
		{
			value = Mathf.Clamp(value, 0, 256);
			if (mFontSize != value)
			{
				mFontSize = value;
				shouldBeProcessed = true;
				ProcessAndRequest();
			}
		}
	}

	public FontStyle fontStyle
	{
		get { return mFontStyle; }
		set { if (mFontStyle != value) { mFontStyle = value; shouldBeProcessed = true; ProcessAndRequest(); } }
	}

	public NGUIText.Alignment alignment
	{
		get { return mAlignment; }
		set { if (mAlignment != value) { mAlignment = value; shouldBeProcessed = true; ProcessAndRequest(); } }
	}

	public bool applyGradient { get { return mApplyGradient; } set { if (mApplyGradient != value) { mApplyGradient = value; MarkAsChanged(); } } }
	public Color gradientTop { get { return mGradientTop; } set { if (mGradientTop != value) { mGradientTop = value; if (mApplyGradient) MarkAsChanged(); } } }
	public Color gradientBottom { get { return mGradientBottom; } set { if (mGradientBottom != value) { mGradientBottom = value; if (mApplyGradient) MarkAsChanged(); } } }

	public int spacingX { get { return mSpacingX; } set { if (mSpacingX != value) { mSpacingX = value; MarkAsChanged(); } } }
	public int spacingY { get { return mSpacingY; } set { if (mSpacingY != value) { mSpacingY = value; MarkAsChanged(); } } }
	public float effectiveSpacingY { get { return mUseFloatSpacing ? mFloatSpacingY : mSpacingY; } }
	public float effectiveSpacingX { get { return mUseFloatSpacing ? mFloatSpacingX : mSpacingX; } }

	// Project extension: bold drawn by the shader for bitmap fonts.
	public bool useShaderBold { get { return mUseShaderBold; } set { if (mUseShaderBold != value) { mUseShaderBold = value; MarkAsChanged(); } } }

	public NGUIText.SymbolStyle symbolStyle { get { return mSymbols; } set { if (mSymbols != value) { mSymbols = value; shouldBeProcessed = true; } } }

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set { if (mOverflow != value) { mOverflow = value; shouldBeProcessed = true; } }
	}

	public Effect effectStyle { get { return mEffectStyle; } set { if (mEffectStyle != value) { mEffectStyle = value; shouldBeProcessed = true; } } }
	public Color effectColor { get { return mEffectColor; } set { if (mEffectColor != value) { mEffectColor = value; if (mEffectStyle != Effect.None) shouldBeProcessed = true; } } }
	public Vector2 effectDistance { get { return mEffectDistance; } set { if (mEffectDistance != value) { mEffectDistance = value; shouldBeProcessed = true; } } }

	public bool isDynamic { get { return (mTrueTypeFont != null); } }

	public string processedText
	{
		get
		{
			if (mLastWidth != mWidth || mLastHeight != mHeight)
			{
				mLastWidth = mWidth;
				mLastHeight = mHeight;
				mShouldBeProcessed = true;
			}
			if (shouldBeProcessed) ProcessText();
			return mProcessedText;
		}
	}

	public Vector2 printedSize
	{
		get
		{
			if (shouldBeProcessed) ProcessText();
			return mCalculatedSize;
		}
	}

	public override Vector4 drawingDimensions
	{
		get
		{
			if (shouldBeProcessed) ProcessText();
			return base.drawingDimensions;
		}
	}

	public override int minWidth { get { return 1; } }
	public override int minHeight { get { return 1; } }

	/// <summary>Project extension: a label made without running its OnEnable registration (the rich label's pool).</summary>
	public static UILabel CreateSilence(GameObject parent, string text, int fontSize)
	{
		GameObject go = new GameObject("Label");
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		UILabel lbl = go.AddComponent<UILabel>();
		lbl.mFontSize = fontSize;
		lbl.mOverflow = Overflow.ResizeFreely;
		lbl.mText = text ?? "";
		lbl.shouldBeProcessed = true;
		return lbl;
	}

	/// <summary>Project extension: a pooled label under parent.</summary>
	public static UILabel Create(GameObject parent)
	{
		UILabel lbl = CreateSilence(parent, string.Empty, 18);
		lbl.depth = NGUITools.CalculateNextDepth(parent);
		return lbl;
	}

	protected override void OnInit()
	{
		base.OnInit();
		if (mFont == null && mTrueTypeFont == null && !string.IsNullOrEmpty(mFontName))
		{
			string n = mFontName;
			mFontName = string.Empty;
			FontName = n;
		}
	}

	public override void MarkAsChanged()
	{
		shouldBeProcessed = true;
		base.MarkAsChanged();
	}

	public void ProcessText() { ProcessText(false, true); }

	/// <summary>Wraps the text at the label's size and works out the printed size; a ResizeFreely label takes that size.</summary>
	void ProcessText(bool legacyMode, bool full)
	{
		mChanged = true;
		mShouldBeProcessed = false;
		// Both factors stay 1 here, so the text region is the whole widget. NGUI's UILabel takes
		// them from drawRegion.
		float regionX = 1f, regionY = 1f;

		NGUIText.rectWidth = legacyMode ? (mMaxLineWidth != 0 ? mMaxLineWidth : 1000000) : width;
		NGUIText.rectHeight = legacyMode ? (mMaxLineHeight != 0 ? mMaxLineHeight : 1000000) : height;
		NGUIText.regionWidth = (regionX != 1f) ? Mathf.RoundToInt(NGUIText.rectWidth * regionX) : NGUIText.rectWidth;
		NGUIText.regionHeight = (regionY != 1f) ? Mathf.RoundToInt(NGUIText.rectHeight * regionY) : NGUIText.rectHeight;

		mPrintedSize = Mathf.Abs(legacyMode ? Mathf.RoundToInt(transform.localScale.x) : defaultFontSize);
		mScale = 1f;

		if (NGUIText.regionWidth < 1 || NGUIText.regionHeight < 0)
		{
			mProcessedText = "";
			return;
		}

		if (mOverflow == Overflow.ResizeFreely)
		{
			NGUIText.rectWidth = 1000000;
			NGUIText.regionWidth = 1000000;
		}
		if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight)
		{
			NGUIText.rectHeight = 1000000;
			NGUIText.regionHeight = 1000000;
		}

		UpdateNGUIText();
		bool fits = NGUIText.WrapText(mText, out mProcessedText, true);
		mCalculatedSize = !string.IsNullOrEmpty(mProcessedText) ? NGUIText.CalculatePrintedSize(mProcessedText) : Vector2.zero;

		if (mOverflow == Overflow.ResizeFreely)
		{
			mWidth = Mathf.Max(minWidth, Mathf.CeilToInt(mCalculatedSize.x));
			mHeight = Mathf.Max(minHeight, Mathf.CeilToInt(mCalculatedSize.y));
		}
		else if (mOverflow == Overflow.ResizeHeight)
		{
			mHeight = Mathf.Max(minHeight, Mathf.CeilToInt(mCalculatedSize.y));
		}
		else if (mOverflow == Overflow.ShrinkContent && !fits)
		{
			// Shrink the font until it fits.
			int size = mPrintedSize;
			for (int ps = size - 1; ps > 1; --ps)
			{
				mScale = (float)ps / size;
				NGUIText.fontSize = ps;
				NGUIText.Update(false);
				fits = NGUIText.WrapText(mText, out mProcessedText, true);
				mCalculatedSize = !string.IsNullOrEmpty(mProcessedText) ? NGUIText.CalculatePrintedSize(mProcessedText) : Vector2.zero;
				if (fits) break;
			}
		}
		if (legacyMode)
		{
			width = Mathf.RoundToInt(mCalculatedSize.x);
			height = Mathf.RoundToInt(mCalculatedSize.y);
		}
		mLastWidth = mWidth;
		mLastHeight = mHeight;
	}

	[NonSerialized] int mMaxLineWidth = 0;
	[NonSerialized] int mMaxLineHeight = 0;

	/// <summary>Copies this label's settings into NGUIText.</summary>
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.fontStyle = mFontStyle;
		NGUIText.rectWidth = mWidth;
		NGUIText.rectHeight = mHeight;
		NGUIText.regionWidth = (mOverflow == Overflow.ResizeFreely) ? 1000000 : mWidth;
		NGUIText.regionHeight = (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ? 1000000 : mHeight;
		NGUIText.gradient = mApplyGradient && (mFont == null || !mFont.packedFontShader);
		NGUIText.gradientTop = mGradientTop;
		NGUIText.gradientBottom = mGradientBottom;
		NGUIText.encoding = mEncoding;
		// premultiply and fontScale are fixed here. NGUI's UILabel sets premultiply from the
		// material's shader, and sets fontScale from the font-size ratio times the shrink scale.
		NGUIText.premultiply = false;
		NGUIText.symbolStyle = mSymbols;
		NGUIText.maxLines = mMaxLineCount;
		NGUIText.spacingX = effectiveSpacingX;
		NGUIText.spacingY = effectiveSpacingY;
		NGUIText.fontScale = 1f;
		NGUIText.bitmapFont = mFont;
		NGUIText.dynamicFont = mTrueTypeFont;
		NGUIText.pixelDensity = 1f;
		// Automatic always becomes Left here. NGUI's UILabel resolves Automatic from the pivot:
		// left pivots give Left, right pivots give Right, and the rest give Center.
		NGUIText.alignment = mAlignment == NGUIText.Alignment.Automatic ? NGUIText.Alignment.Left : mAlignment;
		NGUIText.Update();
	}

	void ProcessAndRequest()
	{
		if (mFont != null || mTrueTypeFont != null || mFontSize > 0) ProcessText();
	}

	/// <summary>A ResizeFreely label takes its printed size; others get at least the size of one line.</summary>
	public override void MakePixelPerfect()
	{
		if (mOverflow == Overflow.ResizeFreely)
		{
			ProcessText();
			base.MakePixelPerfect();
			return;
		}
		int w = width, h = height;
		Overflow over = mOverflow;
		if (over != Overflow.ResizeHeight) mWidth = 100000;
		mHeight = 100000;
		mOverflow = Overflow.ShrinkContent;
		ProcessText();
		mOverflow = over;
		int minX = Mathf.RoundToInt(mCalculatedSize.x);
		int minY = Mathf.RoundToInt(mCalculatedSize.y);
		minX = Mathf.Max(minX, minWidth);
		minY = Mathf.Max(minY, minHeight);
		mWidth = Mathf.Max(w, minX);
		mHeight = Mathf.Max(h, minY);
		MarkAsChanged();
		base.MakePixelPerfect();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		if (mShouldBeProcessed) ProcessText();
	}
}
