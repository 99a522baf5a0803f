// Replacement for the studio's uGUI fork (namespace UILib): each fork type derives from the
// UnityEngine.UI type it extends and adds the members the project calls.
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UILib
{
    public class Image : UnityEngine.UI.Image
    {
        // When set, the project resizes the image to its sprite after each sprite change.
        public bool autoNativeSize;
    }

    public class RawImage : UnityEngine.UI.RawImage
    {
        public bool autoNativeSize;
    }

    public class Text : UnityEngine.UI.Text { }

    // Text with clickable links; the link markup is kept as text.
    public class TextLink : Text { }

    public class Button : UnityEngine.UI.Button { }

    public class Toggle : UnityEngine.UI.Toggle
    {
        private UnityAction<bool> m_ClickCallback;

        // A click handler besides onValueChanged: told the new state after a user click only.
        public void BindClickEvent(UnityAction<bool> callback) { m_ClickCallback = callback; }
        public void ClearLuaClick() { m_ClickCallback = null; }

        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            if (eventData.button == PointerEventData.InputButton.Left && m_ClickCallback != null && IsActive() && IsInteractable())
                m_ClickCallback(isOn);
        }
    }

    public class ToggleGroup : UnityEngine.UI.ToggleGroup { }

    // Keeps the views (GameObjects) paired with the toggles of a group shown for the toggle that is on.
    public class ToggleViewGovern : MonoBehaviour
    {
        public UnityEngine.UI.Toggle[] toggles = new UnityEngine.UI.Toggle[0];
        public GameObject[] views = new GameObject[0];

        private void Update()
        {
            for (int i = 0; i < toggles.Length && i < views.Length; i++)
                if (toggles[i] != null && views[i] != null && views[i].activeSelf != toggles[i].isOn) views[i].SetActive(toggles[i].isOn);
        }
    }

    public class Dropdown : UnityEngine.UI.Dropdown { }
    public class InputField : UnityEngine.UI.InputField { }
    public class Slider : UnityEngine.UI.Slider { }
    public class Scrollbar : UnityEngine.UI.Scrollbar { }
    public class Selectable : UnityEngine.UI.Selectable { }

    public class ScrollRect : UnityEngine.UI.ScrollRect
    {
        // Lua callback told the content's anchored position (x, y) whenever it moves.
        public LuaFunction onMoveCallback;

        public bool IsDraging { get { return dragging; } }

        protected override void SetContentAnchoredPosition(Vector2 position)
        {
            Vector2 before = content.anchoredPosition;
            base.SetContentAnchoredPosition(position);
            Vector2 after = content.anchoredPosition;
            if (after != before && onMoveCallback != null) onMoveCallback.Call(after.x, after.y);
        }
    }

    public class ContentSizeFitter : UnityEngine.UI.ContentSizeFitter { }
    public class AspectRatioFitter : UnityEngine.UI.AspectRatioFitter { }
    public class LayoutElement : UnityEngine.UI.LayoutElement { }
    public class HorizontalLayoutGroup : UnityEngine.UI.HorizontalLayoutGroup { }
    public class GridLayoutGroup : UnityEngine.UI.GridLayoutGroup { }

    public class VerticalLayoutGroup : UnityEngine.UI.VerticalLayoutGroup
    {
        public void SetPadding(int left, int right, int top, int bottom)
        {
            padding = new RectOffset(left, right, top, bottom);
        }
    }

    public class Mask : UnityEngine.UI.Mask { }
    public class RectMask2D : UnityEngine.UI.RectMask2D { }
    public class Outline : UnityEngine.UI.Outline { }
    public class Shadow : UnityEngine.UI.Shadow { }
    public class PositionAsUV1 : UnityEngine.UI.PositionAsUV1 { }

    // A graphic that draws nothing but takes raycasts over its rect (an invisible hit area).
    public class EmptyGraphic : UnityEngine.UI.MaskableGraphic
    {
        protected override void OnPopulateMesh(UnityEngine.UI.VertexHelper vh) { vh.Clear(); }
    }

    // A plain coloured rectangle.
    public class ColorGraphic : UnityEngine.UI.MaskableGraphic { }

    // An image whose hit area is a polygon (points in the rect's local space); empty = the whole rect.
    public class PolygonGraphic : UnityEngine.UI.Image
    {
        public Vector2[] points = new Vector2[0];

        public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            if (points == null || points.Length < 3) return true;
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPoint, eventCamera, out local)) return false;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                Vector2 a = points[i], b = points[j];
                if ((a.y > local.y) != (b.y > local.y) && local.x < (b.x - a.x) * (local.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
            }
            return inside;
        }
    }

    // Mesh effects: no mesh is drawn by the stand-in, so they keep their settings only.
    public class TextBoldEffect : UnityEngine.UI.BaseMeshEffect
    {
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class TextSpaceEffect : UnityEngine.UI.BaseMeshEffect
    {
        public float textSpace;
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class TextSpaceColorGradientEffect : UnityEngine.UI.BaseMeshEffect
    {
        public float textSpace;
        public Color topColor = Color.white;
        public Color bottomColor = Color.white;
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class TextColorGradientEffect : UnityEngine.UI.BaseMeshEffect
    {
        public Color topColor = Color.white;
        public Color bottomColor = Color.white;
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class GraphicColorGradientEffect : UnityEngine.UI.BaseMeshEffect
    {
        public Color topColor = Color.white;
        public Color bottomColor = Color.white;
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class GraphicFlipEffect : UnityEngine.UI.BaseMeshEffect
    {
        public bool horizontal;
        public bool vertical;
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class GraphicMirrorEffect : UnityEngine.UI.BaseMeshEffect
    {
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    public class ImageMirror : UnityEngine.UI.BaseMeshEffect
    {
        public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) { }
    }

    // A raw image drawn nine-sliced: the border (left, bottom, right, top in pixels) of its texture.
    public class RawImageBorder : MonoBehaviour
    {
        public Vector4 border;

        // A full-texture sprite carrying the given nine-slice border.
        public static Sprite GetSprite(Texture tex, Vector4 border)
        {
            Texture2D t2d = tex as Texture2D;
            if (t2d == null) return null;
            return Sprite.Create(t2d, new Rect(0f, 0f, t2d.width, t2d.height), new Vector2(0.5f, 0.5f), 100f, 0, SpriteMeshType.FullRect, border);
        }
    }

    // Plays its sprites one after another on the Image of its GameObject, one every interval seconds.
    public class UISequenceFrame : MonoBehaviour
    {
        public Sprite[] sprites = new Sprite[0];
        public float interval = 0.1f;
        public bool loop = true;
        private float m_Elapsed;
        private int m_Index;

        private void OnEnable() { m_Elapsed = 0f; m_Index = 0; Show(); }

        private void Update()
        {
            if (sprites == null || sprites.Length == 0 || interval <= 0f) return;
            m_Elapsed += Time.deltaTime;
            while (m_Elapsed >= interval)
            {
                m_Elapsed -= interval;
                if (m_Index + 1 < sprites.Length) m_Index++;
                else if (loop) m_Index = 0;
                Show();
            }
        }

        private void Show()
        {
            UnityEngine.UI.Image image = GetComponent<UnityEngine.UI.Image>();
            if (image != null && sprites != null && m_Index < sprites.Length) image.sprite = sprites[m_Index];
        }
    }

    // An atlas asset: its texture and sprites, looked up by name after Init.
    public class UIAtlasHolder : ScriptableObject
    {
        public Texture2D uiAtlas;
        public Sprite[] spriteArray = new Sprite[0];
        private Dictionary<string, Sprite> m_Sprites;

        public void Init()
        {
            m_Sprites = new Dictionary<string, Sprite>();
            if (spriteArray == null) return;
            foreach (Sprite s in spriteArray)
                if (s != null && !m_Sprites.ContainsKey(s.name)) m_Sprites.Add(s.name, s);
        }

        public Sprite GetSprite(string spriteName)
        {
            if (m_Sprites == null) Init();
            Sprite s;
            return spriteName != null && m_Sprites.TryGetValue(spriteName, out s) ? s : null;
        }
    }

    // Sits on a view prefab's root and names the controls a Lua view binds to: names[i] -> targets[i].
    public class UIViewer : MonoBehaviour
    {
        public string[] names = new string[0];
        public UnityEngine.Object[] targets = new UnityEngine.Object[0];

        // Writes the viewer's named controls into the Lua table (the view's autoBindFields).
        public static void InitUIViewBinder(GameObject go, LuaTable table)
        {
            if (go == null || table == null) return;
            UIViewer viewer = go.GetComponent<UIViewer>();
            if (viewer == null || viewer.names == null || viewer.targets == null) return;
            int n = Math.Min(viewer.names.Length, viewer.targets.Length);
            for (int i = 0; i < n; i++)
            {
                if (string.IsNullOrEmpty(viewer.names[i])) continue;
                table[viewer.names[i]] = viewer.targets[i];
            }
        }
    }
}
