/*
 * Attaches per-GameObject input listeners that turn Unity EventSystem callbacks into C# delegate
 * calls. Callers get a listener through the static Get methods, which reuse an existing component
 * or add one, then assign the public delegate fields; unassigned delegates are skipped.
 * EventListener passes on the raw event data, while ClickListener and its subclass ButtonListener
 * pass their own GameObject and add timed long-press detection, which depends on OnPointerDown,
 * Update, OnPointerUp and OnPointerClick sharing press state. OnDestroy clears every delegate.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI
{
    /// <summary>
    /// C# twin of EventLuaListener: the same events, handled by C# delegates.
    /// </summary>
    public class EventListener : EventTrigger
    {
        /// <summary>
        /// Each field stays null until a caller assigns it; the overrides below check for null
        /// before invoking with the event data.
        /// </summary>
        public VoidDataDelegate
            onClickDown,
            onClickUp,
            onClick,
            onBeginDrag,
            onDrag,
            onEndDrag,
            onPointerEnter,
            onPointerExit,
            onScroll;

        public VoidBaseDataDelegate
            onSubmit,
            onSelect,
            onDeselect,
            onUpdateSelect;

        /// <summary>
        /// Reuses the EventListener already on go, so repeated Get calls add at most one and
        /// handlers set through any of them land on the same component.
        /// </summary>
        public static EventListener Get(GameObject go)
        {
            EventListener listener = go.GetComponent<EventListener>();
            if (listener == null) listener = go.AddComponent<EventListener>();
            return listener;
        }

        public static EventListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        /// <summary>
        /// OnPointerDown feeds onClickDown and OnPointerUp feeds onClickUp; the remaining handlers
        /// map by name, with OnUpdateSelected feeding onUpdateSelect.
        /// </summary>
        public override void OnPointerDown(PointerEventData data) { if (onClickDown != null) onClickDown(data); }
        public override void OnPointerUp(PointerEventData data) { if (onClickUp != null) onClickUp(data); }
        public override void OnPointerClick(PointerEventData data) { if (onClick != null) onClick(data); }
        public override void OnBeginDrag(PointerEventData data) { if (onBeginDrag != null) onBeginDrag(data); }
        public override void OnDrag(PointerEventData data) { if (onDrag != null) onDrag(data); }
        public override void OnEndDrag(PointerEventData data) { if (onEndDrag != null) onEndDrag(data); }
        public override void OnPointerEnter(PointerEventData data) { if (onPointerEnter != null) onPointerEnter(data); }
        public override void OnPointerExit(PointerEventData data) { if (onPointerExit != null) onPointerExit(data); }
        public override void OnScroll(PointerEventData data) { if (onScroll != null) onScroll(data); }
        public override void OnSubmit(BaseEventData data) { if (onSubmit != null) onSubmit(data); }
        public override void OnSelect(BaseEventData data) { if (onSelect != null) onSelect(data); }
        public override void OnDeselect(BaseEventData data) { if (onDeselect != null) onDeselect(data); }
        public override void OnUpdateSelected(BaseEventData data) { if (onUpdateSelect != null) onUpdateSelect(data); }

        /// <summary>
        /// Drops every delegate so the destroyed component no longer references its handlers or
        /// what they capture.
        /// </summary>
        private void OnDestroy()
        {
            onClickDown = onClickUp = onClick = onBeginDrag = onDrag = onEndDrag = onPointerEnter = onPointerExit = onScroll = null;
            onSubmit = onSelect = onDeselect = onUpdateSelect = null;
        }
    }

    /// <summary>
    /// C# twin of ClickLuaListener: press, release, click, double click and long press (held
    /// longPressDuration seconds), each handed the listener's GameObject.
    /// </summary>
    public class ClickListener : MonoBehaviour,
        IPointerEnterHandler,
        IPointerDownHandler,
        IPointerUpHandler,
        IPointerClickHandler,
        IPointerExitHandler
    {
        public VoidObjDelegate
            onPointerEnter,
            onPointerExit,
            onClickDown,
            onClickUp,
            onClick,
            onDblClick,
            onLongPress,
            onLongPressUp;

        /// <summary>
        /// Seconds a press must last before Update fires onLongPress; it is measured with
        /// Time.time, so it follows scaled game time.
        /// </summary>
        [HideInInspector]
        public float longPressDuration = 1.0f;
        /// <summary>
        /// isPointerDown is set on press and cleared on release or exit; isLongPressTriggered stays
        /// set until the next press.
        /// </summary>
        private bool isPointerDown;
        private bool isLongPressTriggered;
        private float pointerDownTime;

        public static ClickListener Get(GameObject go)
        {
            ClickListener listener = go.GetComponent<ClickListener>();
            if (listener == null) listener = go.AddComponent<ClickListener>();
            return listener;
        }

        public static ClickListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        private void Update()
        {
            // Example: pressed at Time.time 3.2 with the default 1.0, the first frame at 4.2 or
            // later fires onLongPress once; the flag blocks repeats until the next press.
            if (isPointerDown && !isLongPressTriggered && Time.time - pointerDownTime >= longPressDuration)
            {
                isLongPressTriggered = true;
                if (onLongPress != null) onLongPress(gameObject);
            }
        }

        public void OnPointerClick(PointerEventData data)
        {
            // Checked before the long-press guard, so a double click is still reported; without a
            // long press the second click of a pair also reaches onClick.
            if (onDblClick != null && data.clickCount == 2) onDblClick(gameObject);
            // A click that ends a long press is swallowed.
            if (onLongPress != null && isLongPressTriggered) return;
            if (onClick != null) onClick(gameObject);
        }

        public void OnPointerDown(PointerEventData data)
        {
            if (onClickDown != null) onClickDown(gameObject);
            isPointerDown = true;
            isLongPressTriggered = false;
            pointerDownTime = Time.time;
        }

        public void OnPointerUp(PointerEventData data)
        {
            if (onClickUp != null) onClickUp(gameObject);
            // isLongPressTriggered is left set so the click that follows this release can be
            // swallowed in OnPointerClick.
            isPointerDown = false;
            if (isLongPressTriggered && onLongPressUp != null) onLongPressUp(gameObject);
        }

        public void OnPointerEnter(PointerEventData data)
        {
            if (onPointerEnter != null) onPointerEnter(gameObject);
        }

        public void OnPointerExit(PointerEventData data)
        {
            if (onPointerExit != null) onPointerExit(gameObject);
            // Leaving stops the long-press timer; a long press that already fired keeps its flag
            // for OnPointerUp.
            isPointerDown = false;
        }

        private void OnDestroy()
        {
            onPointerEnter = onPointerExit = onClickDown = onClickUp = onClick = onDblClick = onLongPress = onLongPressUp = null;
        }
    }

    /// <summary>
    /// C# twin of ButtonLuaListener: the same handlers as ClickListener, used on buttons.
    /// </summary>
    public class ButtonListener : ClickListener
    {
        /// <summary>
        /// new hides the base Get so this one looks up ButtonListener; ClickListener.Get on an
        /// object that already has a ButtonListener returns it, since it is a ClickListener.
        /// </summary>
        public static new ButtonListener Get(GameObject go)
        {
            ButtonListener listener = go.GetComponent<ButtonListener>();
            if (listener == null) listener = go.AddComponent<ButtonListener>();
            return listener;
        }

        public static new ButtonListener Get(Component component)
        {
            return Get(component.gameObject);
        }
    }
}
