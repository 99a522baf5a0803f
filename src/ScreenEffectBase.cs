/*
 * Lets Lua drive a camera effect. Create attaches or reuses this component on the first UI camera,
 * stores a Lua table and its callbacks, and rebuilds a shared full-screen quad. Each Unity
 * callback forwards to the matching Lua function, passing the table. OnDisable hides the quad, and
 * OnDestroy calls Lua and then disposes every reference through Clear.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

[RequireComponent(typeof(Camera))]
public class ScreenEffectBase : MonoBehaviour{
    /// <summary>
    /// Sole argument to every Lua callback; disposed with the functions in Clear.
    /// </summary>
    LuaTable table;
    LuaFunction onPreRender;
    LuaFunction onEnable;
    LuaFunction onDisable;
    LuaFunction onDestroy;
    LuaFunction onRenderImage;
    LuaFunction onPostRender;
    LuaFunction onUpdate;
    LuaFunction onLateUpdate;
    /// <summary>
    /// Static, so every instance shares one quad object, mesh and renderer.
    /// </summary>
    public static Renderer render = null;
    public static Mesh mesh;
    private static GameObject meshObj;

    public static ScreenEffectBase Create(LuaTable table, LuaFunction onPreRender, LuaFunction onEnable,
        LuaFunction onDisable, LuaFunction onDestroy, LuaFunction onPostRender, LuaFunction onUpdate, LuaFunction onLateUpdate)
    {
        var camera = UICamera.list[0].GetComponent<Camera>();
        if (camera == null)
        {
            return null;
        }else
        {
            // Reusing the component keeps at most one instance per camera; a repeat call replaces
            // its callbacks.
            var ret = camera.gameObject.GetComponent<ScreenEffectBase>();
            if (ret == null)
            {
                ret = camera.gameObject.AddComponent<ScreenEffectBase>();
            }
            ret.table = table;
            ret.onPreRender = onPreRender;
            ret.onEnable = onEnable;
            ret.onDisable = onDisable;
            ret.onDestroy = onDestroy;
            ret.onPostRender = onPostRender;
            ret.onUpdate = onUpdate;
            ret.onLateUpdate = onLateUpdate;

            //设置Mesh
            if (meshObj == null)
            {
                meshObj = new GameObject("ScreenEffectMesh");
                meshObj.layer = CommonConst.UINormalLayer;
                mesh = meshObj.AddComponent<MeshFilter>().mesh;
                render = meshObj.AddComponent<MeshRenderer>(); ;
            }
            var go = meshObj.transform;
            // A world-origin, unit-scale, unrotated transform lets the world points from
            // ScreenToWorldPoint serve directly as vertex positions.
            go.parent = null;
            go.localPosition = Vector3.zero;
            go.localScale = Vector3.one;
            go.localRotation = Quaternion.identity;

            List<Vector3> verts = new List<Vector3>();
            Vector3 v1 = Vector3.zero, v2 = Vector3.zero, v3 = Vector3.zero, v4 = Vector3.zero;

            // summaryHeight holds the width and is used for x, and summaryWidth holds the height
            // and is used for y. On a 1920x1080 screen the corners are (0,0), (0,1080),
            // (1920,1080) and (1920,0), each at depth 1 in front of the camera.
            int summaryHeight = Screen.width;
            int summaryWidth = Screen.height;

            v1.z = 1; v2.z = 1; v3.z = 1; v4.z = 1;
            v2.y = summaryWidth;
            v3.x = summaryHeight; v3.y = summaryWidth;
            v4.x = summaryHeight;

            var screenWorldPos = go.transform;
            v1 = camera.ScreenToWorldPoint(v1);
            v2 = camera.ScreenToWorldPoint(v2);
            v3 = camera.ScreenToWorldPoint(v3);
            v4 = camera.ScreenToWorldPoint(v4);

            // Six separate vertices form triangles v1,v2,v3 and v3,v4,v1, and the UVs map the
            // bottom-left corner to (0,0).
            verts.Add(v1);
            verts.Add(v2);
            verts.Add(v3);
            verts.Add(v3);
            verts.Add(v4);
            verts.Add(v1);

            List<Vector2> uv = new List<Vector2>();
            uv.Add(new Vector2(0f, 0f));
            uv.Add(new Vector2(0f, 1f));
            uv.Add(new Vector2(1f, 1f));
            uv.Add(new Vector2(1f, 1f));
            uv.Add(new Vector2(1f, 0f));
            uv.Add(new Vector2(0f, 0f));

            // 索引位表
            List<int> triangles = new List<int>();
            triangles.Add(0);
            triangles.Add(1);
            triangles.Add(2);
            triangles.Add(3);
            triangles.Add(4);
            triangles.Add(5);

            // Vertices are set before triangles so that the indices 0 to 5 are valid when checked.
            // RecalculateBounds makes culling use the new corners.
            mesh.vertices = verts.ToArray();
            mesh.triangles = triangles.ToArray();
            mesh.uv = uv.ToArray();
            mesh.RecalculateBounds();

            // OnInit shows the quad and calls Lua onEnable; it needs meshObj, which the steps
            // above guarantee.
            ret.enabled = true;
            ret.OnInit();

            return ret;
        }
    }

    /// <summary>
    /// Disposes each Lua reference and sets it to null, so later callbacks do nothing.
    /// </summary>
    public void Clear()
    {
        if (onPreRender != null)
        {
            onPreRender.Dispose();
            onPreRender = null;
        }
        if (onEnable != null)
        {
            onEnable.Dispose();
            onEnable = null;
        }
        if (onDisable != null)
        {
            onDisable.Dispose();
            onDisable = null;
        }
        if (onDestroy != null)
        {
            onDestroy.Dispose();
            onDestroy = null;
        }
        if (onRenderImage != null)
        {
            onRenderImage.Dispose();
            onRenderImage = null;
        }
        if (onPostRender != null)
        {
            onPostRender.Dispose();
            onPostRender = null;
        }
        if(onUpdate != null)
        {
            onUpdate.Dispose();
            onUpdate = null;
        }
        if(onLateUpdate != null)
        {
            onLateUpdate.Dispose();
            onLateUpdate = null;
        }
        if(table != null)
        {
            table.Dispose();
            table = null;
        }
    }

    /// <summary>
    /// Lua onDestroy must run before Clear, which disposes both the function and the table.
    /// </summary>
    void OnDestroy()
    {
        if (onDestroy != null)
        {
            onDestroy.Call(table);
        }
        Clear();
    }

    void Update()
    {
        if (onUpdate != null)
        {
            onUpdate.Call(table);
        }
    }

    void LateUpdate()
    {
        if (onLateUpdate != null)
        {
            onLateUpdate.Call(table);
        }
    }

    void OnInit()
    {
        meshObj.SetActive(true);

        if (onEnable != null)
        {
            onEnable.Call(table);
        }
    }

    void OnDisable()
    {
        meshObj.SetActive(false);

        if (onDisable != null)
        {
            onDisable.Call(table);
        }
    }

    void OnPreRender()
    {
        if (onPreRender != null)
        {
            onPreRender.Call(table);
        }
    }

    void OnPostRender()
    {
        if (onPostRender != null)
        {
            onPostRender.Call(table);
        }
    }
}
