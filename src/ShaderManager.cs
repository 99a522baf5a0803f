// Shader registry: bundle shaders ("shaderEX", AllShaderLoadManagerEx) before Shader.Find, LOD, property ids.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps shaders loaded from the shader bundle in a name-keyed table that lookups check before
/// Shader.Find, and tracks whether the bundle load has finished.
/// </summary>
public class ShaderManager : Singleton<ShaderManager>
{
    public delegate void AllShaderFindComplete(UnityEngine.Object[] allShader);
    public delegate void ShaderFindComplete();

    /// <summary>
    /// These ids are computed once during static initialization, so material calls can pass ints
    /// instead of hashing the property name each time.
    /// </summary>
    public static readonly int MainTexId = Shader.PropertyToID("_MainTex");
    public static readonly int AlphaTexId = Shader.PropertyToID("_AlphaTex");
    public static readonly int AlphaTex2Id = Shader.PropertyToID("_AlphaTex2");
    public static readonly int MaskTexId = Shader.PropertyToID("_MaskTex");
    public static readonly int FlowTexId = Shader.PropertyToID("_FlowTex");
    public static readonly int NormalMapId = Shader.PropertyToID("_NormalMap");
    public static readonly int ColorId = Shader.PropertyToID("_Color");
    public static readonly int ColorIntensityId = Shader.PropertyToID("_ColorIntensity");
    public static readonly int IntensityId = Shader.PropertyToID("_Intensity");
    public static readonly int CutOffId = Shader.PropertyToID("_Cutoff");
    public static readonly int DissloveId = Shader.PropertyToID("_Disslove");
    public static readonly int RimColorId = Shader.PropertyToID("_RimColor");
    public static readonly int RimPower = Shader.PropertyToID("_RimPower");
    public static readonly int UVStrengthId = Shader.PropertyToID("_UVStrength");
    public static readonly int ZeroPosId = Shader.PropertyToID("_ZeroPos");

    public const string DefaultShaderName = "Unlit/Texture";
    public const string DefaultSceneTexShaderName = "T1/Scene/Unlit/Texture";
    /// <summary>
    /// GetTransparentVersion appends this to a shader name, so "Unlit/Texture" pairs with
    /// "Unlit/Texture_Transparent".
    /// </summary>
    public const string TransparentSuffix = "_Transparent";

    /// <summary>
    /// Keyed by Shader.name and filled only through AddShader; a later shader with the same name
    /// replaces the earlier one, and Init empties the table.
    /// </summary>
    private readonly Dictionary<string, Shader> m_shaders = new Dictionary<string, Shader>();
    /// <summary>
    /// This is false from Init or the start of InitAllShader until OnAllShaderLoaded runs;
    /// CheckAllShaderLoadComplete reports it.
    /// </summary>
    private bool m_all_shader_loaded = false;
    private Shader m_scene_tex_shader;
    /// <summary>
    /// Holds the pending callback, which is cleared before it runs so it fires at most once per
    /// InitAllShader call.
    /// </summary>
    private ShaderFindComplete m_on_complete;

    public static ShaderManager instance
    {
        get { return GetInstance(); }
    }

    public Shader SceneTexShader
    {
        get
        {
            // The shader is cached on first use. If this runs before the bundle shaders are
            // registered, the engine's shader stays cached until Init or the setter replaces it. A
            // null result is retried on the next get.
            if (m_scene_tex_shader == null)
                m_scene_tex_shader = FindShader(DefaultSceneTexShaderName, true);
            return m_scene_tex_shader;
        }
        set { m_scene_tex_shader = value; }
    }

    public void Init()
    {
        m_shaders.Clear();
        m_all_shader_loaded = false;
        m_scene_tex_shader = null;
    }

    // Loads every shader of assetbundle/<os>/shader/<bundleName>.unity3d through AllShaderLoadManagerEx,
    // then has it preload the dependency shaders (effects, models, UI 3D, scenes); without the bundle
    // the shaders come from Shader.Find and loading counts as done at once.
    public void InitAllShader(string bundleName, ShaderFindComplete onComplete = null)
    {
        m_all_shader_loaded = false;
        // A call made while an earlier load is still pending overwrites that load's callback.
        m_on_complete = onComplete;
        string path = Util.GetAssetPath("shader/" + bundleName + ".unity3d");
        // Without the bundle, completion and the callback happen synchronously, before
        // InitAllShader returns.
        if (Singleton<ResService>.Instance.GetLocalResourceStatus(path) == LocalResourceStatus.RESOURCE_NOT_FOUND)
        {
            QLog.Log("[keypath] ShaderManager: no shader bundle {0}, using Shader.Find", path);
            OnAllShaderLoaded();
            return;
        }

        QLog.Log("[keypath] ShaderManager InitAllShader {0}", path);
        AllShaderLoadManagerEx.GetInstance().OnIndependentShaderLoad = IndependentShaderLoaded;
        AllShaderLoadManagerEx.GetInstance().LoadIndependentShader(bundleName);
    }

    private void IndependentShaderLoaded(UnityEngine.Object[] all)
    {
        // A null array registers nothing; entries that are not shaders become null through the
        // cast, and AddShader skips them.
        for (int j = 0; all != null && j < all.Length; ++j)
            AddShader(all[j] as Shader);
        // Readiness is signalled right after the dependency load is requested, without waiting for
        // any result from it.
        AllShaderLoadManagerEx.GetInstance().LoadDependencyShader();
        OnAllShaderLoaded();
    }

    private void OnAllShaderLoaded()
    {
        m_all_shader_loaded = true;
        QLog.Log("[keypath] ShaderManager all shaders ready, {0} from bundles", m_shaders.Count);
        // Copying and clearing the callback first lets it start a new InitAllShader without its
        // new callback being wiped.
        ShaderFindComplete cb = m_on_complete;
        m_on_complete = null;
        if (cb != null)
            cb();
    }

    public bool CheckAllShaderLoadComplete()
    {
        return m_all_shader_loaded;
    }

    public void AddShader(Shader shader)
    {
        // Nameless shaders are skipped because the name is the key.
        if (shader == null || string.IsNullOrEmpty(shader.name))
            return;
        m_shaders[shader.name] = shader;
    }

    // Bundle shaders first (filterShaderLoaded), then the engine's.
    public Shader FindShader(string shaderName, bool filterShaderLoaded = true)
    {
        if (string.IsNullOrEmpty(shaderName))
            return null;
        Shader shader;
        // Lookup falls through to Shader.Find when filterShaderLoaded is false, or when the
        // registered entry has been destroyed and compares equal to null.
        if (filterShaderLoaded && m_shaders.TryGetValue(shaderName, out shader) && shader != null)
            return shader;
        shader = Shader.Find(shaderName);
        // The warning is the only signal; null is still returned, so callers must check it.
        if (shader == null)
            QLog.LogWarning("ShaderManager: shader {0} not found", shaderName);
        return shader;
    }

    public Shader GetDefaultShader()
    {
        return FindShader(DefaultShaderName, true);
    }

    // The "_Transparent" twin of a shader, or the shader itself when it has none.
    public Shader GetTransparentVersion(Shader shader)
    {
        if (shader == null)
            return null;
        // An already transparent shader is returned as it is, so the suffix is never doubled.
        if (shader.name.EndsWith(TransparentSuffix))
            return shader;
        string name = shader.name + TransparentSuffix;
        Shader transparent;
        if (!m_shaders.TryGetValue(name, out transparent) || transparent == null)
            transparent = Shader.Find(name);
        // Falls back to the input shader, with no warning, when neither the registry nor
        // Shader.Find has the transparent twin.
        return transparent != null ? transparent : shader;
    }

    public void SetGlobalShaderLOD(int lod)
    {
        // This is an engine-wide limit: every shader then skips SubShaders whose LOD is above this
        // value.
        Shader.globalMaximumLOD = lod;
    }

    public void SetSingleShaderLOD(string shaderName, int lod)
    {
        // A missing shader changes nothing beyond FindShader's warning.
        Shader shader = FindShader(shaderName, true);
        if (shader != null)
            shader.maximumLOD = lod;
    }
}
