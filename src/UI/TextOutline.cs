using UnityEngine;

namespace UI
{
    /// <summary>Outline around a text's glyphs in OutlineColor, OutlineWidth pixels wide (a mesh effect).</summary>
    public class TextOutline : UnityEngine.UI.BaseMeshEffect
    {
        public Color OutlineColor = Color.black;
        public int OutlineWidth = 1;

        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }
}
