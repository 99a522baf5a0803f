/*
 * Clips particle effects to a UI rect. Each particle renderer's material is switched to a clip
 * shader variant when one exists, and it receives the rect's corners in world space as _Area.
 * Begin does all of this once, so later rect moves are not followed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ParticleSystemClipper : MonoBehaviour
{
    public RectTransform m_rectTrans;
    private Transform m_canvas;
    private float m_halfWidth;
    private float m_halfHeight;
    private float m_canvasScale;
    private List<Material> m_materialList = new List<Material>();

    public void Begin(RectTransform rect, bool is_share_material)
    {
        m_rectTrans = rect;
        m_canvas = GameObject.Find("UICanvasRoot").transform;

        ParticleSystem[] ps_list = this.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0, max = ps_list.Length; i < max; ++i)
        {
            ParticleSystem ps = ps_list[i];
            // With is_share_material, the shared material is edited, which affects every renderer
            // using it. Otherwise each renderer gets its own material instance.
            Material material = is_share_material ? ps.GetComponent<Renderer>().sharedMaterial : ps.GetComponent<Renderer>().material;
            m_materialList.Add(material);

            if (!material.shader.name.Contains("Clip"))
            {
                Shader shader = ShaderManager.GetInstance().FindShader(material.shader.name + "Clip", true);
                if (shader != null)
                {
                    // Assigning a shader resets renderQueue to the shader's default, so the old
                    // value is saved and restored.
                    int renderQueue = material.renderQueue;
                    material.shader = shader;
                    material.renderQueue = renderQueue;
                }
            }
        }

        // The half extents are in the parent's local units; the parent's TransformPoint applies
        // the canvas scale.
        m_canvasScale = m_canvas.localScale.x;
        m_halfWidth = m_rectTrans.sizeDelta.x * 0.5f;
        m_halfHeight = m_rectTrans.sizeDelta.y * 0.5f;
        Vector4 area = CalculateArea(m_rectTrans.localPosition);

        for (int i = 0, max = m_materialList.Count; i < max; ++i)
        {
            m_materialList[i].SetVector("_Area", area);
        }
    }

    /// <summary>
    /// Example: local position (100, 50) with size 200×100 gives corners (0, 0) and (200, 100). The
    /// parent then maps these to world points.
    /// </summary>
    private Vector4 CalculateArea(Vector3 position)
    {
        float x = position.x - m_halfWidth;
        float y = position.y - m_halfHeight;
        float z = position.x + m_halfWidth;
        float w = position.y + m_halfHeight;

        float localZ = position.z;
        Vector3 xy = m_rectTrans.parent.TransformPoint(new Vector3(x, y, localZ));
        Vector3 zw = m_rectTrans.parent.TransformPoint(new Vector3(z, w, localZ));

        return new Vector4{ x = xy.x, y = xy.y, z = zw.x, w = zw.y };
    }
}
