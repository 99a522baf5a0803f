/*
 * Brightness UI effect sharing one static material across all its instances, so a luminance change
 * on any instance affects every graphic using it.
 */
using System;
using UnityEngine;

namespace UI
{
    [AddComponentMenu("[ExUI]/材质/PostUILuminanceMaterial")]
    public class PostUILuminanceMaterial : BasePostUIMaterial
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [Header("亮度")]
        [Range(0f, 5f)]
        public float luminance = 1f;

        protected override string ShaderName { get { return "UI/DefaultLuminance"; } }
        protected override Shader Shader { get { if (!m_shader) m_shader = GetShader(ShaderName); return m_shader; } }
        /// <summary>
        /// The first read creates the material and seeds it with this instance's luminance.
        /// </summary>
        protected override Material Material { get { if (!m_material) { m_material = CreateMaterial(Shader); m_material.SetFloat(UIShaderConst.Luminance, luminance); } return m_material; } }
        static Shader m_shader;
        static Material m_material;

        /// <summary>
        /// Skips edits made before the material exists.
        /// </summary>
        private void OnValidate()
        {
            if (!m_material)
            {
                return;
            }

            m_material.SetFloat(UIShaderConst.Luminance, luminance);
        }
    }
}
