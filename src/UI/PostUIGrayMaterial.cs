/*
 * Grayscale UI effect whose shader and material are static, so every instance shares one material
 * and the last luminance set applies to all of them.
 */
using System;
using UnityEngine;

namespace UI
{
    [AddComponentMenu("[ExUI]/材质/PostUIGrayMaterial")]
    public class PostUIGrayMaterial : BasePostUIMaterial
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [Header("亮度")]
        [Range(0f, 5f)]
        public float luminance = 1f;

        protected override string ShaderName { get { return "UI/DefaultGray"; } }
        protected override Shader Shader { get { if (!m_shader) m_shader = GetShader(ShaderName); return m_shader; } }
        /// <summary>
        /// The material is built on first read with this instance's luminance and the grayscale
        /// keyword turned on.
        /// </summary>
        protected override Material Material { get { if (!m_material) { m_material = CreateMaterial(Shader); m_material.SetFloat(UIShaderConst.Luminance, luminance); m_material.EnableKeyword("UNITY_UI_GRAYSCALE"); } return m_material; } }
        static Shader m_shader;
        static Material m_material;

        /// <summary>
        /// Inspector edits update only an already created material.
        /// </summary>
        private void OnValidate()
        {
            if (!m_material)
            {
                return;
            }

            m_material.SetFloat(UIShaderConst.Luminance, luminance);
            m_material.EnableKeyword("UNITY_UI_GRAYSCALE");
        }
    }
}
