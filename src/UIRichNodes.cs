/*
 * Turns parsed tag attributes, given as string-to-string dictionaries, into the settings of a rich
 * label's text, image and line-break nodes. UIRichAttr holds the lenient readers that every node
 * uses. A missing attribute yields the caller's default, and so do unparsable numbers, colours and
 * alignments, which is why many calls pass the field's current value as the default to leave it
 * unchanged. Text and image nodes apply the shared attributes through ReadCommon before their own.
 * A text node then measures its characters through NGUIText's static state and passes itself to
 * its rich label when one is set; image and line-break nodes only store their settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Horizontal alignment of a rich label's lines.</summary>
public enum UIHAlign
{
    UIAlign_AtLeft,
    UIAlign_AtCenter,
    UIAlign_AtRight,
}

/// <summary>Vertical alignment of a node inside its rich label line.</summary>
public enum UIVAlign
{
    UIAlign_AtTop,
    UIAlign_AtCenter,
    UIAlign_AtBottom,
}

/// <summary>Layout data a rich line keeps for each placed widget.</summary>
public struct UIRichNodeInfo
{
    public UIVAlign align;
    public int eventId;
    public string param;
    public bool scroll;
    public bool canScale;
    public Vector3 position;
    public bool layoutByUser;
    public int depth;
    public string bgAtlas;
    public string bgSprite;
    public int bgWidth;
    public int bgHeight;
}

/// <summary>
/// Attribute reading shared by the rich label's nodes. Attribute names (case-insensitive):
/// event/id, param, align (top|center|bottom), scroll, scale, x, y (a user position), depth.
/// </summary>
public static class UIRichAttr
{
    /// <summary>
    /// Treats a null dictionary the same as a missing key, so every reader below can be called with
    /// null attrs.
    /// </summary>
    public static string Get(Dictionary<string, string> attrs, string key)
    {
        string v;
        if (attrs != null && attrs.TryGetValue(key, out v)) return v;
        return null;
    }

    public static bool Has(Dictionary<string, string> attrs, string key)
    {
        return attrs != null && attrs.ContainsKey(key);
    }

    /// <summary>
    /// Integer text is tried first. A decimal string then falls back to a float parse that
    /// truncates: "12.7" gives 12 and "-3.9" gives -3. Invariant culture fixes '.' as the decimal
    /// separator.
    /// </summary>
    public static int GetInt(Dictionary<string, string> attrs, string key, int def)
    {
        string v = Get(attrs, key);
        int r;
        if (v != null && int.TryParse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out r)) return r;
        float f;
        if (v != null && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f)) return (int)f;
        return def;
    }

    public static float GetFloat(Dictionary<string, string> attrs, string key, float def)
    {
        string v = Get(attrs, key);
        float r;
        if (v != null && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out r)) return r;
        return def;
    }

    /// <summary>A flag: present without value, or 1/true/yes.</summary>
    public static bool GetBool(Dictionary<string, string> attrs, string key, bool def)
    {
        string v = Get(attrs, key);
        if (v == null) return def;
        v = v.Trim().ToLowerInvariant();
        // Unlike the numeric readers, a present but unrecognised value returns false, not the
        // default: "no", "0" and "maybe" all give false. An empty value counts as true.
        return v.Length == 0 || v == "1" || v == "true" || v == "yes";
    }

    /// <summary>#RRGGBB or #RRGGBBAA (the # may be left out).</summary>
    public static Color GetColor(Dictionary<string, string> attrs, string key, Color def)
    {
        string v = Get(attrs, key);
        if (string.IsNullOrEmpty(v)) return def;
        v = v.Trim();
        if (v.StartsWith("#")) v = v.Substring(1);
        // Only exact lengths pass, so "#FFF" and "FF00AA1" fall back to the default.
        if (v.Length != 6 && v.Length != 8) return def;
        for (int i = 0; i < v.Length; ++i)
        {
            char c = v[i];
            bool hex = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            if (!hex) return def;
        }
        // Six digits give an opaque colour. Eight digits include alpha; for example "FF000080" is
        // red with about half alpha.
        return v.Length == 6 ? NGUIText.ParseColor24(v, 0) : NGUIText.ParseColor32(v, 0);
    }

    public static UIVAlign GetVAlign(Dictionary<string, string> attrs, UIVAlign def)
    {
        // "align" wins over "valign" when both are present. An unknown word such as "left" returns
        // the default rather than being ignored.
        string v = Get(attrs, "align");
        if (v == null) v = Get(attrs, "valign");
        if (v == null) return def;
        switch (v.Trim().ToLowerInvariant())
        {
            case "center":
            case "middle": return UIVAlign.UIAlign_AtCenter;
            case "bottom": return UIVAlign.UIAlign_AtBottom;
            case "top": return UIVAlign.UIAlign_AtTop;
        }
        return def;
    }

    /// <summary>Reads the attributes every node has.</summary>
    public static void ReadCommon(UIRichNode node, Dictionary<string, string> attrs)
    {
        // "event" takes priority, but an unparsable event value falls back to the id result:
        // event="abc" with id="5" gives 5.
        node.eventID = GetInt(attrs, "event", GetInt(attrs, "id", node.eventID));
        string p = Get(attrs, "param");
        if (p != null) node.param = p;
        node.align = GetVAlign(attrs, node.align);
        node.canScroll = GetBool(attrs, "scroll", node.canScroll);
        node.scale = GetBool(attrs, "scale", node.scale);
        // Either coordinate alone is enough to set a user position, and the missing axis becomes
        // 0. hasPosition is never cleared here, so a later call without x or y keeps the earlier
        // position.
        if (Has(attrs, "x") || Has(attrs, "y"))
        {
            node.hasPosition = true;
            node.position = new Vector3(GetFloat(attrs, "x", 0f), GetFloat(attrs, "y", 0f), 0f);
        }
        node.depth = GetInt(attrs, "depth", node.depth);
    }
}

/// <summary>
/// A text node of the rich label. Attributes: color, size, font (dynamic font name), bmfont
/// (bitmap font name), b, i, u/underline, s/stroke, effect (shadow|outline|outline8), effectcolor,
/// shadowx, shadowy, gradient (with gradienttop / gradientbottom), shaderbold, bgatlas, bgsprite,
/// bgwidth, bgheight, and the common ones. InitAttr measures every character (textSizeList) with
/// the label's text metrics and adds the node to its rich label.
/// </summary>
public class UIRichText : UIRichNode
{
    /// <summary>
    /// These statics are read by the field initialisers below, so changing them affects only nodes
    /// created afterwards.
    /// </summary>
    public static int defaultFontSize = 18;
    public static string defaultDynamicFontName = string.Empty;

    public string text = string.Empty;
    public List<float> textSizeList = new List<float>();
    public int fontSize = defaultFontSize;
    public Color color = Color.white;
    public FontStyle fontStyle = FontStyle.Normal;
    public bool underLine;
    public bool stroke;
    public bool useBitmap;
    public string bitmapFontName = string.Empty;
    public string dynamicFontName = defaultDynamicFontName;
    public UILabel.Effect effectStyle = UILabel.Effect.None;
    public Color effectColor = Color.black;
    public float shadowDistanceX = 1f;
    public float shadowDistanceY = 1f;
    public bool gradient;
    public Color gradientTopColor = Color.white;
    public Color gradientBottomColor = new Color(0.7f, 0.7f, 0.7f);
    public bool useShaderBold;
    public string bgAtlas = string.Empty;
    public string bgSprite = string.Empty;
    public int bgWidth = -1;
    public int bgHeight = -1;

    public UIRichText()
    {
        richType = UIRichType.RichTypeText;
    }

    /// <summary>
    /// text is not read from attrs, so it must be assigned before this call; otherwise Measure
    /// sizes an empty string and sets width 0.
    /// </summary>
    public void InitAttr(Dictionary<string, string> attrs)
    {
        richType = UIRichType.RichTypeText;
        UIRichAttr.ReadCommon(this, attrs);

        fontSize = UIRichAttr.GetInt(attrs, "size", fontSize);
        color = UIRichAttr.GetColor(attrs, "color", color);
        string f = UIRichAttr.Get(attrs, "font");
        if (f != null) dynamicFontName = f;
        string bf = UIRichAttr.Get(attrs, "bmfont");
        if (!string.IsNullOrEmpty(bf))
        {
            bitmapFontName = bf;
            useBitmap = true;
        }
        bool bold = UIRichAttr.GetBool(attrs, "b", false);
        bool italic = UIRichAttr.GetBool(attrs, "i", false);
        // Both flags together give BoldAndItalic, and neither gives Normal.
        fontStyle = bold && italic ? FontStyle.BoldAndItalic : bold ? FontStyle.Bold : italic ? FontStyle.Italic : FontStyle.Normal;
        // "u" wins when present, even with a false value. "underline" is consulted only when "u"
        // is absent. The same holds for "s" over "stroke".
        underLine = UIRichAttr.GetBool(attrs, "u", UIRichAttr.GetBool(attrs, "underline", false));
        stroke = UIRichAttr.GetBool(attrs, "s", UIRichAttr.GetBool(attrs, "stroke", false));

        // An absent effect keeps the current style, while an unrecognised name resets it to None.
        string effect = UIRichAttr.Get(attrs, "effect");
        if (effect != null)
        {
            switch (effect.Trim().ToLowerInvariant())
            {
                case "shadow": effectStyle = UILabel.Effect.Shadow; break;
                case "outline": effectStyle = UILabel.Effect.Outline; break;
                case "outline8": effectStyle = UILabel.Effect.Outline8; break;
                default: effectStyle = UILabel.Effect.None; break;
            }
        }
        effectColor = UIRichAttr.GetColor(attrs, "effectcolor", effectColor);
        shadowDistanceX = UIRichAttr.GetFloat(attrs, "shadowx", shadowDistanceX);
        shadowDistanceY = UIRichAttr.GetFloat(attrs, "shadowy", shadowDistanceY);
        // Unlike colour and size, these flags default to false, so a repeated InitAttr without
        // them clears earlier settings.
        gradient = UIRichAttr.GetBool(attrs, "gradient", false);
        gradientTopColor = UIRichAttr.GetColor(attrs, "gradienttop", gradientTopColor);
        gradientBottomColor = UIRichAttr.GetColor(attrs, "gradientbottom", gradientBottomColor);
        useShaderBold = UIRichAttr.GetBool(attrs, "shaderbold", false);
        bgAtlas = UIRichAttr.Get(attrs, "bgatlas") ?? string.Empty;
        bgSprite = UIRichAttr.Get(attrs, "bgsprite") ?? string.Empty;
        // -1 marks a background size that was not given, which is also the field's initial value.
        bgWidth = UIRichAttr.GetInt(attrs, "bgwidth", -1);
        bgHeight = UIRichAttr.GetInt(attrs, "bgheight", -1);

        // Measuring comes first so that the rich label receives a filled textSizeList, width and
        // height when the node is added.
        Measure();
        if (richLabel != null) richLabel.AddNewTextNode(this);
    }

    /// <summary>Per-character widths as the label will print them; width is their sum, height the font size.</summary>
    public void Measure()
    {
        textSizeList.Clear();
        // A bitmap font is looked up only when bmfont set useBitmap, the name is non-empty and
        // UILoader.instance exists; otherwise the font is null.
        UIFont font = (useBitmap && !string.IsNullOrEmpty(bitmapFontName) && UILoader.instance != null) ? UILoader.instance.GetFont(bitmapFontName) : null;
        // NGUIText keeps its settings in static fields, so these assignments replace whatever an
        // earlier print or measure left there. Update recomputes its derived values before any
        // glyph is read.
        NGUIText.bitmapFont = font;
        NGUIText.dynamicFont = null;
        NGUIText.fontSize = fontSize;
        NGUIText.fontScale = 1f;
        NGUIText.fontStyle = fontStyle;
        NGUIText.spacingX = 0f;
        NGUIText.spacingY = 0f;
        NGUIText.encoding = false;
        NGUIText.Update(false);

        float total = 0f;
        // prev starts at 0 for the first character and then carries the preceding character, so
        // each width can depend on the pair.
        int prev = 0;
        string s = text ?? string.Empty;
        for (int i = 0; i < s.Length; ++i)
        {
            float w = NGUIText.GetGlyphWidth(s[i], prev);
            textSizeList.Add(w);
            total += w;
            prev = s[i];
        }
        // Widths are summed as floats and rounded up once: 9.5 + 10.2 + 8.1 = 27.8 gives width 28.
        // Height is the font size even for empty text.
        width = Mathf.CeilToInt(total);
        height = fontSize;
    }
}

/// <summary>
/// An image node of the rich label. Attributes: atlas, sprite (several names separated by ','
/// or '|' make a frame animation), interval, width/w, height/h (0 = sprite size), fill
/// (simple|sliced|tiled|filled), ignorebatch, and the common ones.
/// </summary>
public class UIRichImage : UIRichNode
{
    public string atlasName = string.Empty;
    public List<string> spriteList = new List<string>();
    public float interval = 0.3333f;
    public UIBasicSprite.Type fillType = UIBasicSprite.Type.Simple;
    public bool ignoreBatch;

    public UIRichImage()
    {
        richType = UIRichType.RichTypeImage;
    }

    /// <summary>
    /// Unlike a text node, an image node is not measured and not passed to a rich label here.
    /// </summary>
    public void InitAttr(Dictionary<string, string> attrs)
    {
        richType = UIRichType.RichTypeImage;
        UIRichAttr.ReadCommon(this, attrs);
        atlasName = UIRichAttr.Get(attrs, "atlas") ?? string.Empty;
        spriteList.Clear();
        string sprites = UIRichAttr.Get(attrs, "sprite");
        if (!string.IsNullOrEmpty(sprites))
        {
            // Both separators are accepted and blank names are dropped: "a, ,b|c" gives a, b, c.
            string[] names = sprites.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < names.Length; ++i)
            {
                string n = names[i].Trim();
                if (n.Length > 0) spriteList.Add(n);
            }
        }
        interval = UIRichAttr.GetFloat(attrs, "interval", interval);
        // "width" wins over "w". When neither parses, the value becomes 0 rather than keeping a
        // previous size.
        width = UIRichAttr.GetInt(attrs, "width", UIRichAttr.GetInt(attrs, "w", 0));
        height = UIRichAttr.GetInt(attrs, "height", UIRichAttr.GetInt(attrs, "h", 0));
        // An absent fill keeps the current type; an unknown name resets it to Simple.
        string fill = UIRichAttr.Get(attrs, "fill");
        if (fill != null)
        {
            switch (fill.Trim().ToLowerInvariant())
            {
                case "sliced": fillType = UIBasicSprite.Type.Sliced; break;
                case "tiled": fillType = UIBasicSprite.Type.Tiled; break;
                case "filled": fillType = UIBasicSprite.Type.Filled; break;
                default: fillType = UIBasicSprite.Type.Simple; break;
            }
        }
        ignoreBatch = UIRichAttr.GetBool(attrs, "ignorebatch", false);
    }
}

/// <summary>A line break node of the rich label.</summary>
public class UIRichNewLine : UIRichNode
{
    public UIRichNewLine()
    {
        richType = UIRichType.RichTypeNewLine;
    }

    /// <summary>
    /// The attributes are ignored, so a line break takes no common settings such as event or align.
    /// </summary>
    public void InitAttr(Dictionary<string, string> attrs)
    {
        richType = UIRichType.RichTypeNewLine;
    }
}
