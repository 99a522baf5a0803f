// Stand-in for the Unity engine: Graphics, GL, QualitySettings, lightmaps, RenderSettings, StaticBatchingUtility (settings kept, nothing drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Graphics
    {
        public static RenderTexture activeColorBuffer { get { return RenderTexture.active; } }

        /// <summary>Copies nothing; only makes dest the active target as Unity does.</summary>
        public static void Blit(Texture source, RenderTexture dest) { RenderTexture.active = dest; }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { RenderTexture.active = dest; }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { RenderTexture.active = dest; }
        public static void Blit(Texture source, Material mat) { }
        public static void Blit(Texture source, Material mat, int pass) { }
        public static void Blit(Texture source, RenderTexture dest, Vector2 scale, Vector2 offset) { RenderTexture.active = dest; }
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation, int materialIndex) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix, int materialIndex) { }
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
        public static void ClearRandomWriteTargets() { }
    }

    public static class GL
    {
        public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1, LINE_STRIP = 2;
        public static bool invertCulling { get; set; }
        public static bool wireframe { get; set; }
        public static bool sRGBWrite { get; set; }
        public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;

        /// <summary>
        /// Immediate-mode calls do nothing here, so no lines or triangles are drawn, unlike Unity's
        /// GL, which submits them to the active target.
        /// </summary>
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
        public static void Vertex(Vector3 v) { }
        public static void TexCoord(Vector3 v) { }
        public static void TexCoord2(float x, float y) { }
        public static void TexCoord3(float x, float y, float z) { }
        public static void MultiTexCoord2(int unit, float x, float y) { }
        public static void Color(Color c) { }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void LoadIdentity() { }
        public static void LoadPixelMatrix() { }
        public static void LoadPixelMatrix(float left, float right, float bottom, float top) { }
        public static void LoadProjectionMatrix(Matrix4x4 mat) { }
        public static void MultMatrix(Matrix4x4 m) { }
        public static void Viewport(Rect pixelRect) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth) { }
        public static void Flush() { }
        public static void IssuePluginEvent(int eventID) { }
        public static void IssuePluginEvent(IntPtr callback, int eventID) { }
        /// <summary>
        /// Returns the matrix unchanged, whereas Unity adjusts it to the graphics API's depth range
        /// and texture orientation.
        /// </summary>
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) { return proj; }
    }

    public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }
    public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
    public enum ShadowProjection { CloseFit = 0, StableFit = 1 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }

    /// <summary>Quality levels and settings; the current level is kept.</summary>
    public static class QualitySettings
    {
        static int s_Level = 2;
        public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = Mathf.Clamp(index, 0, names.Length - 1); }
        public static void IncreaseLevel() { SetQualityLevel(s_Level + 1); }
        public static void DecreaseLevel() { SetQualityLevel(s_Level - 1); }
        public static void IncreaseLevel(bool applyExpensiveChanges) { IncreaseLevel(); }
        public static void DecreaseLevel(bool applyExpensiveChanges) { DecreaseLevel(); }

        public static int pixelLightCount { get; set; } = 2;
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; } = 1;
        public static int masterTextureLimit { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static int particleRaycastBudget { get; set; } = 256;
        public static bool softParticles { get; set; }
        public static bool softVegetation { get; set; }
        public static bool realtimeReflectionProbes { get; set; }
        public static bool billboardsFaceCameraPosition { get; set; }
        public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
        public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;
        public static ShadowProjection shadowProjection { get; set; }
        public static float shadowDistance { get; set; } = 40f;
        public static int shadowCascades { get; set; } = 1;
        public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static int asyncUploadTimeSlice { get; set; } = 2;
        public static int asyncUploadBufferSize { get; set; } = 4;
        /// <summary>
        /// Both always report Gamma in this stub, whereas Unity reports Linear when the project
        /// uses linear color space.
        /// </summary>
        public static ColorSpace activeColorSpace { get { return ColorSpace.Gamma; } }
        public static ColorSpace desiredColorSpace { get { return ColorSpace.Gamma; } }
    }

    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1, SeparateDirectional = 2, Single = 0, Dual = 1, Directional = 2 }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D lightmapDir { get; set; }
        public Texture2D shadowMask { get; set; }
        public Texture2D lightmapLight { get { return lightmapColor; } set { lightmapColor = value; } }
        public Texture2D lightmapFar { get { return lightmapColor; } set { lightmapColor = value; } }
        public Texture2D lightmapNear { get { return lightmapDir; } set { lightmapDir = value; } }
    }

    public sealed class LightProbes : Object
    {
        /// <summary>
        /// Always zero here, whereas Unity counts the probes baked into the scene.
        /// </summary>
        public int count { get { return 0; } }
    }

    public static class LightmapSettings
    {
        static LightmapData[] s_Maps = new LightmapData[0];
        public static LightmapData[] lightmaps { get { return (LightmapData[])s_Maps.Clone(); } set { s_Maps = value != null ? (LightmapData[])value.Clone() : new LightmapData[0]; } }
        public static LightmapsMode lightmapsMode { get; set; }
        public static LightProbes lightProbes { get; set; }
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = Color.gray;
        public static Color ambientSkyColor { get { return ambientLight; } set { ambientLight = value; } }
        public static Color ambientEquatorColor { get; set; } = Color.gray;
        public static Color ambientGroundColor { get; set; } = Color.gray;
        public static float ambientIntensity { get; set; } = 1f;
        public static AmbientMode ambientMode { get; set; }
        public static Material skybox { get; set; }
        public static Light sun { get; set; }
        public static float haloStrength { get; set; }
        public static float flareStrength { get; set; }
        public static float reflectionIntensity { get; set; } = 1f;
        public static Texture customReflection { get; set; }
    }

    /// <summary>Static batching has no meaning without drawing: does nothing.</summary>
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
    }
}
