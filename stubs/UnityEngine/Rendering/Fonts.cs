// Stand-in for the Unity engine: Font, CharacterInfo, TextGenerator with fixed, deterministic glyph metrics (no font rasteriser).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Glyph metrics the stand-in gives every font: narrow characters are half the size wide, wide (CJK) ones the full size.</summary>
    internal static class GlyphMetrics
    {
        public static bool IsWide(char c)
        {
            return c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3) || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6));
        }

        public static int Advance(char c, int size, FontStyle style)
        {
            if (c == '\n' || c == '\r') return 0;
            int a = IsWide(c) ? size : (size + 1) / 2;
            if (style == FontStyle.Bold || style == FontStyle.BoldAndItalic) a += Math.Max(1, size / 16);
            return a;
        }
    }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public bool flipped;
        public Rect uv;
        public Rect vert;
        public float width;
        public int advance { get { return (int)width; } set { width = value; } }
        public int glyphWidth { get { return (int)vert.width; } set { vert = new Rect(vert.x, vert.y, value, vert.height); } }
        public int glyphHeight { get { return (int)Math.Abs(vert.height); } set { vert = new Rect(vert.x, vert.y, vert.width, value); } }
        public int bearing { get { return (int)vert.x; } set { vert = new Rect(value, vert.y, vert.width, vert.height); } }
        public int minX { get { return (int)vert.x; } }
        public int maxX { get { return (int)(vert.x + vert.width); } }
        public int minY { get { return (int)(vert.y - Math.Abs(vert.height)); } }
        public int maxY { get { return (int)vert.y; } }
        public Vector2 uvBottomLeft { get { return new Vector2(uv.x, uv.y); } }
        public Vector2 uvBottomRight { get { return new Vector2(uv.x + uv.width, uv.y); } }
        public Vector2 uvTopLeft { get { return new Vector2(uv.x, uv.y + uv.height); } }
        public Vector2 uvTopRight { get { return new Vector2(uv.x + uv.width, uv.y + uv.height); } }
    }

    public sealed class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
        public static event Action<Font> textureRebuilt;

        public Font() { }
        public Font(string name) { this.name = name; }

        public Material material { get; set; }
        public string[] fontNames { get; set; } = new string[0];
        /// <summary>
        /// Always true in this stub, whereas Unity gives false for a font that was not imported as
        /// dynamic.
        /// </summary>
        public bool dynamic { get { return true; } }
        public int fontSize { get; set; } = 16;
        public int ascent { get { return (int)(fontSize * 0.8f); } }
        public int lineHeight { get { return (int)Math.Ceiling(fontSize * 1.15f); } }
        public CharacterInfo[] characterInfo { get; set; } = new CharacterInfo[0];
        public event FontTextureRebuildCallback textureRebuildCallback;

        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname) { fontSize = size }; }
        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size) { return new Font(fontnames != null && fontnames.Length > 0 ? fontnames[0] : "Arial") { fontNames = fontnames, fontSize = size }; }
        /// <summary>
        /// Gives a fixed one-name list here, whereas Unity lists the fonts installed on the
        /// machine.
        /// </summary>
        public static string[] GetOSInstalledFontNames() { return new[] { "Arial" }; }

        /// <summary>
        /// True for every character here, whereas Unity gives false for characters the font lacks.
        /// </summary>
        public bool HasCharacter(char c) { return true; }
        /// <summary>
        /// These do nothing in this stub, whereas Unity adds the characters to the font texture.
        /// </summary>
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        /// <summary>
        /// Always succeeds here with the stub's computed metrics and empty UVs, whereas Unity gives
        /// false for a character not yet requested into the font texture.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            if (size <= 0) size = fontSize;
            int adv = GlyphMetrics.Advance(ch, size, style);
            info = new CharacterInfo
            {
                index = ch, size = size, style = style, width = adv,
                vert = new Rect(0, (int)(size * 0.8f), adv, -size),
                uv = new Rect(0, 0, 0, 0)
            };
            return true;
        }

        internal static void RaiseRebuilt(Font f) { textureRebuilt?.Invoke(f); f.textureRebuildCallback?.Invoke(); }
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    public struct UICharInfo { public Vector2 cursorPos; public float charWidth; }
    public struct UILineInfo { public int startCharIdx; public int height; public float topY; public float leading; }

    /// <summary>Measures text with the stand-in's glyph metrics (line breaks at '\n', wrapping when the settings ask for it).</summary>
    public sealed class TextGenerator
    {
        public TextGenerator() { }
        public TextGenerator(int initialCapacity) { }

        public int characterCount { get; private set; }
        public int lineCount { get; private set; }
        public int vertexCount { get { return characterCount * 4; } }
        public Rect rectExtents { get; private set; }
        public int fontSizeUsedForBestFit { get; private set; }

        static float Scale(TextGenerationSettings s) { return s.scaleFactor > 0 ? s.scaleFactor : 1f; }

        List<float> Lines(string str, TextGenerationSettings s)
        {
            var lines = new List<float>();
            float scale = Scale(s);
            int size = s.fontSize > 0 ? s.fontSize : (s.font != null ? s.font.fontSize : 14);
            float max = s.horizontalOverflow == HorizontalWrapMode.Wrap && s.generationExtents.x > 0 ? s.generationExtents.x * scale : float.MaxValue;
            float w = 0;
            str = str ?? "";
            foreach (char c in str)
            {
                if (c == '\n') { lines.Add(w); w = 0; continue; }
                float a = GlyphMetrics.Advance(c, (int)(size * scale), s.fontStyle);
                if (w > 0 && w + a > max) { lines.Add(w); w = 0; }
                w += a;
            }
            lines.Add(w);
            characterCount = str.Length;
            lineCount = lines.Count;
            return lines;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            float m = 0;
            foreach (var l in Lines(str, settings)) m = Math.Max(m, l);
            return m / Scale(settings);
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            int n = Lines(str, settings).Count;
            int size = settings.fontSize > 0 ? settings.fontSize : (settings.font != null ? settings.font.fontSize : 14);
            float lineH = (float)Math.Ceiling(size * 1.15f);
            float spacing = settings.lineSpacing > 0 ? settings.lineSpacing : 1f;
            return lineH + (n - 1) * lineH * spacing;
        }

        /// <summary>
        /// Builds no glyph vertices and reports the requested size as the best-fit size, whereas
        /// Unity generates the mesh and, with best fit on, reports the size it settled on.
        /// </summary>
        public bool Populate(string str, TextGenerationSettings settings)
        {
            rectExtents = new Rect(0, 0, GetPreferredWidth(str, settings), GetPreferredHeight(str, settings));
            fontSizeUsedForBestFit = settings.fontSize;
            return true;
        }

        public void Invalidate() { }
    }
}
