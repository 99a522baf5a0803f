// Stand-in for the Unity engine: Shader, Material and MaterialPropertyBlock (they keep their properties; nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A shader known by name (one instance per name; isSupported), global values are kept.</summary>
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        // The engine's own shaders that a player always holds; the others come with bundles.
        static readonly string[] s_BuiltIn = { "Standard", "Legacy Shaders/Diffuse", "Sprites/Default", "UI/Default", "Hidden/InternalErrorShader" };
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly List<string> s_Names = new List<string>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();

        internal Shader(string name) { this.name = name; }

        /// <summary>
        /// Always true in this stub, whereas Unity gives false when the graphics hardware cannot
        /// run the shader.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int renderQueue { get; internal set; } = 2000;
        public int maximumLOD { get; set; } = -1;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        /// <summary>The shader of that name if it exists (a built-in one or one read from a bundle), else null.</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            lock (s_Shaders)
            {
                Shader s;
                if (s_Shaders.TryGetValue(name, out s) && s != null) return s;
            }
            return Array.IndexOf(s_BuiltIn, name) >= 0 ? Get(name) : null;
        }

        /// <summary>The shader of that name, made when first named (by a bundle's shader or material).</summary>
        internal static Shader Get(string name)
        {
            if (name == null) return null;
            lock (s_Shaders)
            {
                Shader s;
                if (!s_Shaders.TryGetValue(name, out s) || s == null)
                {
                    s = new Shader(name);
                    // The queue is guessed here from words in the name, whereas Unity takes it
                    // from the shader's Queue tag.
                    if (name.Contains("Transparent") || name.Contains("Particle") || name.Contains("Additive") || name.Contains("Blend")) s.renderQueue = 3000;
                    s_Shaders[name] = s;
                }
                return s;
            }
        }

        /// <summary>A stable id per property name.</summary>
        public static int PropertyToID(string name)
        {
            if (name == null) name = "";
            lock (s_Ids)
            {
                int id;
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Names.Count + 1;
                    s_Ids[name] = id;
                    s_Names.Add(name);
                }
                return id;
            }
        }

        internal static Shader[] All()
        {
            lock (s_Shaders) return new List<Shader>(s_Shaders.Values).ToArray();
        }

        internal static string IDToName(int id)
        {
            lock (s_Ids) return id > 0 && id <= s_Names.Count ? s_Names[id - 1] : null;
        }

        static T Get<T>(int id, T def) { object v; lock (s_Globals) return s_Globals.TryGetValue(id, out v) && v is T ? (T)v : def; }
        static void Put(int id, object v) { lock (s_Globals) s_Globals[id] = v; }

        public static void SetGlobalFloat(string name, float value) { Put(PropertyToID(name), value); }
        public static void SetGlobalFloat(int id, float value) { Put(id, value); }
        public static void SetGlobalInt(string name, int value) { Put(PropertyToID(name), (float)value); }
        public static void SetGlobalInt(int id, int value) { Put(id, (float)value); }
        public static void SetGlobalColor(string name, Color value) { Put(PropertyToID(name), value); }
        public static void SetGlobalColor(int id, Color value) { Put(id, value); }
        public static void SetGlobalVector(string name, Vector4 value) { Put(PropertyToID(name), value); }
        public static void SetGlobalVector(int id, Vector4 value) { Put(id, value); }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { Put(PropertyToID(name), value); }
        public static void SetGlobalMatrix(int id, Matrix4x4 value) { Put(id, value); }
        public static void SetGlobalTexture(string name, Texture value) { Put(PropertyToID(name), value); }
        public static void SetGlobalTexture(int id, Texture value) { Put(id, value); }
        public static float GetGlobalFloat(string name) { return Get(PropertyToID(name), 0f); }
        public static float GetGlobalFloat(int id) { return Get(id, 0f); }
        public static int GetGlobalInt(string name) { return (int)Get(PropertyToID(name), 0f); }
        public static Color GetGlobalColor(string name) { return Get(PropertyToID(name), new Color(0, 0, 0, 0)); }
        public static Color GetGlobalColor(int id) { return Get(id, new Color(0, 0, 0, 0)); }
        public static Vector4 GetGlobalVector(string name) { return Get(PropertyToID(name), Vector4.zero); }
        public static Vector4 GetGlobalVector(int id) { return Get(id, Vector4.zero); }
        public static Matrix4x4 GetGlobalMatrix(string name) { return Get(PropertyToID(name), Matrix4x4.identity); }
        public static Texture GetGlobalTexture(string name) { return Get<Texture>(PropertyToID(name), null); }

        public static void EnableKeyword(string keyword) { lock (s_Keywords) s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { lock (s_Keywords) s_Keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { lock (s_Keywords) return s_Keywords.Contains(keyword); }
        public static void WarmupAllShaders() { }
    }

    /// <summary>A material: shader, properties by id, keywords and render queue.</summary>
    public class Material : Object
    {
        readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        readonly List<string> m_Keywords = new List<string>();
        readonly Dictionary<string, string> m_Tags = new Dictionary<string, string>();
        Shader m_Shader;
        int m_RenderQueue = -1;

        static readonly string[] s_Common = { "_Color", "_MainTex", "_TintColor", "_Cutoff", "_BumpMap", "_MaskTex", "_AlphaTex", "_Alpha", "_MainTex_ST" };

        public Material(Shader shader) { m_Shader = shader; if (shader != null) name = shader.name; }
        /// <summary>
        /// The source text is ignored and the error shader is used, whereas Unity builds the
        /// material from shader source given as text.
        /// </summary>
        public Material(string contents) { m_Shader = Shader.Find("Hidden/InternalErrorShader"); }
        public Material(Material source)
        {
            if (source == null) return;
            m_Shader = source.m_Shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader
        {
            get { return m_Shader; }
            set { m_Shader = value; }
        }

        public int renderQueue
        {
            get { return m_RenderQueue >= 0 ? m_RenderQueue : (m_Shader != null ? m_Shader.renderQueue : 2000); }
            set { m_RenderQueue = value; }
        }

        /// <summary>
        /// Always 1 here, whereas Unity counts the passes of the material's shader.
        /// </summary>
        public int passCount { get { return 1; } }
        public bool enableInstancing { get; set; }
        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        public string[] shaderKeywords
        {
            get { return m_Keywords.ToArray(); }
            set { m_Keywords.Clear(); if (value != null) m_Keywords.AddRange(value); }
        }

        public void EnableKeyword(string keyword) { if (!m_Keywords.Contains(keyword)) m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID)
        {
            if (m_Props.ContainsKey(nameID)) return true;
            string n = Shader.IDToName(nameID);
            // A fixed list of common names counts as present whatever the shader is, whereas Unity
            // checks the properties the shader itself declares.
            return n != null && Array.IndexOf(s_Common, n) >= 0;
        }

        T Get<T>(int id, T def) { object v; return m_Props.TryGetValue(id, out v) && v is T ? (T)v : def; }

        public void SetFloat(string name, float value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Props[nameID] = value; }
        public float GetFloat(string name) { return Get(Shader.PropertyToID(name), 0f); }
        public float GetFloat(int nameID) { return Get(nameID, 0f); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return (int)GetFloat(nameID); }

        public void SetColor(string name, Color value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Props[nameID] = value; }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID)
        {
            object v;
            if (m_Props.TryGetValue(nameID, out v))
            {
                if (v is Color) return (Color)v;
                if (v is Vector4) { var q = (Vector4)v; return new Color(q.x, q.y, q.z, q.w); }
            }
            return Color.white;
        }

        public void SetVector(string name, Vector4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Props[nameID] = value; }
        public Vector4 GetVector(string name) { return GetVector(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID)
        {
            object v;
            if (m_Props.TryGetValue(nameID, out v))
            {
                if (v is Vector4) return (Vector4)v;
                if (v is Color) { var c = (Color)v; return new Vector4(c.r, c.g, c.b, c.a); }
            }
            return Vector4.zero;
        }

        public void SetMatrix(string name, Matrix4x4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int nameID, Matrix4x4 value) { m_Props[nameID] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get(Shader.PropertyToID(name), Matrix4x4.identity); }
        public Matrix4x4 GetMatrix(int nameID) { return Get(nameID, Matrix4x4.identity); }

        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public void SetTexture(int nameID, Texture value) { m_Props[nameID] = new TexSlot(value); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int nameID) { var s = Get<TexSlot>(nameID, null); return s != null ? s.tex : null; }
        public bool HasTexture(string name) { return GetTexture(name) != null; }

        public void SetTextureOffset(string name, Vector2 value) { SetVector(name + "_ST", ST(name, null, value)); }
        public void SetTextureOffset(int nameID, Vector2 value) { SetTextureOffset(Shader.IDToName(nameID), value); }
        public void SetTextureScale(string name, Vector2 value) { SetVector(name + "_ST", ST(name, value, null)); }
        public void SetTextureScale(int nameID, Vector2 value) { SetTextureScale(Shader.IDToName(nameID), value); }
        public Vector2 GetTextureOffset(string name) { var v = ST(name, null, null); return new Vector2(v.z, v.w); }
        public Vector2 GetTextureScale(string name) { var v = ST(name, null, null); return new Vector2(v.x, v.y); }

        Vector4 ST(string name, Vector2? scale, Vector2? offset)
        {
            object o;
            var v = m_Props.TryGetValue(Shader.PropertyToID(name + "_ST"), out o) && o is Vector4 ? (Vector4)o : new Vector4(1, 1, 0, 0);
            if (scale.HasValue) { v.x = scale.Value.x; v.y = scale.Value.y; }
            if (offset.HasValue) { v.z = offset.Value.x; v.w = offset.Value.y; }
            return v;
        }

        public void SetFloatArray(string name, float[] values) { m_Props[Shader.PropertyToID(name)] = values; }
        public void SetFloatArray(string name, List<float> values) { m_Props[Shader.PropertyToID(name)] = values?.ToArray(); }
        public void SetVectorArray(string name, Vector4[] values) { m_Props[Shader.PropertyToID(name)] = values; }
        public void SetVectorArray(string name, List<Vector4> values) { m_Props[Shader.PropertyToID(name)] = values?.ToArray(); }
        public void SetColorArray(string name, Color[] values) { m_Props[Shader.PropertyToID(name)] = values; }
        /// <summary>
        /// The buffer is dropped here, whereas Unity binds it for the shader to read.
        /// </summary>
        public void SetBuffer(string name, object buffer) { }

        public void SetOverrideTag(string tag, string val) { m_Tags[tag] = val; }
        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, ""); }
        /// <summary>
        /// Only override tags are read here and searchFallbacks is ignored, whereas Unity also
        /// looks up the shader's own tags and, when asked, those of fallback shaders.
        /// </summary>
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) { string v; return m_Tags.TryGetValue(tag, out v) ? v : defaultValue; }

        /// <summary>
        /// Always true here and no state is set, whereas Unity sets the pass up for drawing and
        /// returns false when that pass should not render.
        /// </summary>
        public bool SetPass(int pass) { return true; }
        /// <summary>
        /// Leaves the material unchanged, whereas Unity blends the colors and floats of start and
        /// end by t.
        /// </summary>
        public void Lerp(Material start, Material end, float t) { }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            if (mat == null) return;
            foreach (var kv in mat.m_Props) m_Props[kv.Key] = kv.Value;
            m_Keywords.Clear(); m_Keywords.AddRange(mat.m_Keywords);
            foreach (var kv in mat.m_Tags) m_Tags[kv.Key] = kv.Value;
            m_RenderQueue = mat.m_RenderQueue;
        }


        internal override Object CloneObject()
        {
            var m = new Material(this);
            m.hideFlags = hideFlags;
            return m;
        }

        sealed class TexSlot { public readonly Texture tex; public TexSlot(Texture t) { tex = t; } }
    }

    [Flags]
    public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1, BakedEmissive = 2, EmissiveIsBlack = 4, AnyEmissive = 3 }

    /// <summary>Per-renderer property overrides, kept by id.</summary>
    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();

        public bool isEmpty { get { return m_Props.Count == 0; } }
        public void Clear() { m_Props.Clear(); }
        public void SetFloat(string name, float value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Props[nameID] = value; }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetColor(string name, Color value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Props[nameID] = value; }
        public void SetVector(string name, Vector4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Props[nameID] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(string name, Texture value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { m_Props[nameID] = value; }
        public float GetFloat(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is float ? (float)v : 0f; }
        public float GetFloat(int nameID) { object v; return m_Props.TryGetValue(nameID, out v) && v is float ? (float)v : 0f; }
        public Color GetColor(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is Color ? (Color)v : new Color(0, 0, 0, 0); }
        public Vector4 GetVector(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is Vector4 ? (Vector4)v : Vector4.zero; }
        public Texture GetTexture(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) ? v as Texture : null; }

        internal void CopyTo(MaterialPropertyBlock dest)
        {
            dest.m_Props.Clear();
            foreach (var kv in m_Props) dest.m_Props[kv.Key] = kv.Value;
        }
    }
}
