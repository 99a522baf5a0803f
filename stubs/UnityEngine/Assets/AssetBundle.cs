// Stand-in for the Unity engine: AssetBundle, TextAsset and the JSON asset reader shared with Resources.
//
// Bundle file format (the stand-in's plainest form; the same for Resources/<path>.json):
//   { "main": "name of the main asset (optional, else the first)",
//     "assets": [
//       { "name": "x", "type": "GameObject", "tree": NODE },
//       { "name": "t", "type": "TextAsset", "text": "..." }            // or "base64": "...", or "file": "path beside the bundle"
//       { "name": "tex", "type": "Texture2D", "width": 4, "height": 4, "format": "RGBA32" },   // or "file": a PNG/JPG beside it
//       { "name": "m", "type": "Material", "shader": "T1/Diffuse", "renderQueue": 3000, "keywords": ["A"],
//         "floats": {"_Cutoff": 0.5}, "colors": {"_Color": [1,1,1,1]}, "vectors": {...}, "textures": {"_MainTex": "tex"} },
//       { "name": "s", "type": "Shader", "shader": "T1/Diffuse" },
//       { "name": "c", "type": "AudioClip", "length": 1.5 },
//       { "name": "a", "type": "AnimationClip", "length": 1.0, "wrapMode": "Loop" },
//       { "name": "ac", "type": "RuntimeAnimatorController", "clips": ["a"] },
//       { "name": "sp", "type": "Sprite", "texture": "tex", "rect": [0,0,4,4], "pivot": [0.5,0.5] },
//       { "name": "mesh", "type": "Mesh", "vertices": [[0,0,0],...], "triangles": [0,1,2], "uv": [[0,0],...] },
//       { "name": "f", "type": "Font", "fontSize": 20 },
//       { "name": "o", "type": "<any other Object type by name>", "fields": { ... } } ] }
//   NODE = { "name": "..", "active": true, "layer": 0, "tag": "Untagged",
//            "position": [x,y,z], "rotation": [euler x,y,z], "scale": [x,y,z],          // local values
//            "components": [ { "type": "UILabel", "enabled": true, "fields": { "text": "..." } } ],
//            "children": [ NODE, ... ] }
// Component types are found by name in the loaded assemblies (the full name, e.g. "UILib.Text", where a
// short name is ambiguous; else the first type of that short name); "fields" set fields or
// properties by reflection: strings, numbers, bools, enums (name or number), Vector2/3/4, Quaternion
// (euler [x,y,z] or [x,y,z,w]), Color ([r,g,b,a] or "#RRGGBBAA"), Color32, Rect, arrays/lists, nested
// objects. A string given for an Object-typed member names another asset of the bundle (or of a bundle
// loaded when the asset is loaded), or, for GameObject/Component members, a path in the same tree
// ("." = the root). A component entry of type "Transform"/"RectTransform" sets the node's own
// transform (RectTransform replaces it).
// GameObject assets are templates outside the running scene (no Awake) that Object.Instantiate clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes;
        string m_Text;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Text = text ?? ""; }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes ?? new byte[0]; }

        public string text { get { return m_Text ?? (m_Text = WWW.Decode(m_Bytes)); } }
        public byte[] bytes { get { return m_Bytes ?? (m_Bytes = Encoding.UTF8.GetBytes(m_Text)); } }
        public long dataSize { get { return bytes.Length; } }
        public override string ToString() { return text; }
    }

    /// <summary>Assets read from a bundle-format JSON document.</summary>
    internal sealed class AssetDocument
    {
        public readonly List<Object> assets = new List<Object>();
        public Object main;
        readonly string m_Dir;
        readonly Dictionary<Object, GameObject> m_TreeOf = new Dictionary<Object, GameObject>();

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        AssetDocument(string dir) { m_Dir = dir; }

        /// <summary>Reads the document; null (with an error logged) when it is not one.</summary>
        public static AssetDocument Read(byte[] data, string dir, string what)
        {
            if (data == null) return null;
            try
            {
                int start = 0;
                if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) start = 3;
                using (var doc = JsonDocument.Parse(new ReadOnlyMemory<byte>(data, start, data.Length - start), new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                {
                    var d = new AssetDocument(dir);
                    d.Build(doc.RootElement.Clone());
                    return d;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to read asset file " + what + ": " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// All objects are made before any value is set, so an asset can name another that appears
        /// later in the list. Each queued fill runs only in the second pass.
        /// </summary>
        void Build(JsonElement root)
        {
            var fills = new List<Action>();
            JsonElement list;
            if (root.ValueKind == JsonValueKind.Object && root.TryGetProperty("assets", out list) && list.ValueKind == JsonValueKind.Array)
            {
                foreach (var a in list.EnumerateArray())
                {
                    var o = Create(a, fills);
                    if (o != null) assets.Add(o);
                }
            }
            // Second pass: values and references.
            RunFills(fills);
            foreach (var t in m_Templates) MarkTemplate(t);
            string mainName = Str(root, "main");
            main = mainName != null ? Find(mainName, typeof(Object)) : (assets.Count > 0 ? assets[0] : null);
        }

        // Fills whose references name assets of bundles not loaded when the file was read.
        readonly List<Action> m_Unresolved = new List<Action>();
        int m_Missing;
        bool m_Loading;

        // The template roots are held inactive meanwhile, so no property setter (enabled,
        // SetActive...) wakes a template component.
        void RunFills(IEnumerable<Action> fills)
        {
            var wasActive = new List<bool>();
            foreach (var t in m_Templates) { wasActive.Add(t.m_ActiveSelf); t.m_ActiveSelf = false; }
            foreach (var f in fills)
            {
                int missing = m_Missing;
                f();
                // A fill whose lookups left a reference unfound while reading is kept and run once
                // more at the first access to the bundle's assets, when bundles loaded since then
                // may supply it. At that rerun misses are logged and the fill is not kept again.
                if (m_Missing > missing && !m_Loading) m_Unresolved.Add(f);
            }
            for (int i = 0; i < m_Templates.Count; i++) m_Templates[i].m_ActiveSelf = wasActive[i];
        }

        /// <summary>At the first load from the document: the references left open when it was read, from the bundles loaded now.</summary>
        public void ResolveAtLoad()
        {
            if (m_Unresolved.Count == 0) return;
            var fills = m_Unresolved.ToArray();
            m_Unresolved.Clear();
            m_Loading = true;
            try { RunFills(fills); }
            finally { m_Loading = false; }
        }

        static string Str(JsonElement e, string key)
        {
            JsonElement v;
            return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        }

        static bool Has(JsonElement e, string key, out JsonElement v)
        {
            v = default(JsonElement);
            return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) && v.ValueKind != JsonValueKind.Null;
        }

        static float Num(JsonElement e, string key, float def)
        {
            JsonElement v;
            return Has(e, key, out v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : def;
        }

        byte[] FileBytes(string rel)
        {
            string p = Path.IsPathRooted(rel) || m_Dir == null ? rel : Path.Combine(m_Dir, rel);
            if (File.Exists(p)) return File.ReadAllBytes(p);
            Debug.LogWarning("Asset file not found: " + p);
            return new byte[0];
        }

        /// <summary>Makes the asset object (pass one) and queues the filling of its values (pass two).</summary>
        Object Create(JsonElement a, List<Action> fills)
        {
            string name = Str(a, "name") ?? "";
            string type = Str(a, "type") ?? "GameObject";
            JsonElement v;
            Object o;
            switch (type)
            {
                case "GameObject":
                    {
                        JsonElement tree;
                        if (!Has(a, "tree", out tree)) tree = a;
                        var go = BuildTree(tree, null, fills, null, name);
                        go.name = name.Length > 0 ? name : go.name;
                        return go;
                    }
                case "TextAsset":
                    if (Has(a, "base64", out v)) o = new TextAsset(Convert.FromBase64String(v.GetString()));
                    else if (Has(a, "file", out v)) o = new TextAsset(FileBytes(v.GetString()));
                    else o = new TextAsset(Str(a, "text") ?? "");
                    break;
                case "Texture2D":
                case "Texture":
                    {
                        TextureFormat fmt = TextureFormat.RGBA32;
                        string f = Str(a, "format");
                        if (f != null) Enum.TryParse(f, true, out fmt);
                        var t = new Texture2D((int)Num(a, "width", 2), (int)Num(a, "height", 2), fmt, false);
                        if (Has(a, "file", out v)) t.LoadImage(FileBytes(v.GetString()));
                        o = t;
                        fills.Add(() => SetMembers(t, a, "fields", null));
                        break;
                    }
                case "RenderTexture":
                    o = new RenderTexture((int)Num(a, "width", 256), (int)Num(a, "height", 256), (int)Num(a, "depth", 0));
                    break;
                case "Shader":
                    o = Shader.Get(Str(a, "shader") ?? name);
                    return o;
                case "Material":
                    {
                        var m = new Material(Shader.Get(Str(a, "shader") ?? "Standard"));
                        o = m;
                        fills.Add(() => FillMaterial(m, a));
                        break;
                    }
                case "AudioClip":
                    {
                        // The clip holds no samples; only its length is set from the entry.
                        var c = AudioClip.Create(name, 0, 1, 44100, false);
                        c.length = Num(a, "length", 0f);
                        o = c;
                        break;
                    }
                case "AnimationClip":
                    {
                        var c = new AnimationClip { length = Num(a, "length", 1f) };
                        string wm = Str(a, "wrapMode");
                        WrapMode w;
                        if (wm != null && Enum.TryParse(wm, true, out w)) c.wrapMode = w;
                        o = c;
                        break;
                    }
                case "RuntimeAnimatorController":
                    {
                        var rc = new RuntimeAnimatorController();
                        o = rc;
                        fills.Add(() =>
                        {
                            JsonElement clips;
                            var l = new List<AnimationClip>();
                            if (Has(a, "clips", out clips) && clips.ValueKind == JsonValueKind.Array)
                                foreach (var c in clips.EnumerateArray())
                                {
                                    if (c.ValueKind == JsonValueKind.String) { var f = Find(c.GetString(), typeof(AnimationClip)) as AnimationClip; if (f != null) l.Add(f); }
                                    else if (c.ValueKind == JsonValueKind.Object)
                                    {
                                        var nc = new AnimationClip { length = Num(c, "length", 1f) };
                                        nc.name = Str(c, "name") ?? "";
                                        WrapMode w;
                                        if (Str(c, "wrapMode") != null && Enum.TryParse(Str(c, "wrapMode"), true, out w)) nc.wrapMode = w;
                                        l.Add(nc);
                                    }
                                }
                            rc.m_Clips = l.ToArray();
                        });
                        break;
                    }
                case "Sprite":
                    {
                        var holder = new Sprite();
                        o = holder;
                        fills.Add(() =>
                        {
                            var tex = Find(Str(a, "texture") ?? "", typeof(Texture2D)) as Texture2D;
                            JsonElement r, p;
                            var rect = Has(a, "rect", out r) ? (Rect)Value(r, typeof(Rect), null) : new Rect(0, 0, tex != null ? tex.width : 0, tex != null ? tex.height : 0);
                            var piv = Has(a, "pivot", out p) ? (Vector2)Value(p, typeof(Vector2), null) : new Vector2(0.5f, 0.5f);
                            var s = Sprite.Create(tex, rect, piv, Num(a, "pixelsPerUnit", 100f));
                            holder.CopySprite(s);
                        });
                        break;
                    }
                case "Mesh":
                    {
                        var mesh = new Mesh();
                        o = mesh;
                        fills.Add(() => { SetMembers(mesh, a, null, new HashSet<string> { "name", "type", "bounds" }); mesh.RecalculateBounds(); });
                        break;
                    }
                case "Font":
                    {
                        var f = new Font(name);
                        f.fontSize = (int)Num(a, "fontSize", 16);
                        o = f;
                        fills.Add(() => SetMembers(f, a, "fields", null));
                        break;
                    }
                default:
                    {
                        Type t = FindType(type);
                        if (t == null) { Debug.LogWarning("Unknown asset type '" + type + "' for asset " + name); return null; }
                        if (typeof(Component).IsAssignableFrom(t))
                        {
                            // A component asset: a template holding that component (LoadAsset<T> answers the component).
                            var go = NewTemplate(name);
                            var c = t == typeof(Transform) ? go.transform : go.CreateComponent(t);
                            fills.Add(() => SetMembers(c, a, "fields", null));
                            m_TreeOf[go] = go;
                            return go;
                        }
                        if (!typeof(Object).IsAssignableFrom(t)) { Debug.LogWarning("Asset type '" + type + "' is not an Object"); return null; }
                        var obj = NewObject(t) as Object;
                        o = obj;
                        fills.Add(() =>
                        {
                            SetMembers(obj, a, "fields", null);
                            var so = obj as ScriptableObject;
                            if (so != null) { so.Message("Awake"); so.Message("OnEnable"); }
                        });
                        break;
                    }
            }
            if (o != null) o.name = name;
            return o;
        }

        void FillMaterial(Material m, JsonElement a)
        {
            JsonElement v;
            if (Has(a, "renderQueue", out v)) m.renderQueue = v.GetInt32();
            if (Has(a, "keywords", out v)) foreach (var k in v.EnumerateArray()) m.EnableKeyword(k.GetString());
            if (Has(a, "color", out v)) m.color = (Color)Value(v, typeof(Color), null);
            if (Has(a, "mainTexture", out v)) m.mainTexture = Value(v, typeof(Texture), null) as Texture;
            if (Has(a, "floats", out v)) foreach (var p in v.EnumerateObject()) m.SetFloat(p.Name, p.Value.GetSingle());
            if (Has(a, "colors", out v)) foreach (var p in v.EnumerateObject()) m.SetColor(p.Name, (Color)Value(p.Value, typeof(Color), null));
            if (Has(a, "vectors", out v)) foreach (var p in v.EnumerateObject()) m.SetVector(p.Name, (Vector4)Value(p.Value, typeof(Vector4), null));
            if (Has(a, "textures", out v)) foreach (var p in v.EnumerateObject()) m.SetTexture(p.Name, Value(p.Value, typeof(Texture), null) as Texture);
        }

        // ---- GameObject trees ----

        readonly List<GameObject> m_Templates = new List<GameObject>();

        /// <summary>The root of a template: its components are made without Awake; it leaves the running scene once built.</summary>
        GameObject NewTemplate(string name)
        {
            var go = new GameObject(name);
            m_Templates.Add(go);
            return go;
        }

        // Takes a finished template tree out of the running scene: no messages, not seen by scene searches.
        static void MarkTemplate(GameObject root)
        {
            GameObject.MarkAsTemplate(root);
        }

        GameObject BuildTree(JsonElement node, Transform parent, List<Action> fills, GameObject root, string rootName)
        {
            string name = Str(node, "name") ?? rootName ?? "GameObject";
            var go = parent == null ? NewTemplate(name) : new GameObject(name);
            if (root == null) root = go;
            m_TreeOf[go] = root;
            JsonElement v;
            if (parent != null) go.transform.SetParent(parent, false);
            if (Has(node, "layer", out v)) go.layer = v.GetInt32();
            if (Has(node, "tag", out v)) go.tag = v.GetString();
            if (Has(node, "position", out v)) go.transform.localPosition = (Vector3)Value(v, typeof(Vector3), null);
            if (Has(node, "rotation", out v)) go.transform.localRotation = (Quaternion)Value(v, typeof(Quaternion), null);
            if (Has(node, "scale", out v)) go.transform.localScale = (Vector3)Value(v, typeof(Vector3), null);
            if (Has(node, "active", out v) && v.ValueKind == JsonValueKind.False) go.m_ActiveSelf = false;

            if (Has(node, "components", out v) && v.ValueKind == JsonValueKind.Array)
            {
                foreach (var c in v.EnumerateArray())
                {
                    string tn = Str(c, "type");
                    Type t = tn != null ? FindType(tn) : null;
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) { Debug.LogWarning("Unknown component type '" + tn + "' in " + name); continue; }
                    Component comp;
                    if (typeof(Transform).IsAssignableFrom(t))
                    {
                        if (t == typeof(RectTransform) && !(go.transform is RectTransform)) go.AddComponent(t);
                        comp = go.transform;
                    }
                    else comp = go.CreateComponent(t);
                    JsonElement en;
                    bool disabled = Has(c, "enabled", out en) && en.ValueKind == JsonValueKind.False;
                    var cc = c; var croot = root;
                    fills.Add(() =>
                    {
                        SetMembers(comp, cc, "fields", null, croot);
                        if (disabled) SetEnabled(comp, false);
                    });
                }
            }
            if (Has(node, "children", out v) && v.ValueKind == JsonValueKind.Array)
                foreach (var ch in v.EnumerateArray()) BuildTree(ch, go.transform, fills, root, null);
            return go;
        }

        static void SetEnabled(Component c, bool on)
        {
            var b = c as Behaviour;
            if (b != null) { b.m_Enabled = on; return; }
            var p = c.GetType().GetProperty("enabled", BindingFlags.Instance | BindingFlags.Public);
            if (p != null && p.CanWrite && p.PropertyType == typeof(bool)) p.SetValue(c, on);
        }

        // ---- lookups ----

        /// <summary>An asset of this document (or of a loaded bundle) by name and type.</summary>
        public Object Find(string name, Type type)
        {
            foreach (var o in assets)
            {
                var r = Match(o, name, type);
                if (r != null) return r;
            }
            return AssetBundle.FindLoaded(name, type, this);
        }

        internal static bool NameMatches(string assetName, string name)
        {
            // Names match case-insensitively, or by file name without extension when at most one
            // side has a folder. So 'ui/Panel.prefab' matches 'panel', but 'other/Panel' does not
            // match it, since both contain '/'.
            if (string.Equals(assetName, name, StringComparison.OrdinalIgnoreCase)) return true;
            return string.Equals(Path.GetFileNameWithoutExtension(assetName), Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase)
                && (name.IndexOf('/') < 0 || assetName.IndexOf('/') < 0);
        }

        /// <summary>The asset itself, or its component of the type asked for; null when it does not fit.</summary>
        internal static Object Match(Object o, string name, Type type)
        {
            // A null name matches every asset. A GameObject asked for a component type gives that
            // component, and a Sprite asked for Texture2D or a base of it gives its texture.
            if (o == null || (name != null && !NameMatches(o.name, name))) return null;
            if (type == null || type.IsInstanceOfType(o)) return o;
            var go = o as GameObject;
            if (go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            var sp = o as Sprite;
            if (sp != null && type.IsAssignableFrom(typeof(Texture2D))) return sp.texture;
            return null;
        }

        Object Resolve(string s, Type t, GameObject root)
        {
            if (string.IsNullOrEmpty(s)) return null;
            bool sceneType = typeof(GameObject).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t);
            if (sceneType && root != null)
            {
                // For GameObject and Component members a string is first tried as a path under the
                // tree's root, with '.' or '/' meaning the root itself, before it is looked up as
                // an asset name. A miss in that lookup raises m_Missing, which RunFills uses to
                // keep the fill for a retry.
                Transform tr = s == "." || s == "/" ? root.transform : root.transform.Find(s.TrimStart('/'));
                if (tr != null)
                {
                    if (t.IsAssignableFrom(typeof(GameObject))) return tr.gameObject;
                    if (typeof(Component).IsAssignableFrom(t)) return tr.GetComponent(t);
                }
            }
            var r = Find(s, t);
            if (r == null && t == typeof(Shader)) r = Shader.Get(s);
            if (r == null)
            {
                m_Missing++;
                if (m_Loading) Debug.LogWarning("Asset reference '" + s + "' (" + t.Name + ") not found");
            }
            return r;
        }

        // ---- reflection ----

        internal static Type FindType(string name)
        {
            lock (s_Types)
            {
                Type t;
                if (s_Types.TryGetValue(name, out t)) return t;
                var asms = AppDomain.CurrentDomain.GetAssemblies();
                foreach (var a in asms)
                {
                    t = a.GetType(name, false);
                    if (t == null && name.IndexOf('.') < 0) t = a.GetType("UnityEngine." + name, false);
                    if (t != null) break;
                }
                if (t == null)
                    foreach (var a in asms)
                    {
                        Type[] types;
                        try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                        foreach (var x in types)
                            if (x != null && x.Name == name && typeof(Object).IsAssignableFrom(x)) { t = x; break; }
                        if (t != null) break;
                    }
                if (t != null) s_Types[name] = t;
                return t;
            }
        }

        static object NewObject(Type t)
        {
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) return ctor.Invoke(null);
            return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
        }

        void SetMembers(object target, JsonElement a, string key, HashSet<string> skip, GameObject root = null)
        {
            JsonElement f = a;
            if (key != null && !Has(a, key, out f)) return;
            if (f.ValueKind != JsonValueKind.Object) return;
            foreach (var p in f.EnumerateObject())
            {
                if (skip != null && skip.Contains(p.Name)) continue;
                try { SetMember(target, p.Name, p.Value, root); }
                catch (Exception e) { Debug.LogWarning("Cannot set " + target.GetType().Name + "." + p.Name + ": " + (e.InnerException ?? e).Message); }
            }
        }

        const BindingFlags kMember = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal bool SetMember(object target, string name, JsonElement v, GameObject root)
        {
            string cap = name.Length > 0 ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
            // Candidate names are tried in a fixed order, each through the type and then its
            // bases; for 'text' the order is text, mText, m_text, m_Text, _text. The first
            // writable field or non-indexed writable property wins, and readonly fields are passed
            // over.
            foreach (string n in new[] { name, "m" + cap, "m_" + name, "m_" + cap, "_" + name })
            {
                for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
                {
                    var fi = t.GetField(n, kMember);
                    if (fi != null && !fi.IsInitOnly) { fi.SetValue(target, Value(v, fi.FieldType, root)); return true; }
                    var pi = t.GetProperty(n, kMember);
                    if (pi != null && pi.CanWrite && pi.GetIndexParameters().Length == 0) { pi.SetValue(target, Value(v, pi.PropertyType, root)); return true; }
                }
            }
            Debug.LogWarning("No member '" + name + "' on " + target.GetType().Name);
            return false;
        }

        static float F(JsonElement a, int i) { return i < a.GetArrayLength() ? a[i].GetSingle() : 0f; }

        /// <summary>The JSON value converted to the member's type.</summary>
        internal object Value(JsonElement v, Type t, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(object)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.ValueKind == JsonValueKind.Number ? (object)v.GetDouble() : v.ValueKind == JsonValueKind.True ? true : v.ValueKind == JsonValueKind.False ? (object)false : v.GetRawText();
            // A string other than true or false makes bool.Parse throw, which SetMembers turns
            // into a warning.
            if (t == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0) || (v.ValueKind == JsonValueKind.String && bool.Parse(v.GetString()));
            if (t.IsEnum)
            {
                if (v.ValueKind == JsonValueKind.String) return Enum.Parse(t, v.GetString(), true);
                return Enum.ToObject(t, v.GetInt64());
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                if (v.ValueKind == JsonValueKind.String) return Convert.ChangeType(v.GetString(), t, System.Globalization.CultureInfo.InvariantCulture);
                if (t == typeof(char)) return (char)v.GetInt32();
                return Convert.ChangeType(v.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (t == typeof(Vector2)) return new Vector2(F(v, 0), F(v, 1));
            if (t == typeof(Vector3)) return new Vector3(F(v, 0), F(v, 1), F(v, 2));
            if (t == typeof(Vector4)) return new Vector4(F(v, 0), F(v, 1), F(v, 2), F(v, 3));
            if (t == typeof(Vector2Int)) return new Vector2Int((int)F(v, 0), (int)F(v, 1));
            if (t == typeof(Quaternion))
                return v.GetArrayLength() >= 4 ? new Quaternion(F(v, 0), F(v, 1), F(v, 2), F(v, 3)) : Quaternion.Euler(F(v, 0), F(v, 1), F(v, 2));
            if (t == typeof(Rect)) return new Rect(F(v, 0), F(v, 1), F(v, 2), F(v, 3));
            if (t == typeof(RectOffset)) return new RectOffset((int)F(v, 0), (int)F(v, 1), (int)F(v, 2), (int)F(v, 3));
            if (t == typeof(Color) || t == typeof(Color32))
            {
                Color c;
                if (v.ValueKind == JsonValueKind.String)
                {
                    // With 6 digits or fewer the alpha is 1; with more, the last pair is the
                    // alpha, so '#FF000080' gives red with alpha 128/255, about 0.5.
                    string s = v.GetString().TrimStart('#');
                    uint x = Convert.ToUInt32(s, 16);
                    c = s.Length <= 6 ? new Color(((x >> 16) & 255) / 255f, ((x >> 8) & 255) / 255f, (x & 255) / 255f, 1f)
                                      : new Color(((x >> 24) & 255) / 255f, ((x >> 16) & 255) / 255f, ((x >> 8) & 255) / 255f, (x & 255) / 255f);
                }
                else if (t == typeof(Color32))
                    return new Color32((byte)F(v, 0), (byte)F(v, 1), (byte)F(v, 2), v.GetArrayLength() > 3 ? (byte)F(v, 3) : (byte)255);
                else c = new Color(F(v, 0), F(v, 1), F(v, 2), v.GetArrayLength() > 3 ? F(v, 3) : 1f);
                if (t == typeof(Color32)) return (Color32)c;
                return c;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (v.ValueKind == JsonValueKind.String) return Resolve(v.GetString(), t, root);
                return null;
            }
            if (t.IsArray)
            {
                var et = t.GetElementType();
                var arr = Array.CreateInstance(et, v.GetArrayLength());
                int i = 0;
                foreach (var e in v.EnumerateArray()) arr.SetValue(Value(e, et, root), i++);
                return arr;
            }
            if (t.IsGenericType && typeof(IList).IsAssignableFrom(t))
            {
                var et = t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(t);
                foreach (var e in v.EnumerateArray()) list.Add(Value(e, et, root));
                return list;
            }
            if (t.IsGenericType && typeof(IDictionary).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.Object)
            {
                var args = t.GetGenericArguments();
                var dict = (IDictionary)Activator.CreateInstance(t);
                // Keys are converted from the JSON property names with Convert.ChangeType, so a
                // property named 3 becomes key 3 of an int-keyed dictionary.
                foreach (var p in v.EnumerateObject()) dict[Convert.ChangeType(p.Name, args[0])] = Value(p.Value, args[1], root);
                return dict;
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object o = NewObject(t);
                // Any other JSON object builds a new instance, through a parameterless constructor
                // when there is one, and sets its members by the same name rules.
                foreach (var p in v.EnumerateObject()) SetMember(o, p.Name, p.Value, root);
                return o;
            }
            throw new FormatException("cannot read " + v.ValueKind + " as " + t.Name);
        }
    }

    /// <summary>A bundle of assets read from the stand-in's JSON bundle format (see the top of this file).</summary>
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        AssetDocument m_Doc;

        AssetBundle(AssetDocument doc, string name)
        {
            m_Doc = doc;
            this.name = name ?? "";
            // Every bundle made is added to the loaded list, even when the same file is already
            // loaded, where Unity refuses a second load of the same bundle.
            lock (s_Loaded) s_Loaded.Add(this);
        }

        internal IEnumerable<Object> Assets
        {
            get
            {
                if (m_Doc == null) return new Object[0];
                m_Doc.ResolveAtLoad();
                return m_Doc.assets;
            }
        }

        public Object mainAsset { get { if (m_Doc == null) return null; m_Doc.ResolveAtLoad(); return m_Doc.main; } }
        public bool isStreamedSceneAssetBundle { get { return false; } }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            // The crc is ignored here, whereas Unity checks it when it is not zero. A nonzero
            // offset drops that many leading bytes, and an offset at or past the end gives null
            // without an error.
            string p = WebFetch.LocalPath(path ?? "");
            if (p == null || !File.Exists(p))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] all = File.ReadAllBytes(p);
            if (offset > 0)
            {
                if ((long)offset >= all.Length) return null;
                var rest = new byte[all.Length - (long)offset];
                Buffer.BlockCopy(all, (int)offset, rest, 0, rest.Length);
                all = rest;
            }
            var doc = AssetDocument.Read(all, Path.GetDirectoryName(Path.GetFullPath(p)), p);
            return doc != null ? new AssetBundle(doc, Path.GetFileName(p)) : null;
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            var doc = AssetDocument.Read(binary, null, "(memory)");
            return doc != null ? new AssetBundle(doc, "") : null;
        }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return LoadFromMemory(binary); }
        public static AssetBundle CreateFromFile(string path) { return LoadFromFile(path); }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return LoadFromFileAsync(path, 0, 0); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path, crc, 0); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            // The bundle is loaded synchronously inside this call, before the request is returned,
            // while Unity loads it in the background.
            return AsyncOperation.Now(new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path, crc, offset) });
        }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return LoadFromMemoryAsync(binary, 0); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            return AsyncOperation.Now(new AssetBundleCreateRequest { m_Bundle = LoadFromMemory(binary, crc) });
        }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return LoadFromMemoryAsync(binary); }

        public static IEnumerable<AssetBundle> GetAllLoadedAssetBundles()
        {
            lock (s_Loaded) return s_Loaded.ToArray();
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (var b in GetAllLoadedAssetBundles()) b.Unload(unloadAllObjects);
        }

        /// <summary>An asset of any loaded bundle (used for references between bundles).</summary>
        internal static Object FindLoaded(string name, Type type, AssetDocument except)
        {
            foreach (var b in GetAllLoadedAssetBundles())
            {
                if (b.m_Doc == null || b.m_Doc == except) continue;
                foreach (var o in b.m_Doc.assets)
                {
                    var r = AssetDocument.Match(o, name, type);
                    if (r != null) return r;
                }
            }
            return null;
        }

        public bool Contains(string name)
        {
            foreach (var o in Assets) if (AssetDocument.Match(o, name, null) != null) return true;
            return false;
        }

        public string[] GetAllAssetNames()
        {
            var r = new List<string>();
            foreach (var o in Assets) r.Add(o.name);
            return r.ToArray();
        }
        /// <summary>
        /// This is always empty, since scene bundles are not supported here.
        /// </summary>
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (name == null) throw new NullReferenceException("The input asset name cannot be null.");
            foreach (var o in Assets)
            {
                var r = AssetDocument.Match(o, name, type);
                if (r != null) return r;
            }
            return null;
        }

        public Object[] LoadAssetWithSubAssets(string name) { return LoadAssetWithSubAssets(name, typeof(Object)); }
        public T[] LoadAssetWithSubAssets<T>(string name) where T : Object { return Typed<T>(LoadAssetWithSubAssets(name, typeof(T))); }
        public Object[] LoadAssetWithSubAssets(string name, Type type)
        {
            // Only the asset itself is returned, and no sub-assets are listed as in Unity.
            var o = LoadAsset(name, type);
            return o != null ? new[] { o } : new Object[0];
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Typed<T>(LoadAllAssets(typeof(T))); }
        public Object[] LoadAllAssets(Type type)
        {
            var r = new List<Object>();
            foreach (var o in Assets)
            {
                var m = AssetDocument.Match(o, null, type);
                if (m != null) r.Add(m);
            }
            return r.ToArray();
        }

        static T[] Typed<T>(Object[] a) where T : Object
        {
            var r = new T[a.Length];
            for (int i = 0; i < a.Length; i++) r[i] = (T)a[i];
            return r;
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var o = LoadAsset(name, type);
            return AsyncOperation.Now(new AssetBundleRequest { m_Assets = o != null ? new[] { o } : new Object[0] });
        }
        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name, Type type) { return LoadAssetAsync(name, type); }
        public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() { return LoadAllAssetsAsync(typeof(T)); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            return AsyncOperation.Now(new AssetBundleRequest { m_Assets = LoadAllAssets(type) });
        }

        [Obsolete] public Object Load(string name) { return LoadAsset(name); }
        [Obsolete] public Object Load(string name, Type type) { return LoadAsset(name, type); }
        [Obsolete] public Object[] LoadAll() { return LoadAllAssets(); }
        [Obsolete] public Object[] LoadAll(Type type) { return LoadAllAssets(type); }
        [Obsolete] public AssetBundleRequest LoadAsync(string name, Type type) { return LoadAssetAsync(name, type); }

        /// <summary>Forgets the bundle; with true also destroys the assets loaded from it.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            lock (s_Loaded) s_Loaded.Remove(this);
            if (unloadAllLoadedObjects && m_Doc != null)
                foreach (var o in m_Doc.assets)
                    if (o != null && !(o is Shader)) DestroyImmediate(o, true);
            m_Doc = null;
        }
    }

    public class AssetBundleManifest : Object
    {
        /// <summary>
        /// The manifest lists no bundles or dependencies, and every Hash128 here is invalid and
        /// prints the same text.
        /// </summary>
        public string[] GetAllAssetBundles() { return new string[0]; }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
        public string[] GetDirectDependencies(string assetBundleName) { return new string[0]; }
        public Hash128 GetAssetBundleHash(string assetBundleName) { return new Hash128(); }
    }

    public struct Hash128
    {
        public bool isValid { get { return false; } }
        public override string ToString() { return "00000000000000000000000000000000"; }
    }
}
