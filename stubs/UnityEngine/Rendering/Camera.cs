// Stand-in for the Unity engine: Camera (keeps its settings, projects points; renders nothing), Projector, Light.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum OpaqueSortMode { Default = 0, FrontToBack = 1, NoDistanceSort = 2 }
    public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2, CustomAxis = 3 }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        public static CameraCallback onPreCull;
        public static CameraCallback onPreRender;
        public static CameraCallback onPostRender;


        Matrix4x4? m_Projection, m_WorldToCamera;
        Shader m_Replacement;
        string m_ReplacementTag;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        /// <summary>
        /// A player-settings path reads as Forward in this stub, whereas Unity reports the path the
        /// camera actually renders with, taken from the player settings and what the hardware
        /// supports.
        /// </summary>
        public RenderingPath actualRenderingPath { get { return renderingPath == RenderingPath.UsePlayerSettings ? RenderingPath.Forward : renderingPath; } }
        public bool allowHDR { get; set; }
        public bool hdr { get { return allowHDR; } set { allowHDR = value; } }
        public bool allowMSAA { get; set; } = true;
        public bool useOcclusionCulling { get; set; } = true;
        public DepthTextureMode depthTextureMode { get; set; }
        public bool layerCullSpherical { get; set; }
        public float[] layerCullDistances { get { return (float[])m_LayerCull.Clone(); } set { if (value != null) Array.Copy(value, m_LayerCull, Math.Min(32, value.Length)); } }
        float[] m_LayerCull = new float[32];
        public OpaqueSortMode opaqueSortMode { get; set; }
        public TransparencySortMode transparencySortMode { get; set; }
        public int targetDisplay { get; set; }
        /// <summary>
        /// Always false in this stub, whereas Unity reports true while the camera renders in
        /// stereo.
        /// </summary>
        public bool stereoEnabled { get { return false; } }
        public bool clearStencilAfterLightingPass { get; set; }

        float m_Aspect = -1f;
        public float aspect
        {
            get { return m_Aspect > 0 ? m_Aspect : (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); }
            set { m_Aspect = value; }
        }
        public void ResetAspect() { m_Aspect = -1f; }

        int TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        int TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        public Rect pixelRect
        {
            get { var r = rect; return new Rect(r.x * TargetWidth, r.y * TargetHeight, r.width * TargetWidth, r.height * TargetHeight); }
            set { rect = new Rect(value.x / Math.Max(1, TargetWidth), value.y / Math.Max(1, TargetHeight), value.width / Math.Max(1, TargetWidth), value.height / Math.Max(1, TargetHeight)); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }

        public Matrix4x4 projectionMatrix
        {
            get { return m_Projection ?? (orthographic ? Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane) : Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane)); }
            set { m_Projection = value; }
        }
        public void ResetProjectionMatrix() { m_Projection = null; }

        public Matrix4x4 worldToCameraMatrix
        {
            get { return m_WorldToCamera ?? (Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix); }
            set { m_WorldToCamera = value; }
        }
        public void ResetWorldToCameraMatrix() { m_WorldToCamera = null; }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

        /// <summary>The first enabled camera tagged MainCamera in the running scene.</summary>
        public static Camera main
        {
            get
            {
                foreach (var c in FindObjectsOfType<Camera>())
                    if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public static Camera current { get; internal set; }
        public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }
        public static int GetAllCameras(Camera[] cameras)
        {
            var all = allCameras;
            int n = Math.Min(all.Length, cameras.Length);
            Array.Copy(all, cameras, n);
            return n;
        }

        /// <summary>Nothing is drawn; the pre/post callbacks still run.</summary>
        public void Render()
        {
            var prev = current;
            current = this;
            onPreCull?.Invoke(this);
            onPreRender?.Invoke(this);
            onPostRender?.Invoke(this);
            current = prev;
        }
        /// <summary>
        /// The shader and tag are ignored here and only the callbacks run, whereas Unity renders
        /// with the replacement shader.
        /// </summary>
        public void RenderWithShader(Shader shader, string replacementTag) { Render(); }
        /// <summary>
        /// Renders nothing yet always returns true, whereas Unity draws the scene into the
        /// cubemap's faces and returns false when it cannot.
        /// </summary>
        public bool RenderToCubemap(Cubemap cubemap) { return true; }
        public bool RenderToCubemap(RenderTexture cubemap) { return true; }

        public void SetReplacementShader(Shader shader, string replacementTag) { m_Replacement = shader; m_ReplacementTag = replacementTag; }
        public void ResetReplacementShader() { m_Replacement = null; m_ReplacementTag = null; }

        public void CopyFrom(Camera other)
        {
            if (other == null) return;
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
            rect = other.rect; targetTexture = other.targetTexture; renderingPath = other.renderingPath;
            allowHDR = other.allowHDR; allowMSAA = other.allowMSAA; useOcclusionCulling = other.useOcclusionCulling;
            depthTextureMode = other.depthTextureMode; m_Aspect = other.m_Aspect;
            m_Projection = other.m_Projection; m_WorldToCamera = other.m_WorldToCamera;
            Array.Copy(other.m_LayerCull, m_LayerCull, 32);
            if (transform != null && other.transform != null)
            {
                transform.position = other.transform.position;
                transform.rotation = other.transform.rotation;
            }
        }

        // Projection with the camera's position, rotation, field of view / orthographic size and pixel rect.
        Vector3 ToCamera(Vector3 world) { return Quaternion.Inverse(transform.rotation) * (world - transform.position); }
        Vector3 FromCamera(Vector3 local) { return transform.rotation * local + transform.position; }

        Vector2 HalfExtent(float z)
        {
            if (orthographic) return new Vector2(orthographicSize * aspect, orthographicSize);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            return new Vector2(t * aspect, t);
        }

        /// <summary>
        /// Works from the transform, the field of view or orthographic size, and the aspect alone,
        /// so a projectionMatrix or worldToCameraMatrix set by hand has no effect here, whereas
        /// Unity projects through the camera's matrices.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var l = ToCamera(position);
            var h = HalfExtent(l.z);
            if (h.x == 0 || h.y == 0) return new Vector3(0.5f, 0.5f, l.z);
            return new Vector3((l.x / h.x + 1f) * 0.5f, (l.y / h.y + 1f) * 0.5f, l.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var h = HalfExtent(position.z);
            return FromCamera(new Vector3((position.x * 2f - 1f) * h.x, (position.y * 2f - 1f) * h.y, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.width != 0 ? (position.x - r.x) / r.width : 0f, r.height != 0 ? (position.y - r.y) / r.height : 0f, position.z);
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            var a = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var b = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(a, (b - a).normalized);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float bounceIntensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public float shadowBias { get; set; } = 0.05f;
        public int cullingMask { get; set; } = -1;
        public LightRenderMode renderMode { get; set; }
        public Texture cookie { get; set; }
        public float cookieSize { get; set; } = 10f;
    }

    public class Projector : Behaviour
    {
        public float nearClipPlane { get; set; } = 0.1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
        public float aspectRatio { get; set; } = 1f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 10f;
        public int ignoreLayers { get; set; }
        public Material material { get; set; }
    }

    public class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    public class FlareLayer : Behaviour { }
}
