// Stand-in for the Unity engine: uGUI ScrollRect. Dragging moves the content, inertia and the
// elastic/clamped bounds run each LateUpdate, onValueChanged reports the normalized position.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler,
        IScrollHandler, ICanvasElement, ILayoutElement, ILayoutGroup
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private RectTransform m_Viewport;
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        private Vector2 m_PointerStartLocalCursor = Vector2.zero;
        protected Vector2 m_ContentStartPosition = Vector2.zero;
        private Vector2 m_Velocity;
        private bool m_Dragging;
        private Vector2 m_PrevPosition = Vector2.zero;
        private bool m_HasPrev;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        /// <summary>
        /// Setting a scrollbar here only stores it. Unity instead connects the scrollbar's
        /// onValueChanged to the normalized position and updates the scrollbar's size and value
        /// each LateUpdate, so in this stub no scrollbar is ever connected or moved.
        /// </summary>
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public float horizontalScrollbarSpacing { get; set; }
        public float verticalScrollbarSpacing { get; set; }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        protected bool dragging { get { return m_Dragging; } }

        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }

        // Content and view bounds in the view's local space.
        private Bounds ViewBounds() { Rect r = viewRect.rect; return new Bounds(new Vector3(r.center.x, r.center.y, 0f), new Vector3(r.width, r.height, 0f)); }
        private Bounds ContentBounds()
        {
            if (m_Content == null) return new Bounds();
            Bounds b = RectTransformUtility.CalculateRelativeRectTransformBounds(viewRect, m_Content);
            Bounds view = ViewBounds();
            // Content smaller than the view is treated as filling it, aligned by the content pivot.
            Vector3 size = b.size, center = b.center;
            Vector2 pivot = m_Content.pivot;
            if (size.x < view.size.x) { center.x -= (view.size.x - size.x) * (pivot.x - 0.5f); size.x = view.size.x; }
            if (size.y < view.size.y) { center.y -= (view.size.y - size.y) * (pivot.y - 0.5f); size.y = view.size.y; }
            b.size = size;
            b.center = center;
            return b;
        }

        // How far the content must move to sit inside its bounds.
        private Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            if (movementType == MovementType.Unrestricted || m_Content == null) return offset;
            Bounds view = ViewBounds(), cb = ContentBounds();
            Vector2 min = cb.min, max = cb.max;
            if (m_Horizontal)
            {
                min.x += delta.x; max.x += delta.x;
                if (min.x > view.min.x) offset.x = view.min.x - min.x;
                else if (max.x < view.max.x) offset.x = view.max.x - max.x;
            }
            if (m_Vertical)
            {
                min.y += delta.y; max.y += delta.y;
                if (max.y < view.max.y) offset.y = view.max.y - max.y;
                else if (min.y > view.min.y) offset.y = view.min.y - min.y;
            }
            return offset;
        }

        private static float RubberDelta(float overStretching, float viewSize)
        {
            return (1f - 1f / (Mathf.Abs(overStretching) * 0.55f / viewSize + 1f)) * viewSize * Mathf.Sign(overStretching);
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition)
            {
                m_Content.anchoredPosition = position;
                UpdateBounds();
            }
        }

        /// <summary>
        /// Empty in this stub, unlike Unity, where this recomputes the cached view and content
        /// bounds. Here ViewBounds and ContentBounds compute them again on each call instead.
        /// </summary>
        protected void UpdateBounds() { }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
            m_PointerStartLocalCursor = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Dragging = false;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor)) return;
            Vector2 pointerDelta = localCursor - m_PointerStartLocalCursor;
            Vector2 position = m_ContentStartPosition + pointerDelta;
            Vector2 offset = CalculateOffset(position - m_Content.anchoredPosition);
            position += offset;
            if (movementType == MovementType.Elastic)
            {
                Bounds view = ViewBounds();
                if (offset.x != 0) position.x = position.x - RubberDelta(offset.x, view.size.x);
                if (offset.y != 0) position.y = position.y - RubberDelta(offset.y, view.size.y);
            }
            SetContentAnchoredPosition(position);
        }

        public virtual void OnScroll(PointerEventData data)
        {
            if (!IsActive() || m_Content == null) return;
            Vector2 delta = data.scrollDelta;
            delta.y *= -1;
            if (m_Vertical && !m_Horizontal) { if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) delta.y = delta.x; delta.x = 0; }
            if (m_Horizontal && !m_Vertical) { if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x)) delta.x = delta.y; delta.y = 0; }
            Vector2 position = m_Content.anchoredPosition + delta * scrollSensitivity;
            if (movementType == MovementType.Clamped) position += CalculateOffset(position - m_Content.anchoredPosition);
            SetContentAnchoredPosition(position);
        }

        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero))
            {
                Vector2 position = m_Content.anchoredPosition;
                for (int axis = 0; axis < 2; axis++)
                {
                    float off = axis == 0 ? offset.x : offset.y;
                    float vel = axis == 0 ? m_Velocity.x : m_Velocity.y;
                    float pos = axis == 0 ? position.x : position.y;
                    if (movementType == MovementType.Elastic && off != 0)
                    {
                        float speed = vel;
                        float smooth = elasticity;
                        pos = Mathf.SmoothDamp(pos, pos + off, ref speed, smooth, Mathf.Infinity, deltaTime);
                        if (Mathf.Abs(speed) < 1) speed = 0;
                        vel = speed;
                    }
                    else if (inertia)
                    {
                        vel *= Mathf.Pow(decelerationRate, deltaTime);
                        if (Mathf.Abs(vel) < 1) vel = 0;
                        pos += vel * deltaTime;
                    }
                    else vel = 0;
                    if (axis == 0) { position.x = pos; m_Velocity.x = vel; } else { position.y = pos; m_Velocity.y = vel; }
                }
                if (movementType == MovementType.Clamped)
                {
                    offset = CalculateOffset(position - m_Content.anchoredPosition);
                    position += offset;
                }
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && inertia && deltaTime > 0f)
            {
                Vector3 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
                m_Velocity = Vector2.Lerp(m_Velocity, newVelocity, deltaTime * 10);
            }
            // Only a change in the content's anchored position raises onValueChanged here. Unity
            // also raises it when the view or content bounds change size while the position stays
            // the same.
            if (!m_HasPrev || m_Content.anchoredPosition != m_PrevPosition)
            {
                if (m_HasPrev) m_OnValueChanged.Invoke(normalizedPosition);
                m_PrevPosition = m_Content.anchoredPosition;
                m_HasPrev = true;
            }
        }

        public void StopMovement() { m_Velocity = Vector2.zero; }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalizedPosition(0); } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalizedPosition(1); } set { SetNormalizedPosition(value, 1); } }

        private float GetNormalizedPosition(int axis)
        {
            if (m_Content == null) return 0f;
            Bounds view = ViewBounds(), cb = ContentBounds();
            float cMin = axis == 0 ? cb.min.x : cb.min.y, vMin = axis == 0 ? view.min.x : view.min.y;
            float cSize = axis == 0 ? cb.size.x : cb.size.y, vSize = axis == 0 ? view.size.x : view.size.y;
            if (cSize <= vSize || Mathf.Approximately(cSize, vSize)) return vMin > cMin ? 1f : 0f;
            return (vMin - cMin) / (cSize - vSize);
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Bounds view = ViewBounds(), cb = ContentBounds();
            float hiddenLength = (axis == 0 ? cb.size.x - view.size.x : cb.size.y - view.size.y);
            float contentBoundsMinPosition = (axis == 0 ? view.min.x : view.min.y) - value * hiddenLength;
            float newAnchoredPosition = (axis == 0 ? m_Content.anchoredPosition.x : m_Content.anchoredPosition.y) + contentBoundsMinPosition - (axis == 0 ? cb.min.x : cb.min.y);
            Vector2 anchoredPosition = m_Content.anchoredPosition;
            if (Mathf.Abs((axis == 0 ? anchoredPosition.x : anchoredPosition.y) - newAnchoredPosition) > 0.01f)
            {
                if (axis == 0) anchoredPosition.x = newAnchoredPosition; else anchoredPosition.y = newAnchoredPosition;
                m_Content.anchoredPosition = anchoredPosition;
                m_Velocity = axis == 0 ? new Vector2(0, m_Velocity.y) : new Vector2(m_Velocity.x, 0);
                UpdateBounds();
            }
        }

        /// <summary>
        /// Empty, unlike Unity, where the prelayout pass caches data and the post-layout pass
        /// updates bounds, scrollbars and the previous-frame values.
        /// </summary>
        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return -1; } }
        public virtual float preferredWidth { get { return -1; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return -1; } }
        public virtual float preferredHeight { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return -1; } }
        /// <summary>
        /// Empty in this stub, so scrollbar visibility and spacing have no effect. In Unity these
        /// layout calls apply AutoHideAndExpandViewport by resizing the viewport and hiding
        /// scrollbars.
        /// </summary>
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        Transform ICanvasElement.transform { get { return transform; } }
    }
}
