/*
 * Holds a shader keyword name and two shader property IDs; the IDs are computed once with
 * Shader.PropertyToID when the class is first used, so material calls can pass integers instead of
 * names.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace UI
{
    public static class UIShaderConst
    {
        /// <summary>
        /// Keyword_UNITY_UI_FASTBLUR
        /// </summary>
        public const string Keyword_UNITY_UI_FASTBLUR = "UNITY_UI_FASTBLUR";

        /// <summary>
        /// Luminance
        /// </summary>
        public static readonly int Luminance = Shader.PropertyToID("_Luminance");

        /// <summary>
        /// BlurFactor
        /// </summary>
        public static readonly int BlurFactor = Shader.PropertyToID("_BlurFactor");
    }
}
