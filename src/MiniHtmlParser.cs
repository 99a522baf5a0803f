/*
 * Turns a markup string into an ordered list of Data pieces in a single left-to-right pass. Parse
 * copies ordinary characters into a buffer, and at each '<' it asks ParseTag whether a well-formed
 * tag starts there; if not, the '<' is kept as text. Buffered text is flushed as its own piece
 * before any recognised opening tag, so pieces keep their source order. Paired tags take
 * everything up to their closing tag as raw content, so tags nested inside them are not parsed
 * separately. Decode is applied to plain text, tag content and attribute values.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Splits rich label markup into pieces. Forms:
///   plain text                          -> a text piece with no attributes
///   &lt;text a=v ...&gt;content&lt;/text&gt;       -> a text piece (any tag name: text, font, color, ...)
///   &lt;text txt="content" a=v .../&gt;          -> a text piece
///   &lt;image atlas=A sprite=S .../&gt; or &lt;img&gt; -> an image piece (data is empty)
///   &lt;newline/&gt; or &lt;br/&gt;                   -> a line break (data "\n")
/// Attribute names are lower-cased; values may be quoted with ' or " or bare. &amp;lt; &amp;gt;
/// &amp;quot; &amp;amp; are decoded in text.
/// </summary>
public class MiniHtmlParser
{
    /// <summary>
    /// For tagged pieces, atom_list is the dictionary ParseTag built for that tag, handed over as
    /// is.
    /// </summary>
    public class Data
    {
        public string data = string.Empty;
        public Dictionary<string, string> atom_list = new Dictionary<string, string>();
    }

    public BetterList<Data> Parse(string text)
    {
        BetterList<Data> result = new BetterList<Data>();
        if (string.IsNullOrEmpty(text)) return result;

        StringBuilder plain = new StringBuilder();
        int i = 0;
        int n = text.Length;
        while (i < n)
        {
            char c = text[i];
            if (c == '<')
            {
                string name;
                Dictionary<string, string> attrs;
                bool selfClosing;
                int end = ParseTag(text, i, out name, out attrs, out selfClosing);
                // A usable opening tag needs ParseTag to have advanced past i and a name not
                // starting with '/'. Names such as "/b" come from closing tags.
                if (end > i && name.Length > 0 && name[0] != '/')
                {
                    // Flushing here keeps earlier text ahead of the tag's own piece. For example,
                    // "Hi <br/>you" gives "Hi ", "\n", "you".
                    FlushPlain(plain, result);
                    i = end;
                    string lname = name.ToLowerInvariant();
                    if (lname == "image" || lname == "img" || lname == "sprite")
                    {
                        Data d = new Data();
                        d.atom_list = attrs;
                        result.Add(d);
                        // A non-self-closing image consumes a closing tag only when one follows
                        // directly, with whitespace allowed. Any text in between stays plain text.
                        if (!selfClosing) i = SkipClosing(text, i, name);
                    }
                    else if (lname == "newline" || lname == "br")
                    {
                        Data d = new Data();
                        d.data = "\n";
                        d.atom_list = attrs;
                        result.Add(d);
                        if (!selfClosing) i = SkipClosing(text, i, name);
                    }
                    else if (selfClosing)
                    {
                        string t;
                        // A self-closing tag without a non-empty txt attribute produces no piece
                        // at all.
                        if (attrs.TryGetValue("txt", out t) && !string.IsNullOrEmpty(t))
                        {
                            Data d = new Data();
                            d.data = t;
                            d.atom_list = attrs;
                            result.Add(d);
                        }
                    }
                    else
                    {
                        string closing = "</" + name;
                        // The search is case-insensitive and starts after the opening tag. So
                        // "<color c=red>a<b>x</b></color>" yields the piece "a<b>x</b>", with the
                        // inner tags left raw.
                        int close = text.IndexOf(closing, i, System.StringComparison.OrdinalIgnoreCase);
                        string content;
                        if (close < 0)
                        {
                            content = text.Substring(i);
                            i = n;
                        }
                        else
                        {
                            content = text.Substring(i, close - i);
                            int gt = text.IndexOf('>', close);
                            // Skips past the closing tag's '>'. If there is none, parsing stops at
                            // the end of the input.
                            i = gt < 0 ? n : gt + 1;
                        }
                        content = Decode(content);
                        if (content.Length > 0)
                        {
                            Data d = new Data();
                            d.data = content;
                            d.atom_list = attrs;
                            result.Add(d);
                        }
                    }
                    continue;
                }
                // Reached only for a name starting with '/'; such a tag is dropped without
                // producing a piece.
                if (end > i)
                {
                    // a stray closing tag
                    i = end;
                    continue;
                }
            }
            // Reached when '<' did not begin a tag, e.g. "a <= b" or an unterminated "<b x=1". The
            // '<' is then kept as literal text.
            plain.Append(c);
            ++i;
        }
        FlushPlain(plain, result);
        return result;
    }

    static void FlushPlain(StringBuilder plain, BetterList<Data> result)
    {
        if (plain.Length == 0) return;
        Data d = new Data();
        d.data = Decode(plain.ToString());
        plain.Length = 0;
        if (d.data.Length > 0) result.Add(d);
    }

    /// <summary>
    /// Returns the index after '&gt;' when "&lt;/name" follows i after optional whitespace, or the
    /// input length if that '&gt;' is missing. Otherwise it returns i itself, so the skipped
    /// whitespace stays as text.
    /// </summary>
    static int SkipClosing(string text, int i, string name)
    {
        string closing = "</" + name;
        int j = i;
        while (j < text.Length && char.IsWhiteSpace(text[j])) ++j;
        if (string.Compare(text, j, closing, 0, closing.Length, System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            int gt = text.IndexOf('>', j);
            return gt < 0 ? text.Length : gt + 1;
        }
        return i;
    }

    /// <summary>Reads a tag starting at '&lt;'; returns the index after '&gt;' or start if it is not a tag.</summary>
    static int ParseTag(string text, int start, out string name, out Dictionary<string, string> attrs, out bool selfClosing)
    {
        name = string.Empty;
        attrs = new Dictionary<string, string>();
        selfClosing = false;
        int n = text.Length;
        int i = start + 1;
        int ns = i;
        while (i < n && !char.IsWhiteSpace(text[i]) && text[i] != '>' && !(text[i] == '/' && i > ns)) ++i;
        if (i >= n) return start;
        name = text.Substring(ns, i - ns);
        if (name.Length == 0) return start;
        for (int k = 0; k < name.Length; ++k)
        {
            char ch = name[k];
            // Only letters, digits, '_', '-' and a leading '/' are allowed; otherwise the '<' is
            // reported as not a tag.
            if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == '-' || (k == 0 && ch == '/'))) { name = string.Empty; return start; }
        }

        while (i < n)
        {
            while (i < n && char.IsWhiteSpace(text[i])) ++i;
            // Input that ends before '>' rejects the whole tag, even after attributes were read.
            if (i >= n) return start;
            char c = text[i];
            if (c == '>') return i + 1;
            if (c == '/')
            {
                if (i + 1 < n && text[i + 1] == '>')
                {
                    selfClosing = true;
                    return i + 2;
                }
                ++i;
                continue;
            }
            int ks = i;
            while (i < n && !char.IsWhiteSpace(text[i]) && text[i] != '=' && text[i] != '>' && text[i] != '/') ++i;
            // Keys end at whitespace, '=', '>' or '/' and are lower-cased. So "SRC" and "src"
            // collide, and the later one wins at the assignment below.
            string key = text.Substring(ks, i - ks).ToLowerInvariant();
            while (i < n && char.IsWhiteSpace(text[i])) ++i;
            string value = string.Empty;
            if (i < n && text[i] == '=')
            {
                ++i;
                while (i < n && char.IsWhiteSpace(text[i])) ++i;
                // Quoted values run to the matching quote and may contain spaces, '>' and '/'. An
                // unclosed quote consumes the rest of the input, and the tag is then rejected.
                if (i < n && (text[i] == '"' || text[i] == '\''))
                {
                    char q = text[i];
                    int vs = ++i;
                    while (i < n && text[i] != q) ++i;
                    value = text.Substring(vs, i - vs);
                    if (i < n) ++i;
                }
                else
                {
                    // Unquoted values stop at whitespace, '>' or "/>", so "path=a/b" keeps its
                    // slash.
                    int vs = i;
                    while (i < n && !char.IsWhiteSpace(text[i]) && text[i] != '>' && !(text[i] == '/' && i + 1 < n && text[i + 1] == '>')) ++i;
                    value = text.Substring(vs, i - vs);
                }
            }
            // A key with no '=' gets an empty value. An empty key, as in "<b =x>", is skipped.
            if (key.Length > 0) attrs[key] = Decode(value);
        }
        return start;
    }

    static string Decode(string s)
    {
        if (s.IndexOf('&') < 0) return s;
        // "&amp;" is replaced last so each entity decodes only once: "&amp;lt;" becomes "&lt;",
        // not "<". "&apos;" is decoded as well.
        return s.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
    }
}
