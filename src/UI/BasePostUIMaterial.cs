/*
 * Assigns the material a subclass supplies through Material to the MaskableGraphic on the same
 * object on Awake or Reset, and clears it on destroy or on request.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class BasePostUIMaterial : BasePostMaterial
    {
        private MaskableGraphic graphic;
        protected virtual string ShaderName { get { return string.Empty; } }
        protected virtual Shader Shader { get { return null; } }
        /// <summary>
        /// These defaults return nothing, so this base class on its own never assigns a material.
        /// </summary>
        protected virtual Material Material { get { return null; } }

        private void SetMaterial()
        {
            graphic = GetComponent<MaskableGraphic>();
            if (!graphic)
            {
                return;
            }

            if (!Material)
            {
                return;
            }

            graphic.material = Material;
        }

        private void Awake()
        {
            SetMaterial();
        }

        private void OnDestroy()
        {
            if (!graphic)
            {
                return;
            }

            // Clears the graphic's material only when a material exists; reading Material here
            // runs the subclass getter.
            if (!Material)
            {
                return;
            }

            graphic.material = null;
        }

        private void Reset()
        {
            SetMaterial();
        }

        public void SetMaterialEnable(bool enable)
        {
            if (enable)
            {
                SetMaterial();
            }
            else
            {
                // Disabling needs a graphic found by an earlier SetMaterial call; before that it
                // does nothing.
                if (!graphic)
                {
                    return;
                }

                graphic.material = null;
            }
        }
    }
}
