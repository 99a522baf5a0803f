// Stand-in for the Unity engine: Renderer family, Mesh, MeshFilter, CombineInstance (they keep their data; nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    /// <summary>
    /// Keeps renderer, mesh and filter data in memory and draws nothing. Renderers hold a material
    /// array and swap in per-renderer copies on the first read of material or materials, while
    /// MeshFilter copies its shared mesh on the first read of mesh. Mesh stores each array as a
    /// copy and keeps triangles as one index list per sub-mesh. MeshRenderer bounds come from the
    /// filter's mesh bounds, with the eight corners transformed into world space.
    /// </summary>
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }
    public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2 }
    public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
    public enum CompareFunction { Disabled = 0, Never = 1, Less = 2, Equal = 3, LessEqual = 4, Greater = 5, NotEqual = 6, GreaterEqual = 7, Always = 8 }
    public enum CullMode { Off = 0, Front = 1, Back = 2 }
    public enum StencilOp { Keep = 0, Zero = 1, Replace = 2, IncrementSaturate = 3, DecrementSaturate = 4, Invert = 5, IncrementWrap = 6, DecrementWrap = 7 }
    public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }
    public enum CameraEvent { BeforeDepthTexture = 0, AfterDepthTexture = 1, BeforeForwardOpaque = 6, AfterForwardOpaque = 7, BeforeImageEffects = 18, AfterImageEffects = 19, AfterEverything = 20 }
}

namespace UnityEngine
{
    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4, Bones2 = 2 }
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    /// <summary>Base of all renderers: materials (instanced on first `material` read like Unity), bounds, sorting.</summary>
    public class Renderer : Component
    {
        Material[] m_Shared = new Material[0];
        bool m_Instanced;
        MaterialPropertyBlock m_Block;
        Bounds? m_Bounds;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unlike Unity, this does not depend on any camera: it is true whenever the renderer is
        /// enabled and its object is active in the hierarchy.
        /// </summary>
        public virtual bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public int realtimeLightmapIndex { get; set; } = -1;
        public bool receiveShadows { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool castShadows { get { return shadowCastingMode != ShadowCastingMode.Off; } set { shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; } }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        public bool useLightProbes { get; set; }
        public LightProbeUsage lightProbeUsage { get; set; }
        public ReflectionProbeUsage reflectionProbeUsage { get; set; }
        public Transform probeAnchor { get; set; }
        public bool isPartOfStaticBatch { get; internal set; }
        public bool motionVectors { get; set; }
        public Matrix4x4 localToWorldMatrix { get { return transform.localToWorldMatrix; } }
        public Matrix4x4 worldToLocalMatrix { get { return transform.worldToLocalMatrix; } }

        public virtual Bounds bounds
        {
            get { return m_Bounds ?? new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero); }
            set { m_Bounds = value; }
        }

        public Material sharedMaterial
        {
            get { return m_Shared.Length > 0 ? m_Shared[0] : null; }
            set
            {
                if (m_Shared.Length == 0) m_Shared = new Material[1];
                m_Shared[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Shared.Clone(); }
            set { m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = false; }
        }

        void Instance()
        {
            if (m_Instanced) return;
            for (int i = 0; i < m_Shared.Length; i++)
            {
                if (m_Shared[i] == null) continue;
                var m = new Material(m_Shared[i]);
                m.name = m_Shared[i].name + " (Instance)";
                m_Shared[i] = m;
            }
            m_Instanced = true;
        }

        /// <summary>This renderer's own copy of its first material.</summary>
        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; m_Instanced = true; }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])m_Shared.Clone(); }
            set { m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = true; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) { m_Block = null; return; }
            if (m_Block == null) m_Block = new MaterialPropertyBlock();
            properties.CopyTo(m_Block);
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            if (dest == null) return;
            if (m_Block != null) m_Block.CopyTo(dest); else dest.Clear();
        }

        public bool HasPropertyBlock() { return m_Block != null && !m_Block.isEmpty; }
    }

    public class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }

        public override Bounds bounds
        {
            get
            {
                var mf = GetComponent<MeshFilter>();
                if (mf != null && mf.sharedMesh != null) return Mesh.WorldBounds(mf.sharedMesh.bounds, transform);
                return base.bounds;
            }
            set { base.bounds = value; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
        public SkinQuality quality { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public bool skinnedMotionVectors { get; set; }
        Bounds? m_LocalBounds;
        // The shared mesh's bounds until a script sets its own.
        public Bounds localBounds
        {
            get { return m_LocalBounds ?? (sharedMesh != null ? sharedMesh.bounds : default(Bounds)); }
            set { m_LocalBounds = value; }
        }

        public override Bounds bounds
        {
            get { return sharedMesh != null ? Mesh.WorldBounds(sharedMesh.bounds, transform) : base.bounds; }
            set { base.bounds = value; }
        }

        /// <summary>
        /// Unlike Unity, which bakes the current bone pose and blend shapes, this stub copies the
        /// mesh exactly as it is, without skinning.
        /// </summary>
        public void BakeMesh(Mesh mesh)
        {
            if (mesh == null || sharedMesh == null) return;
            mesh.CopyFrom(sharedMesh);
        }

        /// <summary>
        /// This stub always returns 0 and discards any weight that is set, whereas Unity stores a
        /// weight for each blend shape.
        /// </summary>
        public float GetBlendShapeWeight(int index) { return 0f; }
        public void SetBlendShapeWeight(int index, float value) { }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class BillboardRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float widthMultiplier { get; set; } = 1f;
        public int numCapVertices { get; set; }
        public int numCornerVertices { get; set; }

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { Array.Resize(ref m_Positions, Math.Max(0, value)); }
        }
        public int numPositions { get { return positionCount; } set { positionCount = value; } }

        public void SetVertexCount(int count) { positionCount = count; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetPosition(int index, Vector3 position) { if (index >= 0 && index < m_Positions.Length) m_Positions[index] = position; }
        public Vector3 GetPosition(int index) { return index >= 0 && index < m_Positions.Length ? m_Positions[index] : Vector3.zero; }
        public void SetPositions(Vector3[] positions) { if (positions != null) m_Positions = (Vector3[])positions.Clone(); }
        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, m_Positions.Length);
            Array.Copy(m_Positions, positions, n);
            return n;
        }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float minVertexDistance { get; set; } = 0.1f;
        public bool autodestruct { get; set; }
        public bool emitting { get; set; } = true;
        /// <summary>
        /// This stub records no trail points, so this count is always 0 and Clear does nothing,
        /// unlike Unity.
        /// </summary>
        public int positionCount { get { return 0; } }
        public void Clear() { }
    }

    public struct BoneWeight
    {
        public float weight0, weight1, weight2, weight3;
        public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
        public Vector4 lightmapScaleOffset { get; set; }
        public Vector4 realtimeLightmapScaleOffset { get; set; }
    }

    /// <summary>Mesh data: vertices, triangles per sub-mesh, uvs, normals, colours, bounds.</summary>
    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector2[] m_UV = new Vector2[0], m_UV2 = new Vector2[0], m_UV3 = new Vector2[0], m_UV4 = new Vector2[0];
        Color[] m_Colors = new Color[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];
        List<int[]> m_SubMeshes = new List<int[]> { new int[0] };

        public Mesh() { }

        public Bounds bounds { get; set; }
        public int vertexCount { get { return m_Vertices.Length; } }
        /// <summary>
        /// Always true here, even after UploadMeshData(true), which in Unity makes the mesh
        /// unreadable.
        /// </summary>
        public bool isReadable { get { return true; } }
        public int blendShapeCount { get { return 0; } }

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; } }
        public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = value != null ? (Vector4[])value.Clone() : new Vector4[0]; } }
        public Vector2[] uv { get { return (Vector2[])m_UV.Clone(); } set { m_UV = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
        public Vector2[] uv2 { get { return (Vector2[])m_UV2.Clone(); } set { m_UV2 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
        public Vector2[] uv3 { get { return (Vector2[])m_UV3.Clone(); } set { m_UV3 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
        public Vector2[] uv4 { get { return (Vector2[])m_UV4.Clone(); } set { m_UV4 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = value != null ? (Color[])value.Clone() : new Color[0]; } }
        public Color32[] colors32
        {
            get { var r = new Color32[m_Colors.Length]; for (int i = 0; i < r.Length; i++) r[i] = m_Colors[i]; return r; }
            set { m_Colors = new Color[value != null ? value.Length : 0]; for (int i = 0; i < m_Colors.Length; i++) m_Colors[i] = value[i]; }
        }
        public BoneWeight[] boneWeights { get { return (BoneWeight[])m_BoneWeights.Clone(); } set { m_BoneWeights = value != null ? (BoneWeight[])value.Clone() : new BoneWeight[0]; } }
        public Matrix4x4[] bindposes { get { return (Matrix4x4[])m_Bindposes.Clone(); } set { m_Bindposes = value != null ? (Matrix4x4[])value.Clone() : new Matrix4x4[0]; } }

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]);
                if (value >= 1 && m_SubMeshes.Count > value) m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value);
            }
        }

        /// <summary>All sub-meshes' triangles in one list; setting makes one sub-mesh.</summary>
        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                foreach (var s in m_SubMeshes) all.AddRange(s);
                return all.ToArray();
            }
            set { m_SubMeshes = new List<int[]> { value != null ? (int[])value.Clone() : new int[0] }; }
        }

        public int[] GetTriangles(int submesh) { return submesh >= 0 && submesh < m_SubMeshes.Count ? (int[])m_SubMeshes[submesh].Clone() : new int[0]; }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public void SetTriangles(int[] triangles, int submesh) { SetTriangles(triangles, submesh, true); }
        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds)
        {
            if (submesh < 0) return;
            subMeshCount = Math.Max(subMeshCount, submesh + 1);
            m_SubMeshes[submesh] = triangles != null ? (int[])triangles.Clone() : new int[0];
            if (calculateBounds) RecalculateBounds();
        }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles?.ToArray(), submesh, true); }
        /// <summary>
        /// The topology argument is ignored, so GetTopology always reports Triangles, whereas Unity
        /// keeps the topology given for each sub-mesh.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh, true); }
        public MeshTopology GetTopology(int submesh) { return MeshTopology.Triangles; }

        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices?.ToArray(); }
        public void GetVertices(List<Vector3> list) { list.Clear(); list.AddRange(m_Vertices); }
        public void SetNormals(List<Vector3> inNormals) { normals = inNormals?.ToArray(); }
        public void SetTangents(List<Vector4> inTangents) { tangents = inTangents?.ToArray(); }
        public void SetColors(List<Color> inColors) { colors = inColors?.ToArray(); }
        public void SetColors(List<Color32> inColors) { colors32 = inColors?.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs)
        {
            var a = uvs?.ToArray();
            switch (channel) { case 0: uv = a; break; case 1: uv2 = a; break; case 2: uv3 = a; break; case 3: uv4 = a; break; }
        }
        /// <summary>
        /// Only x and y are kept, so the z and w components are dropped, whereas Unity stores all
        /// four.
        /// </summary>
        public void SetUVs(int channel, List<Vector4> uvs)
        {
            var l = new List<Vector2>();
            if (uvs != null) foreach (var v in uvs) l.Add(new Vector2(v.x, v.y));
            SetUVs(channel, l);
        }
        public void GetUVs(int channel, List<Vector2> uvs)
        {
            uvs.Clear();
            var a = channel == 0 ? m_UV : channel == 1 ? m_UV2 : channel == 2 ? m_UV3 : m_UV4;
            uvs.AddRange(a);
        }

        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0]; m_Normals = new Vector3[0]; m_Tangents = new Vector4[0];
            m_UV = new Vector2[0]; m_UV2 = new Vector2[0]; m_UV3 = new Vector2[0]; m_UV4 = new Vector2[0];
            m_Colors = new Color[0]; m_BoneWeights = new BoneWeight[0];
            m_SubMeshes = new List<int[]> { new int[0] };
            bounds = new Bounds();
        }

        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }
        public void Optimize() { }
        /// <summary>
        /// This stub leaves the tangents unchanged; Unity computes them from the normals and UVs.
        /// </summary>
        public void RecalculateTangents() { }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = new Bounds(); return; }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (var v in m_Vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        /// <summary>Area-weighted vertex normals from the triangles.</summary>
        public void RecalculateNormals()
        {
            var n = new Vector3[m_Vertices.Length];
            var t = triangles;
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                int a = t[i], b = t[i + 1], c = t[i + 2];
                if (a >= n.Length || b >= n.Length || c >= n.Length) continue;
                var f = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
                n[a] += f; n[b] += f; n[c] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            m_Normals = n;
        }

        internal void CopyFrom(Mesh src)
        {
            m_Vertices = src.vertices; m_Normals = src.normals; m_Tangents = src.tangents;
            m_UV = src.uv; m_UV2 = src.uv2; m_UV3 = src.uv3; m_UV4 = src.uv4; m_Colors = src.colors;
            m_BoneWeights = src.boneWeights; m_Bindposes = src.bindposes;
            m_SubMeshes = new List<int[]>();
            foreach (var s in src.m_SubMeshes) m_SubMeshes.Add((int[])s.Clone());
            bounds = src.bounds;
        }

        internal override Object CloneObject() { return Copy(); }

        internal Mesh Copy()
        {
            var m = new Mesh();
            m.CopyFrom(this);
            m.name = name;
            return m;
        }

        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true, false); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true, false); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { CombineMeshes(combine, mergeSubMeshes, useMatrices, false); }

        /// <summary>Concatenates the instances' vertex data (moved by their matrices) and triangles.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices, bool hasLightmapData)
        {
            var verts = new List<Vector3>(); var norms = new List<Vector3>(); var tans = new List<Vector4>();
            var uv0 = new List<Vector2>(); var uv1 = new List<Vector2>(); var cols = new List<Color>(); var bw = new List<BoneWeight>();
            var subs = new List<int[]>(); var merged = new List<int>(); var poses = new List<Matrix4x4>();
            if (combine != null)
            {
                foreach (var ci in combine)
                {
                    var m = ci.mesh;
                    if (m == null) continue;
                    int baseIndex = verts.Count, baseBone = poses.Count;
                    int n = m.m_Vertices.Length;
                    var mat = ci.transform;
                    bool move = useMatrices && !mat.Equals(default(Matrix4x4));
                    for (int i = 0; i < n; i++)
                    {
                        verts.Add(move ? mat.MultiplyPoint3x4(m.m_Vertices[i]) : m.m_Vertices[i]);
                        norms.Add(i < m.m_Normals.Length ? (move ? mat.MultiplyVector(m.m_Normals[i]).normalized : m.m_Normals[i]) : Vector3.zero);
                        tans.Add(i < m.m_Tangents.Length ? m.m_Tangents[i] : Vector4.zero);
                        uv0.Add(i < m.m_UV.Length ? m.m_UV[i] : Vector2.zero);
                        uv1.Add(i < m.m_UV2.Length ? m.m_UV2[i] : Vector2.zero);
                        cols.Add(i < m.m_Colors.Length ? m.m_Colors[i] : Color.white);
                        var w = i < m.m_BoneWeights.Length ? m.m_BoneWeights[i] : default(BoneWeight);
                        w.boneIndex0 += baseBone; w.boneIndex1 += baseBone; w.boneIndex2 += baseBone; w.boneIndex3 += baseBone;
                        bw.Add(w);
                    }
                    poses.AddRange(m.m_Bindposes);   // bone indices follow the concatenated bind poses
                    var tri = m.GetTriangles(ci.subMeshIndex);
                    for (int i = 0; i < tri.Length; i++) tri[i] += baseIndex;
                    if (mergeSubMeshes) merged.AddRange(tri); else subs.Add(tri);
                }
            }
            m_Vertices = verts.ToArray(); m_Normals = norms.ToArray(); m_Tangents = tans.ToArray();
            m_UV = uv0.ToArray(); m_UV2 = uv1.ToArray(); m_Colors = cols.ToArray(); m_BoneWeights = bw.ToArray();
            m_UV3 = new Vector2[0]; m_UV4 = new Vector2[0]; m_Bindposes = poses.ToArray();
            m_SubMeshes = mergeSubMeshes ? new List<int[]> { merged.ToArray() } : (subs.Count > 0 ? subs : new List<int[]> { new int[0] });
            RecalculateBounds();
        }

        internal static Bounds WorldBounds(Bounds local, Transform t)
        {
            if (t == null) return local;
            var c = t.TransformPoint(local.center);
            var e = local.extents;
            var b = new Bounds(c, Vector3.zero);
            for (int i = 0; i < 8; i++)
                b.Encapsulate(t.TransformPoint(local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
            return b;
        }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        bool m_Own;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; m_Own = false; }
        }

        /// <summary>This filter's own copy of its mesh (made on first read, like Unity).</summary>
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) { m_Mesh = new Mesh(); m_Own = true; }
                else if (!m_Own) { m_Mesh = m_Mesh.Copy(); m_Own = true; }
                return m_Mesh;
            }
            set { m_Mesh = value; m_Own = true; }
        }
    }
}
