/*
 * Declares one private static slot for each of a long list of delegate types, grouped by the
 * library that defines them: DOTween callbacks and typed getter/setter pairs, EasyTouch single-
 * and two-finger gesture handlers, EasyJoystick events, UI widget, camera and event-listener
 * callbacks, Unity engine callbacks and a log filter. None of the fields has an initializer, so
 * each holds null until something assigns it. Because they are static, a value stored in one is
 * shared by every caller rather than held per instance. The class is partial, so all of its
 * declarations can see these fields. Init is the public entry point and does nothing but call
 * Register.
 */
using System;
using UnityEngine;
using LuaInterface;

public partial class DelegateFactory {
    /// <summary>
    /// Invoking any of these fields before it has been assigned throws NullReferenceException, so
    /// callers must check for null or make sure an assignment has already happened.
    /// </summary>
    static DG.Tweening.TweenCallback tweenCallback;
    static UnityEngine.Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;
    static UnityEngine.Application.LowMemoryCallback lowMemoryCallback;
    static UnityEngine.Application.LogCallback logCallback;
    /// <summary>
    /// A field can hold only a delegate of its exact declared type, so an instance of System.Action
    /// cannot be stored in unityAction even though both take no arguments and return nothing. A
    /// lambda, however, converts to either type.
    /// </summary>
    static UnityEngine.Events.UnityAction unityAction;
    static System.Action<bool> boolAction;
    static System.Func<bool> boolFunc;
    static System.Action action;
    /// <summary>
    /// Each EasyTouch gesture has its own delegate type, so the start, ongoing and end variants
    /// (for example DragStartHandler, DragHandler and DragEndHandler) each need a separate field.
    /// One field cannot take another's handler even when their signatures match.
    /// </summary>
    static EasyTouch.TouchCancelHandler touchCancelHandler;
    static EasyTouch.Cancel2FingersHandler cancel2FingersHandler;
    static EasyTouch.TouchStartHandler touchStartHandler;
    static EasyTouch.TouchDownHandler touchDownHandler;
    static EasyTouch.TouchUpHandler touchUpHandler;
    static EasyTouch.SimpleTapHandler simpleTapHandler;
    static EasyTouch.DoubleTapHandler doubleTapHandler;
    static EasyTouch.LongTapStartHandler longTapStartHandler;
    static EasyTouch.LongTapHandler longTapHandler;
    static EasyTouch.LongTapEndHandler longTapEndHandler;
    static EasyTouch.DragStartHandler dragStartHandler;
    static EasyTouch.DragHandler dragHandler;
    static EasyTouch.DragEndHandler dragEndHandler;
    static EasyTouch.SwipeStartHandler swipeStartHandler;
    static EasyTouch.SwipeHandler swipeHandler;
    static EasyTouch.SwipeEndHandler swipeEndHandler;
    /// <summary>
    /// The two-finger group mirrors every single-finger type above, with Cancel2Fingers matching
    /// TouchCancel. It also adds twist and pinch types that have no single-finger counterpart.
    /// </summary>
    static EasyTouch.TouchStart2FingersHandler touchStart2FingersHandler;
    static EasyTouch.TouchDown2FingersHandler touchDown2FingersHandler;
    static EasyTouch.TouchUp2FingersHandler touchUp2FingersHandler;
    static EasyTouch.SimpleTap2FingersHandler simpleTap2FingersHandler;
    static EasyTouch.DoubleTap2FingersHandler doubleTap2FingersHandler;
    static EasyTouch.LongTapStart2FingersHandler longTapStart2FingersHandler;
    static EasyTouch.LongTap2FingersHandler longTap2FingersHandler;
    static EasyTouch.LongTapEnd2FingersHandler longTapEnd2FingersHandler;
    static EasyTouch.TwistHandler twistHandler;
    static EasyTouch.TwistEndHandler twistEndHandler;
    static EasyTouch.PinchInHandler pinchInHandler;
    static EasyTouch.PinchOutHandler pinchOutHandler;
    static EasyTouch.PinchEndHandler pinchEndHandler;
    static EasyTouch.DragStart2FingersHandler dragStart2FingersHandler;
    static EasyTouch.Drag2FingersHandler drag2FingersHandler;
    static EasyTouch.DragEnd2FingersHandler dragEnd2FingersHandler;
    static EasyTouch.SwipeStart2FingersHandler swipeStart2FingersHandler;
    static EasyTouch.Swipe2FingersHandler swipe2FingersHandler;
    static EasyTouch.SwipeEnd2FingersHandler swipeEnd2FingersHandler;
    /// <summary>
    /// The EasyJoystick group holds one texture-loading delegate followed by seven joystick event
    /// handler types.
    /// </summary>
    static EasyJoystick.JoystickLoadTexture joystickLoadTexture;
    static EasyJoystick.JoystickMoveStartHandler joystickMoveStartHandler;
    static EasyJoystick.JoystickMoveHandler joystickMoveHandler;
    static EasyJoystick.JoystickMoveEndHandler joystickMoveEndHandler;
    static EasyJoystick.JoystickTouchStartHandler joystickTouchStartHandler;
    static EasyJoystick.JoystickTapHandler joystickTapHandler;
    static EasyJoystick.JoystickDoubleTapHandler joystickDoubleTapHandler;
    static EasyJoystick.JoystickTouchUpHandler joystickTouchUpHandler;
    static SpringPanel.OnFinished springPanelOnFinished;
    static UICenterOnChild.OnCenterCallback centerOnChildCallback;
    static UIGrid.OnReposition gridOnReposition;
    /// <summary>
    /// The standard comparison contract applies: the result is negative when the first Transform
    /// should sort before the second, zero when they tie and positive otherwise. List&lt;T&gt;.Sort
    /// accepts it directly; a comparer that returns -1 for (a, b) places a first.
    /// </summary>
    static System.Comparison<Transform> transformComparison;
    static voidDelegate voidDelegateCallback;
    static UIPopupList.LegacyEvent popupListLegacyEvent;
    static UIProgressBar.OnDragFinished progressBarOnDragFinished;
    static System.Action<UIProgressBar> progressBarAction;
    static UIScrollView.OnDragNotification scrollViewOnDragNotification;
    static UIScrollView.OnPressCallback scrollViewOnPressCallback;
    static UIScrollView.OnDragCallback scrollViewOnDragCallback;
    static UIScrollView.SimpleBounds scrollViewSimpleBounds;
    static UITable.OnReposition tableOnReposition;
    static UIToggle.Validate toggleValidate;
    static UIWrapContent.OnInitializeItem wrapContentOnInitializeItem;
    static UIWidget.OnVisibleChange widgetOnVisibleChange;
    static UIWidget.OnDimensionsChanged widgetOnDimensionsChanged;
    static UIWidget.OnPostFillCallback widgetOnPostFillCallback;
    static UIDrawCall.OnRenderCallback drawCallOnRenderCallback;
    static UIWidget.HitCheck widgetHitCheck;
    static UIWidget.OnDrawCallChanged widgetOnDrawCallChanged;
    static UIAtlas.delGetSpriteAtlasMap atlasGetSpriteAtlasMap;
    /// <summary>
    /// All fifteen UICamera fields down to cameraGetTouchCallback are distinct nested types of that
    /// class, and each is kept in a separate field.
    /// </summary>
    static UICamera.GetKeyStateFunc cameraGetKeyStateFunc;
    static UICamera.GetAxisFunc cameraGetAxisFunc;
    static UICamera.GetAnyKeyFunc cameraGetAnyKeyFunc;
    static UICamera.OnScreenResize cameraOnScreenResize;
    static UICamera.OnCustomInput cameraOnCustomInput;
    static UICamera.OnSchemeChange cameraOnSchemeChange;
    static UICamera.VoidDelegate cameraVoidDelegate;
    static UICamera.BoolDelegate cameraBoolDelegate;
    static UICamera.FloatDelegate cameraFloatDelegate;
    static UICamera.VectorDelegate cameraVectorDelegate;
    static UICamera.ObjectDelegate cameraObjectDelegate;
    static UICamera.KeyCodeDelegate cameraKeyCodeDelegate;
    static UICamera.MoveDelegate cameraMoveDelegate;
    static UICamera.GetTouchCountCallback cameraGetTouchCountCallback;
    static UICamera.GetTouchCallback cameraGetTouchCallback;
    static UIInput.OnValidate inputOnValidate;
    static UIPanel.OnGeometryUpdated panelOnGeometryUpdated;
    static UIPanel.OnClippingMoved panelOnClippingMoved;
    static UITexture.ReduceResRefDelegate textureReduceResRef;
    static SpringPosition.OnFinished springPositionOnFinished;
    static UITweener.OnFinishedCallBack tweenerOnFinished;
    static EventDelegate.Callback eventDelegateCallback;
    static UIExFrameASprite.ReduceAtlasCountDelegate frameSpriteReduceAtlasCount;
    static UIHelper.DoLuaString helperDoLuaString;
    static UIHelper.CallLuaFunction helperCallLuaFunction;
    static UIHelper.QLog helperLog;
    static UIHelper.QIfLog helperIfLog;
    static ExUIToggle.Validate exToggleValidate;
    static Localization.LoadFunction localizationLoadFunction;
    static Localization.OnLocalizeNotification localizationOnLocalize;
    static UIDrawCall.OnRenderQueueChanged drawCallOnRenderQueueChanged;
    /// <summary>
    /// These fields share short names with the UICamera delegates above (VoidDelegate, BoolDelegate
    /// and so on), but they are nested in UIEventListener and are therefore separate types. A
    /// handler stored in one group cannot be assigned to the matching field in the other.
    /// </summary>
    static UIEventListener.VoidDelegate listenerVoidDelegate;
    static UIEventListener.BoolDelegate listenerBoolDelegate;
    static UIEventListener.FloatDelegate listenerFloatDelegate;
    static UIEventListener.VectorDelegate listenerVectorDelegate;
    static UIEventListener.ObjectDelegate listenerObjectDelegate;
    static UIEventListener.KeyCodeDelegate listenerKeyCodeDelegate;
    static UnityEngine.Camera.CameraCallback unityCameraCallback;
    static UnityEngine.Font.FontTextureRebuildCallback fontTextureRebuildCallback;
    static System.Action<UnityEngine.Font> fontAction;
    static MonoHelper.gameObjectDelegate gameObjectDelegate;
    static AttachedFX.mSuccessCallBack attachedFxSuccessCallback;
    static SceneFx.mSuccessCallBack sceneFxSuccessCallback;
    static ShaderManager.AllShaderFindComplete allShaderFindComplete;
    static ShaderManager.ShaderFindComplete shaderFindComplete;
    static Aoi.aoiDelegate aoiDelegate;
    /// <summary>
    /// Unity UI's OnValidateInput receives the current text, the insertion index and the character
    /// being added, and returns the character to insert. Returning '\0' drops the keystroke.
    /// </summary>
    static UnityEngine.UI.InputField.OnValidateInput inputFieldOnValidateInput;
    static UnityEngine.RectTransform.ReapplyDrivenProperties reapplyDrivenProperties;
    static UnityEngine.Canvas.WillRenderCanvases willRenderCanvases;
    static UI.UIVirtualList.OnBoolDelegate virtualListBoolDelegate;
    static UI.UIVirtualList.OnViodDelegate virtualListVoidDelegate;
    /// <summary>
    /// This delegate takes a Unity LogType and an arbitrary object and returns a bool.
    /// </summary>
    static Func<LogType, object, bool> logFilter;

    /// <summary>
    /// Getter/setter pairs are kept for each value type. A DOGetter&lt;T&gt; returns the current T
    /// and a DOSetter&lt;T&gt; receives a new T, which is how DOTween.To reads a start value and
    /// writes each interpolated step. For example, a linear float tween from 0 to 10 over one
    /// second passes about 5 to the setter at the half-second mark.
    /// </summary>
    static DG.Tweening.Core.DOGetter<float> floatGetter;
    static DG.Tweening.Core.DOSetter<float> floatSetter;
    static DG.Tweening.Core.DOGetter<double> doubleGetter;
    static DG.Tweening.Core.DOSetter<double> doubleSetter;
    static DG.Tweening.Core.DOGetter<int> intGetter;
    static DG.Tweening.Core.DOSetter<int> intSetter;
    static DG.Tweening.Core.DOGetter<uint> uintGetter;
    static DG.Tweening.Core.DOSetter<uint> uintSetter;
    static DG.Tweening.Core.DOGetter<long> longGetter;
    static DG.Tweening.Core.DOSetter<long> longSetter;
    static DG.Tweening.Core.DOGetter<ulong> ulongGetter;
    static DG.Tweening.Core.DOSetter<ulong> ulongSetter;
    static DG.Tweening.Core.DOGetter<string> stringGetter;
    static DG.Tweening.Core.DOSetter<string> stringSetter;
    static DG.Tweening.Core.DOGetter<Vector2> vector2Getter;
    static DG.Tweening.Core.DOSetter<Vector2> vector2Setter;
    static DG.Tweening.Core.DOGetter<Vector3> vector3Getter;
    static DG.Tweening.Core.DOSetter<Vector3> vector3Setter;
    static DG.Tweening.Core.DOGetter<Vector4> vector4Getter;
    static DG.Tweening.Core.DOSetter<Vector4> vector4Setter;
    static DG.Tweening.Core.DOGetter<Quaternion> quaternionGetter;
    static DG.Tweening.Core.DOSetter<Quaternion> quaternionSetter;
    static DG.Tweening.Core.DOGetter<Color> colorGetter;
    static DG.Tweening.Core.DOSetter<Color> colorSetter;
    static DG.Tweening.Core.DOGetter<Rect> rectGetter;
    static DG.Tweening.Core.DOSetter<Rect> rectSetter;
    /// <summary>
    /// RectOffset and string are reference types, so their getters may return null. The numeric,
    /// Vector, Quaternion, Color and Rect getters return structs, which cannot be null.
    /// </summary>
    static DG.Tweening.Core.DOGetter<RectOffset> rectOffsetGetter;
    static DG.Tweening.Core.DOSetter<RectOffset> rectOffsetSetter;
    /// <summary>
    /// The generic TweenCallback&lt;T&gt; passes one argument of type T to the callback, unlike the
    /// argument-less tweenCallback field at the top.
    /// </summary>
    static DG.Tweening.TweenCallback<int> intTweenCallback;
    static DG.Tweening.TweenCallback<float> floatTweenCallback;
    /// <summary>
    /// An EaseFunction maps elapsed time, duration, overshoot or amplitude, and period to an eased
    /// float. A linear version would return time / duration, so 0.5 seconds into a 2-second tween
    /// gives 0.25.
    /// </summary>
    static DG.Tweening.EaseFunction easeFunction;

    /// <summary>
    /// Nothing here guards against repeat calls, so calling Init twice runs Register twice.
    /// </summary>
    public static void Init() {
        Register();
    }
}
