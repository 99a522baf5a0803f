using System;
using UnityEngine;

namespace UI
{
    [AddComponentMenu("[ExUI]/材质/PostUIBlurMaterial")]
    public class PostUIBlurMaterial : BasePostUIMaterial
    {
        /// <summary>
        /// 简易模糊开关
        /// </summary>
        [Header("简易模式")] public bool IsFastBlur = true;

        /// <summary>
        /// 模糊因子
        /// </summary>
        [Header("模糊因子")]
        [Range(0f, 3f)]
        public float blurFactor = 1f;

        /// <summary>
        /// 亮度
        /// </summary>
        [Header("亮度")]
        [Range(0f, 5f)]
        public float luminance = 1f;

        protected override string ShaderName { get { return "UI/DefaultBlur"; } }
        protected override Shader Shader { get { if (!m_shader) m_shader = GetShader(ShaderName); return m_shader; } }
        /// <summary>
        /// A null result is not cached, so creation is retried on the next access.
        /// </summary>
        protected override Material Material { get { if (!m_material) { m_material = CreateMaterial(Shader); OnValidate(); } return m_material; } }
        /// <summary>
        /// Static fields, so every blur component shares one shader and one material. Changing
        /// settings on one component changes all of them.
        /// </summary>
        static Shader m_shader;
        static Material m_material;

        /// <summary>
        /// Runs on inspector edits and on material creation, and only updates an existing material.
        /// Creation applies these fields, so the material starts with the component's settings.
        /// </summary>
        private void OnValidate()
        {
            if (!m_material)
            {
                return;
            }

            if (IsFastBlur)
            {
                m_material.EnableKeyword("UNITY_UI_FASTBLUR");
            }
            else
            {
                m_material.DisableKeyword("UNITY_UI_FASTBLUR");
            }

            m_material.SetFloat(UIShaderConst.BlurFactor, blurFactor);
            m_material.SetFloat(UIShaderConst.Luminance, luminance);
        }
    }
}
