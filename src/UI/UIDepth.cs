/*
 * Sets the render sorting of a GameObject from a chosen layer and order. SetDepth stores the type,
 * sorting layer name and order in the public fields, then applies them: in UI mode to a Canvas on
 * the object, added if none exists, and in Effect mode to every Renderer found on the object and
 * its children. Setting the fields alone changes nothing; only a SetDepth call applies them.
 */
using UnityEngine;

namespace UI
{
    [AddComponentMenu("[ExUI]/深度/UIDepth")]
    public class UIDepth : MonoBehaviour
    {
        /// <summary>
        /// TargetType
        /// </summary>
        public enum TargetType
        {
            UI,
            Effect,
        }

        /// <summary>
        /// type
        /// </summary>
        public TargetType type = TargetType.Effect;

        /// <summary>
        /// SortingLayer
        /// </summary>
        public string layerName;

        /// <summary>
        /// SortingOrder
        /// </summary>
        public int sortingOrder;

        /// <summary>
        /// SetDepth
        /// </summary>
        /// <param name="type">TargetType</param>
        /// <param name="layerName">SortingLayer</param>
        /// <param name="sortingOrder">SortingOrder</param>
        public void SetDepth(TargetType type, string layerName, int sortingOrder)
        {
            this.type = type;
            this.layerName = layerName;
            this.sortingOrder = sortingOrder;
            switch (this.type)
            {
                case TargetType.UI:
                    {
                        Canvas canvas = this.GetComponent<Canvas>();
                        if (canvas == null)
                        {
                            canvas = this.gameObject.AddComponent<Canvas>();
                        }
                        // overrideSorting makes this Canvas use its own sorting layer and order
                        // instead of the values of its parent Canvas.
                        canvas.overrideSorting = true;
                        canvas.sortingLayerName = layerName;
                        canvas.sortingOrder = sortingOrder;
                        break;
                    }
                case TargetType.Effect:
                    {
                        //粒子系统可能有多个Renderers
                        Renderer[] renderers = this.GetComponentsInChildren<Renderer>();
                        // GetComponentsInChildren with no argument skips inactive children, so
                        // Renderers under objects that are inactive at call time keep their old
                        // sorting.
                        for (int i = 0; i < renderers.Length; i++)
                        {
                            Renderer renderer = renderers[i];
                            renderer.sortingLayerName = layerName;
                            renderer.sortingOrder = this.sortingOrder;
                        }
                        break;
                    }
            }
        }
    }
}
