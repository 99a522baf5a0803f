/*
 * Base component for material effects: it looks up shaders through ShaderManager, builds materials
 * only from shaders the device supports, and disables itself when the platform lacks image effects
 * or render textures.
 */
using UnityEngine;

namespace UI
{
    [DisallowMultipleComponent]
    [ExecuteInEditMode]
    public class BasePostMaterial : MonoBehaviour
    {
        protected Shader GetShader(string shaderName)
        {
            return ShaderManager.GetInstance().FindShader(shaderName, true);
        }

        /// <summary>
        /// Returns null for a missing or unsupported shader, so callers must handle a null
        /// material.
        /// </summary>
        protected Material CreateMaterial(Shader shader)
        {
            if (shader == null)
            {
                return null;
            }
            if (!shader.isSupported) // some graphics cards do not support the shader
            {
                return null;
            }

            Material material = new Material(shader);
            // DontSave keeps the material out of saved scenes and out of unused asset unloading.
            material.hideFlags = HideFlags.DontSave;
            return material;
        }

        /// <summary>
        /// Only ever disables the component; it never re-enables it when support is present.
        /// </summary>
        protected void CheckImageEffects()
        {
            bool supported = CheckImageEffectsSupport();

            if (!supported)
            {
                NotSupported();
            }
        }

        protected bool CheckImageEffectsSupport()
        {
            if (!SystemInfo.supportsImageEffects || !SystemInfo.supportsRenderTextures)
            {
                Debug.LogWarning("This platform does not support image effects or render textures.");
                return false;
            }
            return true;
        }

        protected void NotSupported()
        {
            enabled = false;
        }
    }
}
