/*
 * Spawns decorative flower quads on ground cells and animates them when a force hits a cell.
 * CreateGrass builds a random-sized quad mesh under a persistent root and groups it by a rounded
 * x:-z key; all flowers share one lazily created material. AddForce sets a target on every flower
 * in a cell, and Update moves each flower's force toward that target, lets it decay, and writes
 * the result into the mesh's third UV channel. ChangeNewScene must run before the first
 * CreateGrass, since it creates the root that new flowers are parented to.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

// 功能：缤纷草坪游戏玩法的花朵生成管理

public class GrassManager : Singleton<GrassManager>
{
    /// <summary>
    /// Per-flower animation state: the object, its own mesh (rewritten on each dirty frame), the
    /// current force, and the target that Update climbs toward; float.MinValue means no pending
    /// target.
    /// </summary>
    private class FlowersInfo
    {
        public GameObject go;

        public Mesh goMesh;

        public float realForces;

        public float targetForce;

        public FlowersInfo(GameObject go, Mesh mesh, float forces)
        {
            this.go = go;
            this.goMesh = mesh;
            this.realForces = forces;
            this.targetForce = float.MinValue;
        }
    }

    Texture2D mTex;
    Material mMat;

    /// <summary>
    /// Keyed by "x:y" cell strings; several flowers can share one cell, and AddForce pushes them
    /// all together.
    /// </summary>
    Dictionary<string, List<FlowersInfo>> flowers = new Dictionary<string, List<FlowersInfo>>();

    /// <summary>
    /// Static and kept across scene loads; it is recreated whenever Unity reports it as destroyed.
    /// </summary>
    static GameObject flowerRoot;

    public static new GrassManager GetInstance()
    {
        return Singleton<GrassManager>.GetInstance();
    }

    // 切换场景, 清除所有花朵数据, 使用静态变量则必须显示清除
    public void ChangeNewScene()
    {
        foreach(var v in flowers)
        {
            var info = v.Value;
            for(int i =0; i < info.Count; ++i)
            {
                var flowerInfo = info[i];
                Object.Destroy(flowerInfo.go);
            }
        }
        flowers.Clear();

        if (flowerRoot == null)
        {
            flowerRoot = new GameObject("flower_root");
            Object.DontDestroyOnLoad(flowerRoot);
        }
    }

    public void Update()
    {
        foreach(var v in flowers)
        {
            var info = v.Value;
            for(int i= 0; i < info.Count; ++i)
            {
                var cur = info[i];

                bool dirty = false;
                // The force rises 0.4 per frame toward a target, then falls 0.04 per frame to just
                // below zero. Example: with a target of 1, a force starting at -0.01 goes 0.39,
                // 0.79, 1.19. The overshoot clears the target, and about 30 decay frames bring
                // 1.19 back to roughly -0.01, where it stops being dirty.
                if (cur.realForces < cur.targetForce)
                {
                    cur.realForces += 0.4f;

                    dirty = true;
                    if (cur.realForces > cur.targetForce)
                        cur.targetForce = float.MinValue;
                }
                else if(cur.realForces > 0)
                {
                    cur.realForces -= 0.04f;

                    dirty = true;
                }

                if(dirty)
                {
                    Mesh mesh = cur.goMesh;
                    // Only the top two vertices (indices 2 and 3) get their x shifted by the
                    // force; the bottom edge keeps the base values set in CreateGrassMesh.
                    List<Vector2> uvs = new List<Vector2>();
                    uvs.Add(new Vector2(1, 161f)); uvs.Add(new Vector2(1, 161f));
                    uvs.Add(new Vector2(1 + cur.realForces, 161f)); uvs.Add(new Vector2(1 + cur.realForces, 161f));
                    mesh.SetUVs(2, uvs);
                }
            }
        }
    }

    public void CreateGrass(Vector3 pos)
    {
        // Cells are keyed by rounded x and negated z, so AddForce callers must pass the same pair;
        // e.g. pos (3.6, 0, -7.2) gives "4:7".
        string key = string.Format("{0}:{1}", System.Convert.ToInt32(pos.x), System.Convert.ToInt32(-pos.z));

        GameObject mObj = new GameObject("qnyh_flower");
        mObj.transform.parent = flowerRoot.transform;

        MeshFilter mf = mObj.AddComponent<MeshFilter>();
        Mesh mesh = CreateGrassMesh(Random.Range(1.5f, 2f), Random.Range(1f, 2.5f));
        mf.mesh = mesh;

        // One material and texture are shared by every flower and built on first use.
        if (mMat == null || mTex == null)
        {
            mMat = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/Flower", true));
            mTex = SyncResLoader.LoadTexture("textures/flowers.png");
            mMat.mainTexture = mTex;
        }

        MeshRenderer mr = mObj.AddComponent<MeshRenderer>();
        mr.material = mMat;

        // 基于中心在 -1~1 偏移
        float xOffset = Random.Range(-1f, 1f);
        float yOffset = Random.Range(-1f, 1f);
        pos = new Vector3(pos.x + xOffset, pos.y + yOffset, pos.z - yOffset);

        mObj.transform.position = pos;
        mObj.transform.rotation = Quaternion.Euler(new Vector3(60, 0, 0));

        int rotY = Random.Range(-30, 30);
        mObj.transform.Rotate(Vector3.up, rotY);

        if (flowers.ContainsKey(key))
            flowers[key].Add(new FlowersInfo(mObj, mesh, -0.01f));
        else
        {
            List<FlowersInfo> info = new List<FlowersInfo>();
            info.Add(new FlowersInfo(mObj, mesh, -0.01f));

            flowers.Add(key, info);
        }
    }

    static Mesh CreateGrassMesh(float width, float height)
    {
        Mesh mesh = new Mesh();

        mesh.name = "ScriptedMesh";
        // Vertices 0-1 form the bottom edge at y 0 and vertices 2-3 the top at the given height;
        // the triangles below wind 0,2,1 and 0,3,2 over them.
        mesh.vertices = new Vector3[] { new Vector3(-width / 2, 0, 0), new Vector3(width / 2, 0, 0), new Vector3(width / 2, height, 0), new Vector3(-width / 2, height, 0) };
        
        mesh.uv = new Vector2[] { new Vector2(0.01f, 0.01f), new Vector2(0.1875f, 0.01f), new Vector2(0.1875f, 0.1875f), new Vector2(0.01f, 0.1875f) };
        // 基于花朵高度[1,2.5], 图片高度192像素
        float yRot = 0.2f * Random.Range(0.8f, 1.2f) * height / 2.5f;
        float param = 90 * Random.Range(0.8f, 1.2f);
        mesh.SetUVs(1, new List<Vector4> { new Vector4(0, 0.93f, 1.01f, 0), new Vector4(0, 0.93f, 1.01f, 0), new Vector4(1, yRot, param, 0), new Vector4(1, yRot, param, 0) });
        mesh.SetUVs(2, new List<Vector2> { new Vector2(1, 161f), new Vector2(1, 161f), new Vector2(1, 161f), new Vector2(1, 161f) });

        mesh.tangents = new Vector4[] { new Vector4(0, 0.93f, 1.01f), new Vector4(0, 0.93f, 1.01f), new Vector4(1, 0.77f, 60.5f), new Vector4(1, 0.77f, 60.5f) };
        mesh.triangles = new int[] { 0, 2, 1, 0, 3, 2 };
        mesh.RecalculateNormals();

        return mesh;
    }

    public void AddForce(int x,int y,float force)
    {
        // Matches the keys built by CreateGrass; an unknown cell is ignored. A new call overwrites
        // any pending target.
        string key = string.Format("{0}:{1}", x, y);
        if (flowers.ContainsKey(key))
        {
            var info = flowers[key];

            for (int i = 0; i < info.Count; ++i)
            {
                info[i].targetForce = force;
            }
        }
    }

    [DoNotToLua]
    public void OnDestroy()
    {
        // Destroys every flower before the root itself is destroyed.
        ChangeNewScene();

        Object.Destroy(flowerRoot);
    }
}
