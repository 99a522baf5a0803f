/*
 * Registers delegate support for the LuaInterface layer: for each delegate type on its list,
 * Register records a creator, a check and a push member, each reached through `factory`. It makes
 * four passes over the same 157 delegate types in the same order. The first pass fills the shared
 * `dict`, keyed by System.Type. The next three set the static DelegateTraits<T>, TypeTraits<T> and
 * StackTraits<T> for each type. Entries exist only after Register has run. Lookups made earlier
 * see whatever these tables held before, and running it again is possible because `dict` is
 * cleared first.
 */
using UnityEngine;
using System;
using LuaInterface;
using UnityEngine.Rendering;
public partial class DelegateFactory
{
    /// <summary>
    /// Takes no arguments and returns nothing, so all of its effect is on shared state: `dict` and
    /// the static members of the three traits types for each listed T. Every statement is an
    /// unconditional call or assignment. A run therefore either completes all four passes or stops
    /// at the first statement that throws, and in that case none of the later rows or passes are
    /// applied.
    /// </summary>
    public static void Register()
    {
        // Dictionary.Add throws ArgumentException when its key is already present. Without this
        // Clear, a second call to Register would fail on the first Add below. Clearing also drops
        // any entry put into `dict` elsewhere before this call, so such entries have to be added
        // after Register, not before.
        dict.Clear();
        // Each Add maps the exact System.Type of a delegate to a DelegateCreate wrapping the
        // matching `factory` member. The member name is the type's full name with dots turned into
        // underscores, so DG.Tweening.TweenCallback maps to DG_Tweening_TweenCallback. Generic
        // arguments are appended as suffixes, as the later rows show.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        // These three callback types are nested in UnityEngine.Application, so both the key and
        // the member name carry the Application segment. For example,
        // UnityEngine.Application.LogCallback becomes UnityEngine_Application_LogCallback. A
        // delegate with the same simple name nested in another type would need its own row.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // UnityAction<System.Boolean> and System.Action<System.Boolean> have the same shape, one
        // bool in and nothing out, yet they are different types and so different keys. A lookup
        // for one never finds the other's entry, so each needs its own row and its own member:
        // UnityEngine_Events_UnityAction_bool and System_Action_bool.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Boolean>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        dict.Add(typeof(System.Action<System.Boolean>), new DelegateFactory.DelegateCreate(factory.System_Action_bool));
        // Func<System.Boolean> returns a bool, while Action<System.Boolean> takes one. Both member
        // names end in _bool, so only the System_Func_ or System_Action_ part tells them apart.
        dict.Add(typeof(System.Func<System.Boolean>), new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        // The non-generic System.Action differs in arity from Action<System.Boolean>, and typeof
        // yields a distinct Type object for each. The member name for the non-generic form simply
        // has no suffix.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
        // The rows are not sorted. Cancel2FingersHandler sits among the one-finger handlers, and
        // the two-finger handlers follow from TouchStart2FingersHandler on. Dictionary lookups do
        // not depend on insertion order, so a new EasyTouch handler can go anywhere in this pass,
        // as long as the same type is also added to the three passes below.
        dict.Add(typeof(EasyTouch.TouchCancelHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchCancelHandler));
        dict.Add(typeof(EasyTouch.Cancel2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_Cancel2FingersHandler));
        dict.Add(typeof(EasyTouch.TouchStartHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchStartHandler));
        dict.Add(typeof(EasyTouch.TouchDownHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchDownHandler));
        dict.Add(typeof(EasyTouch.TouchUpHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchUpHandler));
        dict.Add(typeof(EasyTouch.SimpleTapHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SimpleTapHandler));
        dict.Add(typeof(EasyTouch.DoubleTapHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DoubleTapHandler));
        dict.Add(typeof(EasyTouch.LongTapStartHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapStartHandler));
        dict.Add(typeof(EasyTouch.LongTapHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapHandler));
        dict.Add(typeof(EasyTouch.LongTapEndHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapEndHandler));
        dict.Add(typeof(EasyTouch.DragStartHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DragStartHandler));
        dict.Add(typeof(EasyTouch.DragHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DragHandler));
        dict.Add(typeof(EasyTouch.DragEndHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DragEndHandler));
        dict.Add(typeof(EasyTouch.SwipeStartHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeStartHandler));
        dict.Add(typeof(EasyTouch.SwipeHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeHandler));
        dict.Add(typeof(EasyTouch.SwipeEndHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeEndHandler));
        // From here to SwipeEnd2FingersHandler, each type differs from a one-finger handler above
        // only by the 2Fingers part of its name, for example TouchStartHandler and
        // TouchStart2FingersHandler. They are separate types. Dropping one row leaves that type
        // with no entry, even though a similarly named type is still present.
        dict.Add(typeof(EasyTouch.TouchStart2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchStart2FingersHandler));
        dict.Add(typeof(EasyTouch.TouchDown2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchDown2FingersHandler));
        dict.Add(typeof(EasyTouch.TouchUp2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TouchUp2FingersHandler));
        dict.Add(typeof(EasyTouch.SimpleTap2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SimpleTap2FingersHandler));
        dict.Add(typeof(EasyTouch.DoubleTap2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DoubleTap2FingersHandler));
        dict.Add(typeof(EasyTouch.LongTapStart2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapStart2FingersHandler));
        dict.Add(typeof(EasyTouch.LongTap2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTap2FingersHandler));
        dict.Add(typeof(EasyTouch.LongTapEnd2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapEnd2FingersHandler));
        dict.Add(typeof(EasyTouch.TwistHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TwistHandler));
        dict.Add(typeof(EasyTouch.TwistEndHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_TwistEndHandler));
        dict.Add(typeof(EasyTouch.PinchInHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_PinchInHandler));
        dict.Add(typeof(EasyTouch.PinchOutHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_PinchOutHandler));
        dict.Add(typeof(EasyTouch.PinchEndHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_PinchEndHandler));
        dict.Add(typeof(EasyTouch.DragStart2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DragStart2FingersHandler));
        dict.Add(typeof(EasyTouch.Drag2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_Drag2FingersHandler));
        dict.Add(typeof(EasyTouch.DragEnd2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_DragEnd2FingersHandler));
        dict.Add(typeof(EasyTouch.SwipeStart2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeStart2FingersHandler));
        dict.Add(typeof(EasyTouch.Swipe2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_Swipe2FingersHandler));
        dict.Add(typeof(EasyTouch.SwipeEnd2FingersHandler), new DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeEnd2FingersHandler));
        // Register pairs each type with a member only through this listing. Nothing here checks
        // that a member builds delegates of the type it is keyed under, so when rows are edited
        // the pairing has to be kept right by hand. That applies to JoystickLoadTexture and the
        // joystick handlers just as to every other row.
        dict.Add(typeof(EasyJoystick.JoystickLoadTexture), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickLoadTexture));
        dict.Add(typeof(EasyJoystick.JoystickMoveStartHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveStartHandler));
        dict.Add(typeof(EasyJoystick.JoystickMoveHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveHandler));
        dict.Add(typeof(EasyJoystick.JoystickMoveEndHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveEndHandler));
        dict.Add(typeof(EasyJoystick.JoystickTouchStartHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTouchStartHandler));
        dict.Add(typeof(EasyJoystick.JoystickTapHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTapHandler));
        dict.Add(typeof(EasyJoystick.JoystickDoubleTapHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickDoubleTapHandler));
        dict.Add(typeof(EasyJoystick.JoystickTouchUpHandler), new DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTouchUpHandler));
        // SpringPanel.OnFinished here and SpringPosition.OnFinished further down share a nested
        // name but are declared in different types, so they are distinct keys. The declaring-type
        // prefix in SpringPanel_OnFinished and SpringPosition_OnFinished also keeps their
        // `factory` members apart.
        dict.Add(typeof(SpringPanel.OnFinished), new DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        dict.Add(typeof(UICenterOnChild.OnCenterCallback), new DelegateFactory.DelegateCreate(factory.UICenterOnChild_OnCenterCallback));
        // UIGrid.OnReposition and UITable.OnReposition, a few rows below, are another same-named
        // pair. Each is a separate key with its own prefixed member.
        dict.Add(typeof(UIGrid.OnReposition), new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        // The key is Comparison<T> closed over UnityEngine.Transform. A Comparison over any other
        // element type gets nothing from this row. Comparison<T> returns an int whose sign orders
        // two items, and this row supplies the member that builds such a delegate from the Lua
        // side.
        dict.Add(typeof(System.Comparison<UnityEngine.Transform>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
        // voidDelegate is written without a qualifier, and its members carry no prefix:
        // factory.voidDelegate here, and Check_voidDelegate and Push_voidDelegate in the later
        // passes.
        dict.Add(typeof(voidDelegate), new DelegateFactory.DelegateCreate(factory.voidDelegate));
        dict.Add(typeof(UIPopupList.LegacyEvent), new DelegateFactory.DelegateCreate(factory.UIPopupList_LegacyEvent));
        dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        // Action<UIProgressBar> is the closed System.Action over UIProgressBar, while
        // UIProgressBar.OnDragFinished on the previous row is a type declared inside
        // UIProgressBar. Both concern UIProgressBar, but the two rows cover different keys.
        dict.Add(typeof(System.Action<UIProgressBar>), new DelegateFactory.DelegateCreate(factory.System_Action_UIProgressBar));
        // Each nested type name is reused verbatim after the UIScrollView_ prefix. Renaming a
        // nested delegate therefore means changing its typeof key here and the matching member
        // names in all four passes; otherwise this line and its three counterparts stop compiling.
        dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
        dict.Add(typeof(UIScrollView.OnPressCallback), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnPressCallback));
        dict.Add(typeof(UIScrollView.OnDragCallback), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragCallback));
        dict.Add(typeof(UIScrollView.SimpleBounds), new DelegateFactory.DelegateCreate(factory.UIScrollView_SimpleBounds));
        dict.Add(typeof(UITable.OnReposition), new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        // UIToggle.Validate here and ExUIToggle.Validate further down have the same nested name.
        // They are distinct keys, kept apart in member names by the UIToggle_ and ExUIToggle_
        // prefixes.
        dict.Add(typeof(UIToggle.Validate), new DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
        dict.Add(typeof(UIWrapContent.OnInitializeItem), new DelegateFactory.DelegateCreate(factory.UIWrapContent_OnInitializeItem));
        // The UIWidget and UIDrawCall rows are interleaved rather than grouped by declaring type.
        // UIDrawCall.OnRenderCallback sits between UIWidget rows, and
        // UIDrawCall.OnRenderQueueChanged comes much later. Moving rows within this pass changes
        // nothing, but the later passes repeat the same order, and keeping them aligned makes a
        // missing row easy to spot.
        dict.Add(typeof(UIWidget.OnVisibleChange), new DelegateFactory.DelegateCreate(factory.UIWidget_OnVisibleChange));
        dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
        dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
        dict.Add(typeof(UIWidget.HitCheck), new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        dict.Add(typeof(UIWidget.OnDrawCallChanged), new DelegateFactory.DelegateCreate(factory.UIWidget_OnDrawCallChanged));
        // The nested name delGetSpriteAtlasMap is copied letter for letter after the UIAtlas_
        // prefix, lower-case start included. Member lookup in C# is case-sensitive, so the
        // spelling here must match the member exactly.
        dict.Add(typeof(UIAtlas.delGetSpriteAtlasMap), new DelegateFactory.DelegateCreate(factory.UIAtlas_delGetSpriteAtlasMap));
        // UICamera has the longest run of rows, from GetKeyStateFunc to GetTouchCallback. Six of
        // them, VoidDelegate through KeyCodeDelegate, share simple names with the UIEventListener
        // rows below. Their keys differ because the declaring types differ, and their members are
        // told apart by the UICamera_ and UIEventListener_ prefixes.
        dict.Add(typeof(UICamera.GetKeyStateFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
        dict.Add(typeof(UICamera.GetAxisFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
        dict.Add(typeof(UICamera.GetAnyKeyFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
        dict.Add(typeof(UICamera.OnScreenResize), new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        dict.Add(typeof(UICamera.OnCustomInput), new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        dict.Add(typeof(UICamera.OnSchemeChange), new DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
        dict.Add(typeof(UICamera.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
        dict.Add(typeof(UICamera.BoolDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
        dict.Add(typeof(UICamera.FloatDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
        dict.Add(typeof(UICamera.VectorDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
        dict.Add(typeof(UICamera.ObjectDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
        dict.Add(typeof(UICamera.KeyCodeDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
        dict.Add(typeof(UICamera.MoveDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
        dict.Add(typeof(UICamera.GetTouchCountCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
        dict.Add(typeof(UICamera.GetTouchCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
        // UIInput.OnValidate here and UnityEngine.UI.InputField.OnValidateInput further down both
        // deal with validation by name, but they are unrelated types, each with its own row and
        // member.
        dict.Add(typeof(UIInput.OnValidate), new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        dict.Add(typeof(UIPanel.OnClippingMoved), new DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
        dict.Add(typeof(UITexture.ReduceResRefDelegate), new DelegateFactory.DelegateCreate(factory.UITexture_ReduceResRefDelegate));
        dict.Add(typeof(SpringPosition.OnFinished), new DelegateFactory.DelegateCreate(factory.SpringPosition_OnFinished));
        dict.Add(typeof(UITweener.OnFinishedCallBack), new DelegateFactory.DelegateCreate(factory.UITweener_OnFinishedCallBack));
        dict.Add(typeof(EventDelegate.Callback), new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        dict.Add(typeof(UIExFrameASprite.ReduceAtlasCountDelegate), new DelegateFactory.DelegateCreate(factory.UIExFrameASprite_ReduceAtlasCountDelegate));
        // The four UIHelper rows register delegate types nested in UIHelper, with QLog and QIfLog
        // used as they stand. Register holds no per-type logic and treats every listed type alike.
        // Any special handling for a type lives in its `factory` member, not here.
        dict.Add(typeof(UIHelper.DoLuaString), new DelegateFactory.DelegateCreate(factory.UIHelper_DoLuaString));
        dict.Add(typeof(UIHelper.CallLuaFunction), new DelegateFactory.DelegateCreate(factory.UIHelper_CallLuaFunction));
        dict.Add(typeof(UIHelper.QLog), new DelegateFactory.DelegateCreate(factory.UIHelper_QLog));
        dict.Add(typeof(UIHelper.QIfLog), new DelegateFactory.DelegateCreate(factory.UIHelper_QIfLog));
        dict.Add(typeof(ExUIToggle.Validate), new DelegateFactory.DelegateCreate(factory.ExUIToggle_Validate));
        // Localization contributes two nested types, LoadFunction and OnLocalizeNotification. Each
        // is an independent key, so removing one row leaves the other in place.
        dict.Add(typeof(Localization.LoadFunction), new DelegateFactory.DelegateCreate(factory.Localization_LoadFunction));
        dict.Add(typeof(Localization.OnLocalizeNotification), new DelegateFactory.DelegateCreate(factory.Localization_OnLocalizeNotification));
        dict.Add(typeof(UIDrawCall.OnRenderQueueChanged), new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderQueueChanged));
        // Every member passed in this pass only has to fit DelegateCreate's signature. The
        // compiler therefore accepts any such member in any row, and swapping
        // UICamera_VoidDelegate for UIEventListener_VoidDelegate here would still compile. Each
        // row's prefix has to be checked against its key by eye.
        dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
        dict.Add(typeof(UIEventListener.BoolDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_BoolDelegate));
        dict.Add(typeof(UIEventListener.FloatDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_FloatDelegate));
        dict.Add(typeof(UIEventListener.VectorDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_VectorDelegate));
        dict.Add(typeof(UIEventListener.ObjectDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_ObjectDelegate));
        dict.Add(typeof(UIEventListener.KeyCodeDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_KeyCodeDelegate));
        // The Camera and Font rows register callback types nested in UnityEngine classes.
        // UnityEngine.Font.FontTextureRebuildCallback and System.Action<UnityEngine.Font> both
        // appear because the engine's nested type and the closed Action over Font are unrelated
        // types.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
        dict.Add(typeof(System.Action<UnityEngine.Font>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
        // The rows from MonoHelper through Aoi follow the same naming scheme, lower-case nested
        // names included, so MonoHelper.gameObjectDelegate maps to MonoHelper_gameObjectDelegate.
        // AttachedFX.mSuccessCallBack and SceneFx.mSuccessCallBack share a nested name and are
        // kept apart only by their prefixes, whose FX and Fx casings differ.
        dict.Add(typeof(MonoHelper.gameObjectDelegate), new DelegateFactory.DelegateCreate(factory.MonoHelper_gameObjectDelegate));
        dict.Add(typeof(AttachedFX.mSuccessCallBack), new DelegateFactory.DelegateCreate(factory.AttachedFX_mSuccessCallBack));
        dict.Add(typeof(SceneFx.mSuccessCallBack), new DelegateFactory.DelegateCreate(factory.SceneFx_mSuccessCallBack));
        dict.Add(typeof(ShaderManager.AllShaderFindComplete), new DelegateFactory.DelegateCreate(factory.ShaderManager_AllShaderFindComplete));
        dict.Add(typeof(ShaderManager.ShaderFindComplete), new DelegateFactory.DelegateCreate(factory.ShaderManager_ShaderFindComplete));
        dict.Add(typeof(Aoi.aoiDelegate), new DelegateFactory.DelegateCreate(factory.Aoi_aoiDelegate));
        // UnityEngine.UI.InputField.OnValidateInput is nested two namespace levels plus a
        // declaring class deep. All four segments appear in the member name
        // UnityEngine_UI_InputField_OnValidateInput. RectTransform.ReapplyDrivenProperties and
        // Canvas.WillRenderCanvases are engine delegates keyed the same way.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateFactory.DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateFactory.DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        // For UI.UIVirtualList, the namespace, class and nested name all go into the prefix
        // UI_UIVirtualList_. The member names copy OnBoolDelegate and OnViodDelegate letter for
        // letter, so they must match the type's spelling exactly as written.
        dict.Add(typeof(UI.UIVirtualList.OnBoolDelegate), new DelegateFactory.DelegateCreate(factory.UI_UIVirtualList_OnBoolDelegate));
        dict.Add(typeof(UI.UIVirtualList.OnViodDelegate), new DelegateFactory.DelegateCreate(factory.UI_UIVirtualList_OnViodDelegate));
        // For a generic with several arguments, each argument is appended in order.
        // Func<UnityEngine.LogType, System.Object, System.Boolean> becomes
        // System_Func_UnityEngine_LogType_object_bool: System.Object shortens to object and
        // System.Boolean to bool, while UnityEngine.LogType keeps its full dotted name.
        dict.Add(typeof(System.Func<UnityEngine.LogType, System.Object, System.Boolean>), new DelegateFactory.DelegateCreate(factory.System_Func_UnityEngine_LogType_object_bool));
        // From here on, DOGetter<T> and DOSetter<T> rows come in pairs, getter first, one pair per
        // listed T. In member names System.Single is spelled float and System.Double double,
        // following the C# keyword names.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        // System.UInt32, Int64 and UInt64 become uint, long and ulong in member names, so
        // DOGetter<System.UInt64> maps to DG_Tweening_Core_DOGetter_ulong. Each T gives a separate
        // closed type and a separate key. DOGetter<System.Int32> does not stand in for
        // DOGetter<System.UInt32>.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // Unity types keep their full dotted names in the suffix, unlike the BCL types above,
        // which switch to keyword spelling. For example, DOSetter<UnityEngine.Vector3> maps to
        // DG_Tweening_Core_DOSetter_UnityEngine_Vector3.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // The generic TweenCallback<System.Int32> and TweenCallback<System.Single> differ in arity
        // from the non-generic DG.Tweening.TweenCallback registered first, and from each other.
        // That gives three separate keys and three members, with suffixes _int and _float or none.
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Int32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Single>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_float));
        // EaseFunction ends the dict pass. A delegate type added to the program needs a row here
        // and a matching line at the end of each of the three passes that follow. Otherwise it
        // will be present in some tables and absent from others.
        dict.Add(typeof(DG.Tweening.EaseFunction), new DelegateFactory.DelegateCreate(factory.DG_Tweening_EaseFunction));
        // The second pass hands the same `factory` members to DelegateTraits<T>.Init, one call per
        // closed type. The wrapper is spelled LuaInterface.DelegateFactory.DelegateCreate here and
        // DelegateFactory.DelegateCreate in the dict pass, and each member must convert to the
        // type each spelling names. C# keeps separate statics for every closed generic type, so
        // whatever Init sets belongs to that T alone.
        DelegateTraits<DG.Tweening.TweenCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // UnityAction<System.Boolean> and Action<System.Boolean> each get their own closed
        // DelegateTraits type. Initializing one leaves the other's static state as it was, so both
        // calls are needed even though the two delegates share a shape.
        DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        DelegateTraits<System.Action<System.Boolean>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Action_bool));
        DelegateTraits<System.Func<System.Boolean>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Func_bool));
        DelegateTraits<System.Action>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Action));
        // The EasyTouch calls in this pass repeat the dict rows one for one, with the same types
        // and the same members. `dict` and DelegateTraits are filled independently. If Init is
        // skipped for some T, DelegateTraits<T> gets nothing from Register, even when `dict` has a
        // row for that T.
        DelegateTraits<EasyTouch.TouchCancelHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchCancelHandler));
        DelegateTraits<EasyTouch.Cancel2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_Cancel2FingersHandler));
        DelegateTraits<EasyTouch.TouchStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchStartHandler));
        DelegateTraits<EasyTouch.TouchDownHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchDownHandler));
        DelegateTraits<EasyTouch.TouchUpHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchUpHandler));
        DelegateTraits<EasyTouch.SimpleTapHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SimpleTapHandler));
        DelegateTraits<EasyTouch.DoubleTapHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DoubleTapHandler));
        DelegateTraits<EasyTouch.LongTapStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapStartHandler));
        DelegateTraits<EasyTouch.LongTapHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapHandler));
        DelegateTraits<EasyTouch.LongTapEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapEndHandler));
        DelegateTraits<EasyTouch.DragStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DragStartHandler));
        DelegateTraits<EasyTouch.DragHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DragHandler));
        DelegateTraits<EasyTouch.DragEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DragEndHandler));
        DelegateTraits<EasyTouch.SwipeStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeStartHandler));
        DelegateTraits<EasyTouch.SwipeHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeHandler));
        DelegateTraits<EasyTouch.SwipeEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeEndHandler));
        DelegateTraits<EasyTouch.TouchStart2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchStart2FingersHandler));
        DelegateTraits<EasyTouch.TouchDown2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchDown2FingersHandler));
        DelegateTraits<EasyTouch.TouchUp2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TouchUp2FingersHandler));
        DelegateTraits<EasyTouch.SimpleTap2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SimpleTap2FingersHandler));
        DelegateTraits<EasyTouch.DoubleTap2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DoubleTap2FingersHandler));
        DelegateTraits<EasyTouch.LongTapStart2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapStart2FingersHandler));
        DelegateTraits<EasyTouch.LongTap2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTap2FingersHandler));
        DelegateTraits<EasyTouch.LongTapEnd2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_LongTapEnd2FingersHandler));
        DelegateTraits<EasyTouch.TwistHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TwistHandler));
        DelegateTraits<EasyTouch.TwistEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_TwistEndHandler));
        DelegateTraits<EasyTouch.PinchInHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_PinchInHandler));
        DelegateTraits<EasyTouch.PinchOutHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_PinchOutHandler));
        DelegateTraits<EasyTouch.PinchEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_PinchEndHandler));
        DelegateTraits<EasyTouch.DragStart2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DragStart2FingersHandler));
        DelegateTraits<EasyTouch.Drag2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_Drag2FingersHandler));
        DelegateTraits<EasyTouch.DragEnd2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_DragEnd2FingersHandler));
        DelegateTraits<EasyTouch.SwipeStart2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeStart2FingersHandler));
        DelegateTraits<EasyTouch.Swipe2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_Swipe2FingersHandler));
        DelegateTraits<EasyTouch.SwipeEnd2FingersHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyTouch_SwipeEnd2FingersHandler));
        // Each EasyJoystick line closes DelegateTraits over a nested joystick delegate and
        // compiles only while that nested type exists. Removing a joystick delegate type means
        // deleting its line in every pass.
        DelegateTraits<EasyJoystick.JoystickLoadTexture>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickLoadTexture));
        DelegateTraits<EasyJoystick.JoystickMoveStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveStartHandler));
        DelegateTraits<EasyJoystick.JoystickMoveHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveHandler));
        DelegateTraits<EasyJoystick.JoystickMoveEndHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickMoveEndHandler));
        DelegateTraits<EasyJoystick.JoystickTouchStartHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTouchStartHandler));
        DelegateTraits<EasyJoystick.JoystickTapHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTapHandler));
        DelegateTraits<EasyJoystick.JoystickDoubleTapHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickDoubleTapHandler));
        DelegateTraits<EasyJoystick.JoystickTouchUpHandler>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EasyJoystick_JoystickTouchUpHandler));
        DelegateTraits<SpringPanel.OnFinished>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        DelegateTraits<UICenterOnChild.OnCenterCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICenterOnChild_OnCenterCallback));
        DelegateTraits<UIGrid.OnReposition>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        DelegateTraits<System.Comparison<UnityEngine.Transform>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
        // DelegateTraits<voidDelegate> names the same unqualified type as the dict row's
        // typeof(voidDelegate), since both are resolved from the same scope inside this class.
        DelegateTraits<voidDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.voidDelegate));
        DelegateTraits<UIPopupList.LegacyEvent>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIPopupList_LegacyEvent));
        DelegateTraits<UIProgressBar.OnDragFinished>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        DelegateTraits<System.Action<UIProgressBar>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Action_UIProgressBar));
        DelegateTraits<UIScrollView.OnDragNotification>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
        DelegateTraits<UIScrollView.OnPressCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIScrollView_OnPressCallback));
        DelegateTraits<UIScrollView.OnDragCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragCallback));
        DelegateTraits<UIScrollView.SimpleBounds>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIScrollView_SimpleBounds));
        DelegateTraits<UITable.OnReposition>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        DelegateTraits<UIToggle.Validate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
        DelegateTraits<UIWrapContent.OnInitializeItem>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWrapContent_OnInitializeItem));
        DelegateTraits<UIWidget.OnVisibleChange>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWidget_OnVisibleChange));
        DelegateTraits<UIWidget.OnDimensionsChanged>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        DelegateTraits<UIWidget.OnPostFillCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
        DelegateTraits<UIDrawCall.OnRenderCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
        DelegateTraits<UIWidget.HitCheck>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        DelegateTraits<UIWidget.OnDrawCallChanged>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIWidget_OnDrawCallChanged));
        DelegateTraits<UIAtlas.delGetSpriteAtlasMap>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIAtlas_delGetSpriteAtlasMap));
        // DelegateTraits<UICamera.VoidDelegate> and DelegateTraits<UIEventListener.VoidDelegate>,
        // further down, are two different closed types even if their delegate signatures match.
        // Each needs its own Init call with its own prefixed member.
        DelegateTraits<UICamera.GetKeyStateFunc>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
        DelegateTraits<UICamera.GetAxisFunc>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
        DelegateTraits<UICamera.GetAnyKeyFunc>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
        DelegateTraits<UICamera.OnScreenResize>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        DelegateTraits<UICamera.OnCustomInput>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        DelegateTraits<UICamera.OnSchemeChange>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
        DelegateTraits<UICamera.VoidDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
        DelegateTraits<UICamera.BoolDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
        DelegateTraits<UICamera.FloatDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
        DelegateTraits<UICamera.VectorDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
        DelegateTraits<UICamera.ObjectDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
        DelegateTraits<UICamera.KeyCodeDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
        DelegateTraits<UICamera.MoveDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
        DelegateTraits<UICamera.GetTouchCountCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
        DelegateTraits<UICamera.GetTouchCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
        DelegateTraits<UIInput.OnValidate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        DelegateTraits<UIPanel.OnGeometryUpdated>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        DelegateTraits<UIPanel.OnClippingMoved>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
        DelegateTraits<UITexture.ReduceResRefDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UITexture_ReduceResRefDelegate));
        DelegateTraits<SpringPosition.OnFinished>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.SpringPosition_OnFinished));
        DelegateTraits<UITweener.OnFinishedCallBack>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UITweener_OnFinishedCallBack));
        DelegateTraits<EventDelegate.Callback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        DelegateTraits<UIExFrameASprite.ReduceAtlasCountDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIExFrameASprite_ReduceAtlasCountDelegate));
        DelegateTraits<UIHelper.DoLuaString>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIHelper_DoLuaString));
        DelegateTraits<UIHelper.CallLuaFunction>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIHelper_CallLuaFunction));
        DelegateTraits<UIHelper.QLog>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIHelper_QLog));
        DelegateTraits<UIHelper.QIfLog>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIHelper_QIfLog));
        DelegateTraits<ExUIToggle.Validate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.ExUIToggle_Validate));
        DelegateTraits<Localization.LoadFunction>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.Localization_LoadFunction));
        DelegateTraits<Localization.OnLocalizeNotification>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.Localization_OnLocalizeNotification));
        DelegateTraits<UIDrawCall.OnRenderQueueChanged>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderQueueChanged));
        DelegateTraits<UIEventListener.VoidDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
        DelegateTraits<UIEventListener.BoolDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_BoolDelegate));
        DelegateTraits<UIEventListener.FloatDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_FloatDelegate));
        DelegateTraits<UIEventListener.VectorDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_VectorDelegate));
        DelegateTraits<UIEventListener.ObjectDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_ObjectDelegate));
        DelegateTraits<UIEventListener.KeyCodeDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UIEventListener_KeyCodeDelegate));
        DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
        DelegateTraits<System.Action<UnityEngine.Font>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
        DelegateTraits<MonoHelper.gameObjectDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.MonoHelper_gameObjectDelegate));
        // AttachedFX.mSuccessCallBack and SceneFx.mSuccessCallBack close DelegateTraits over two
        // different nested types. The FX and Fx casings belong to the declaring types' names and
        // are copied into AttachedFX_mSuccessCallBack and SceneFx_mSuccessCallBack.
        DelegateTraits<AttachedFX.mSuccessCallBack>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.AttachedFX_mSuccessCallBack));
        DelegateTraits<SceneFx.mSuccessCallBack>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.SceneFx_mSuccessCallBack));
        DelegateTraits<ShaderManager.AllShaderFindComplete>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.ShaderManager_AllShaderFindComplete));
        DelegateTraits<ShaderManager.ShaderFindComplete>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.ShaderManager_ShaderFindComplete));
        DelegateTraits<Aoi.aoiDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.Aoi_aoiDelegate));
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        DelegateTraits<UI.UIVirtualList.OnBoolDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UI_UIVirtualList_OnBoolDelegate));
        DelegateTraits<UI.UIVirtualList.OnViodDelegate>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.UI_UIVirtualList_OnViodDelegate));
        // Func<LogType, Object, Boolean> is closed with three type arguments. Its DelegateTraits
        // is unrelated to DelegateTraits<System.Func<System.Boolean>> near the top of this pass,
        // even though both are Func instantiations.
        DelegateTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.System_Func_UnityEngine_LogType_object_bool));
        // The getter and setter calls run in the same order as in `dict`: DOGetter<T> then
        // DOSetter<T> for each T. Initializing only the getter of a pair leaves
        // DelegateTraits<DOSetter<T>> untouched, so a T used through both needs both lines.
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        DelegateTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        DelegateTraits<DG.Tweening.TweenCallback<System.Single>>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_float));
        // EaseFunction ends the DelegateTraits pass, matching the last dict row. Both passes have
        // now covered the same 157 types.
        DelegateTraits<DG.Tweening.EaseFunction>.Init(new LuaInterface.DelegateFactory.DelegateCreate(factory.DG_Tweening_EaseFunction));
        // The third pass gives TypeTraits<T>.Init the Check_ member for each type as a bare method
        // group, with no explicit wrapper. The compiler converts it to whatever delegate type
        // Init's parameter declares. The name is the earlier suffix with Check_ in front, so
        // DG.Tweening.TweenCallback pairs with Check_DG_Tweening_TweenCallback.
        TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
        TypeTraits<System.Action<System.Boolean>>.Init(factory.Check_System_Action_bool);
        TypeTraits<System.Func<System.Boolean>>.Init(factory.Check_System_Func_bool);
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        // The Check_ members for the EasyTouch handlers follow the order of the earlier passes.
        // Nothing in Register ties a Check_ member to the T it is passed for except this line, so
        // a member handed to the wrong TypeTraits<T> compiles whenever its signature fits Init's
        // parameter.
        TypeTraits<EasyTouch.TouchCancelHandler>.Init(factory.Check_EasyTouch_TouchCancelHandler);
        TypeTraits<EasyTouch.Cancel2FingersHandler>.Init(factory.Check_EasyTouch_Cancel2FingersHandler);
        TypeTraits<EasyTouch.TouchStartHandler>.Init(factory.Check_EasyTouch_TouchStartHandler);
        TypeTraits<EasyTouch.TouchDownHandler>.Init(factory.Check_EasyTouch_TouchDownHandler);
        TypeTraits<EasyTouch.TouchUpHandler>.Init(factory.Check_EasyTouch_TouchUpHandler);
        TypeTraits<EasyTouch.SimpleTapHandler>.Init(factory.Check_EasyTouch_SimpleTapHandler);
        TypeTraits<EasyTouch.DoubleTapHandler>.Init(factory.Check_EasyTouch_DoubleTapHandler);
        TypeTraits<EasyTouch.LongTapStartHandler>.Init(factory.Check_EasyTouch_LongTapStartHandler);
        TypeTraits<EasyTouch.LongTapHandler>.Init(factory.Check_EasyTouch_LongTapHandler);
        TypeTraits<EasyTouch.LongTapEndHandler>.Init(factory.Check_EasyTouch_LongTapEndHandler);
        TypeTraits<EasyTouch.DragStartHandler>.Init(factory.Check_EasyTouch_DragStartHandler);
        TypeTraits<EasyTouch.DragHandler>.Init(factory.Check_EasyTouch_DragHandler);
        TypeTraits<EasyTouch.DragEndHandler>.Init(factory.Check_EasyTouch_DragEndHandler);
        TypeTraits<EasyTouch.SwipeStartHandler>.Init(factory.Check_EasyTouch_SwipeStartHandler);
        TypeTraits<EasyTouch.SwipeHandler>.Init(factory.Check_EasyTouch_SwipeHandler);
        TypeTraits<EasyTouch.SwipeEndHandler>.Init(factory.Check_EasyTouch_SwipeEndHandler);
        TypeTraits<EasyTouch.TouchStart2FingersHandler>.Init(factory.Check_EasyTouch_TouchStart2FingersHandler);
        TypeTraits<EasyTouch.TouchDown2FingersHandler>.Init(factory.Check_EasyTouch_TouchDown2FingersHandler);
        TypeTraits<EasyTouch.TouchUp2FingersHandler>.Init(factory.Check_EasyTouch_TouchUp2FingersHandler);
        TypeTraits<EasyTouch.SimpleTap2FingersHandler>.Init(factory.Check_EasyTouch_SimpleTap2FingersHandler);
        TypeTraits<EasyTouch.DoubleTap2FingersHandler>.Init(factory.Check_EasyTouch_DoubleTap2FingersHandler);
        TypeTraits<EasyTouch.LongTapStart2FingersHandler>.Init(factory.Check_EasyTouch_LongTapStart2FingersHandler);
        TypeTraits<EasyTouch.LongTap2FingersHandler>.Init(factory.Check_EasyTouch_LongTap2FingersHandler);
        TypeTraits<EasyTouch.LongTapEnd2FingersHandler>.Init(factory.Check_EasyTouch_LongTapEnd2FingersHandler);
        TypeTraits<EasyTouch.TwistHandler>.Init(factory.Check_EasyTouch_TwistHandler);
        TypeTraits<EasyTouch.TwistEndHandler>.Init(factory.Check_EasyTouch_TwistEndHandler);
        TypeTraits<EasyTouch.PinchInHandler>.Init(factory.Check_EasyTouch_PinchInHandler);
        TypeTraits<EasyTouch.PinchOutHandler>.Init(factory.Check_EasyTouch_PinchOutHandler);
        TypeTraits<EasyTouch.PinchEndHandler>.Init(factory.Check_EasyTouch_PinchEndHandler);
        TypeTraits<EasyTouch.DragStart2FingersHandler>.Init(factory.Check_EasyTouch_DragStart2FingersHandler);
        TypeTraits<EasyTouch.Drag2FingersHandler>.Init(factory.Check_EasyTouch_Drag2FingersHandler);
        TypeTraits<EasyTouch.DragEnd2FingersHandler>.Init(factory.Check_EasyTouch_DragEnd2FingersHandler);
        TypeTraits<EasyTouch.SwipeStart2FingersHandler>.Init(factory.Check_EasyTouch_SwipeStart2FingersHandler);
        TypeTraits<EasyTouch.Swipe2FingersHandler>.Init(factory.Check_EasyTouch_Swipe2FingersHandler);
        TypeTraits<EasyTouch.SwipeEnd2FingersHandler>.Init(factory.Check_EasyTouch_SwipeEnd2FingersHandler);
        TypeTraits<EasyJoystick.JoystickLoadTexture>.Init(factory.Check_EasyJoystick_JoystickLoadTexture);
        TypeTraits<EasyJoystick.JoystickMoveStartHandler>.Init(factory.Check_EasyJoystick_JoystickMoveStartHandler);
        TypeTraits<EasyJoystick.JoystickMoveHandler>.Init(factory.Check_EasyJoystick_JoystickMoveHandler);
        TypeTraits<EasyJoystick.JoystickMoveEndHandler>.Init(factory.Check_EasyJoystick_JoystickMoveEndHandler);
        TypeTraits<EasyJoystick.JoystickTouchStartHandler>.Init(factory.Check_EasyJoystick_JoystickTouchStartHandler);
        TypeTraits<EasyJoystick.JoystickTapHandler>.Init(factory.Check_EasyJoystick_JoystickTapHandler);
        TypeTraits<EasyJoystick.JoystickDoubleTapHandler>.Init(factory.Check_EasyJoystick_JoystickDoubleTapHandler);
        TypeTraits<EasyJoystick.JoystickTouchUpHandler>.Init(factory.Check_EasyJoystick_JoystickTouchUpHandler);
        TypeTraits<SpringPanel.OnFinished>.Init(factory.Check_SpringPanel_OnFinished);
        TypeTraits<UICenterOnChild.OnCenterCallback>.Init(factory.Check_UICenterOnChild_OnCenterCallback);
        TypeTraits<UIGrid.OnReposition>.Init(factory.Check_UIGrid_OnReposition);
        // TypeTraits is closed over the Transform instantiation of Comparison only. Its Check_
        // member spells out the element type in Check_System_Comparison_UnityEngine_Transform.
        TypeTraits<System.Comparison<UnityEngine.Transform>>.Init(factory.Check_System_Comparison_UnityEngine_Transform);
        TypeTraits<voidDelegate>.Init(factory.Check_voidDelegate);
        TypeTraits<UIPopupList.LegacyEvent>.Init(factory.Check_UIPopupList_LegacyEvent);
        TypeTraits<UIProgressBar.OnDragFinished>.Init(factory.Check_UIProgressBar_OnDragFinished);
        TypeTraits<System.Action<UIProgressBar>>.Init(factory.Check_System_Action_UIProgressBar);
        TypeTraits<UIScrollView.OnDragNotification>.Init(factory.Check_UIScrollView_OnDragNotification);
        TypeTraits<UIScrollView.OnPressCallback>.Init(factory.Check_UIScrollView_OnPressCallback);
        TypeTraits<UIScrollView.OnDragCallback>.Init(factory.Check_UIScrollView_OnDragCallback);
        TypeTraits<UIScrollView.SimpleBounds>.Init(factory.Check_UIScrollView_SimpleBounds);
        TypeTraits<UITable.OnReposition>.Init(factory.Check_UITable_OnReposition);
        TypeTraits<UIToggle.Validate>.Init(factory.Check_UIToggle_Validate);
        TypeTraits<UIWrapContent.OnInitializeItem>.Init(factory.Check_UIWrapContent_OnInitializeItem);
        TypeTraits<UIWidget.OnVisibleChange>.Init(factory.Check_UIWidget_OnVisibleChange);
        TypeTraits<UIWidget.OnDimensionsChanged>.Init(factory.Check_UIWidget_OnDimensionsChanged);
        TypeTraits<UIWidget.OnPostFillCallback>.Init(factory.Check_UIWidget_OnPostFillCallback);
        TypeTraits<UIDrawCall.OnRenderCallback>.Init(factory.Check_UIDrawCall_OnRenderCallback);
        TypeTraits<UIWidget.HitCheck>.Init(factory.Check_UIWidget_HitCheck);
        TypeTraits<UIWidget.OnDrawCallChanged>.Init(factory.Check_UIWidget_OnDrawCallChanged);
        TypeTraits<UIAtlas.delGetSpriteAtlasMap>.Init(factory.Check_UIAtlas_delGetSpriteAtlasMap);
        // The UICamera Check_ members keep the UICamera_ prefix after Check_, as in
        // Check_UICamera_GetAxisFunc. The UIEventListener lines below do the same with their own
        // prefix, so the two VoidDelegate checks are Check_UICamera_VoidDelegate and
        // Check_UIEventListener_VoidDelegate.
        TypeTraits<UICamera.GetKeyStateFunc>.Init(factory.Check_UICamera_GetKeyStateFunc);
        TypeTraits<UICamera.GetAxisFunc>.Init(factory.Check_UICamera_GetAxisFunc);
        TypeTraits<UICamera.GetAnyKeyFunc>.Init(factory.Check_UICamera_GetAnyKeyFunc);
        TypeTraits<UICamera.OnScreenResize>.Init(factory.Check_UICamera_OnScreenResize);
        TypeTraits<UICamera.OnCustomInput>.Init(factory.Check_UICamera_OnCustomInput);
        TypeTraits<UICamera.OnSchemeChange>.Init(factory.Check_UICamera_OnSchemeChange);
        TypeTraits<UICamera.VoidDelegate>.Init(factory.Check_UICamera_VoidDelegate);
        TypeTraits<UICamera.BoolDelegate>.Init(factory.Check_UICamera_BoolDelegate);
        TypeTraits<UICamera.FloatDelegate>.Init(factory.Check_UICamera_FloatDelegate);
        TypeTraits<UICamera.VectorDelegate>.Init(factory.Check_UICamera_VectorDelegate);
        TypeTraits<UICamera.ObjectDelegate>.Init(factory.Check_UICamera_ObjectDelegate);
        TypeTraits<UICamera.KeyCodeDelegate>.Init(factory.Check_UICamera_KeyCodeDelegate);
        TypeTraits<UICamera.MoveDelegate>.Init(factory.Check_UICamera_MoveDelegate);
        TypeTraits<UICamera.GetTouchCountCallback>.Init(factory.Check_UICamera_GetTouchCountCallback);
        TypeTraits<UICamera.GetTouchCallback>.Init(factory.Check_UICamera_GetTouchCallback);
        TypeTraits<UIInput.OnValidate>.Init(factory.Check_UIInput_OnValidate);
        TypeTraits<UIPanel.OnGeometryUpdated>.Init(factory.Check_UIPanel_OnGeometryUpdated);
        TypeTraits<UIPanel.OnClippingMoved>.Init(factory.Check_UIPanel_OnClippingMoved);
        TypeTraits<UITexture.ReduceResRefDelegate>.Init(factory.Check_UITexture_ReduceResRefDelegate);
        TypeTraits<SpringPosition.OnFinished>.Init(factory.Check_SpringPosition_OnFinished);
        TypeTraits<UITweener.OnFinishedCallBack>.Init(factory.Check_UITweener_OnFinishedCallBack);
        TypeTraits<EventDelegate.Callback>.Init(factory.Check_EventDelegate_Callback);
        TypeTraits<UIExFrameASprite.ReduceAtlasCountDelegate>.Init(factory.Check_UIExFrameASprite_ReduceAtlasCountDelegate);
        TypeTraits<UIHelper.DoLuaString>.Init(factory.Check_UIHelper_DoLuaString);
        TypeTraits<UIHelper.CallLuaFunction>.Init(factory.Check_UIHelper_CallLuaFunction);
        TypeTraits<UIHelper.QLog>.Init(factory.Check_UIHelper_QLog);
        TypeTraits<UIHelper.QIfLog>.Init(factory.Check_UIHelper_QIfLog);
        // TypeTraits<ExUIToggle.Validate> and TypeTraits<UIToggle.Validate>, earlier in this pass,
        // are separate closed types. Each gets its own Check_ member, and initializing one does
        // not affect the other.
        TypeTraits<ExUIToggle.Validate>.Init(factory.Check_ExUIToggle_Validate);
        TypeTraits<Localization.LoadFunction>.Init(factory.Check_Localization_LoadFunction);
        TypeTraits<Localization.OnLocalizeNotification>.Init(factory.Check_Localization_OnLocalizeNotification);
        TypeTraits<UIDrawCall.OnRenderQueueChanged>.Init(factory.Check_UIDrawCall_OnRenderQueueChanged);
        TypeTraits<UIEventListener.VoidDelegate>.Init(factory.Check_UIEventListener_VoidDelegate);
        TypeTraits<UIEventListener.BoolDelegate>.Init(factory.Check_UIEventListener_BoolDelegate);
        TypeTraits<UIEventListener.FloatDelegate>.Init(factory.Check_UIEventListener_FloatDelegate);
        TypeTraits<UIEventListener.VectorDelegate>.Init(factory.Check_UIEventListener_VectorDelegate);
        TypeTraits<UIEventListener.ObjectDelegate>.Init(factory.Check_UIEventListener_ObjectDelegate);
        TypeTraits<UIEventListener.KeyCodeDelegate>.Init(factory.Check_UIEventListener_KeyCodeDelegate);
        TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        TypeTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(factory.Check_UnityEngine_Font_FontTextureRebuildCallback);
        TypeTraits<System.Action<UnityEngine.Font>>.Init(factory.Check_System_Action_UnityEngine_Font);
        TypeTraits<MonoHelper.gameObjectDelegate>.Init(factory.Check_MonoHelper_gameObjectDelegate);
        TypeTraits<AttachedFX.mSuccessCallBack>.Init(factory.Check_AttachedFX_mSuccessCallBack);
        TypeTraits<SceneFx.mSuccessCallBack>.Init(factory.Check_SceneFx_mSuccessCallBack);
        TypeTraits<ShaderManager.AllShaderFindComplete>.Init(factory.Check_ShaderManager_AllShaderFindComplete);
        TypeTraits<ShaderManager.ShaderFindComplete>.Init(factory.Check_ShaderManager_ShaderFindComplete);
        // Check_Aoi_aoiDelegate keeps the lower-case nested name aoiDelegate. Since C# member
        // names are case-sensitive, the casing here has to match the member exactly.
        TypeTraits<Aoi.aoiDelegate>.Init(factory.Check_Aoi_aoiDelegate);
        TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
        TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        TypeTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.Check_UnityEngine_Canvas_WillRenderCanvases);
        TypeTraits<UI.UIVirtualList.OnBoolDelegate>.Init(factory.Check_UI_UIVirtualList_OnBoolDelegate);
        TypeTraits<UI.UIVirtualList.OnViodDelegate>.Init(factory.Check_UI_UIVirtualList_OnViodDelegate);
        TypeTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean>>.Init(factory.Check_System_Func_UnityEngine_LogType_object_bool);
        // The DOGetter and DOSetter checks pair up per T as before, and the Check_ names carry the
        // keyword spellings, for example Check_DG_Tweening_Core_DOGetter_float for
        // DOGetter<System.Single>.
        TypeTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
        TypeTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
        TypeTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
        TypeTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
        TypeTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
        TypeTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
        TypeTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
        TypeTraits<DG.Tweening.TweenCallback<System.Single>>.Init(factory.Check_DG_Tweening_TweenCallback_float);
        // Check_DG_Tweening_EaseFunction closes the TypeTraits pass. Any T listed in `dict` but
        // skipped here would keep whatever TypeTraits<T> held before Register ran.
        TypeTraits<DG.Tweening.EaseFunction>.Init(factory.Check_DG_Tweening_EaseFunction);
        // The last pass sets StackTraits<T>.Push with plain assignment, not an Init call and not
        // +=. Each run therefore sets Push for that T rather than combining members into it, and a
        // second Register run sets the same members again. The member is the Push_ counterpart of
        // the earlier names, Push_DG_Tweening_TweenCallback here.
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        StackTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
        StackTraits<System.Action<System.Boolean>>.Push = factory.Push_System_Action_bool;
        StackTraits<System.Func<System.Boolean>>.Push = factory.Push_System_Func_bool;
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        // Push is set per closed type. StackTraits<EasyTouch.TouchStartHandler>.Push and
        // StackTraits<EasyTouch.TouchStart2FingersHandler>.Push are independent, and each line
        // sets only its own.
        StackTraits<EasyTouch.TouchCancelHandler>.Push = factory.Push_EasyTouch_TouchCancelHandler;
        StackTraits<EasyTouch.Cancel2FingersHandler>.Push = factory.Push_EasyTouch_Cancel2FingersHandler;
        StackTraits<EasyTouch.TouchStartHandler>.Push = factory.Push_EasyTouch_TouchStartHandler;
        StackTraits<EasyTouch.TouchDownHandler>.Push = factory.Push_EasyTouch_TouchDownHandler;
        StackTraits<EasyTouch.TouchUpHandler>.Push = factory.Push_EasyTouch_TouchUpHandler;
        StackTraits<EasyTouch.SimpleTapHandler>.Push = factory.Push_EasyTouch_SimpleTapHandler;
        StackTraits<EasyTouch.DoubleTapHandler>.Push = factory.Push_EasyTouch_DoubleTapHandler;
        StackTraits<EasyTouch.LongTapStartHandler>.Push = factory.Push_EasyTouch_LongTapStartHandler;
        StackTraits<EasyTouch.LongTapHandler>.Push = factory.Push_EasyTouch_LongTapHandler;
        StackTraits<EasyTouch.LongTapEndHandler>.Push = factory.Push_EasyTouch_LongTapEndHandler;
        StackTraits<EasyTouch.DragStartHandler>.Push = factory.Push_EasyTouch_DragStartHandler;
        StackTraits<EasyTouch.DragHandler>.Push = factory.Push_EasyTouch_DragHandler;
        StackTraits<EasyTouch.DragEndHandler>.Push = factory.Push_EasyTouch_DragEndHandler;
        StackTraits<EasyTouch.SwipeStartHandler>.Push = factory.Push_EasyTouch_SwipeStartHandler;
        StackTraits<EasyTouch.SwipeHandler>.Push = factory.Push_EasyTouch_SwipeHandler;
        StackTraits<EasyTouch.SwipeEndHandler>.Push = factory.Push_EasyTouch_SwipeEndHandler;
        StackTraits<EasyTouch.TouchStart2FingersHandler>.Push = factory.Push_EasyTouch_TouchStart2FingersHandler;
        StackTraits<EasyTouch.TouchDown2FingersHandler>.Push = factory.Push_EasyTouch_TouchDown2FingersHandler;
        StackTraits<EasyTouch.TouchUp2FingersHandler>.Push = factory.Push_EasyTouch_TouchUp2FingersHandler;
        StackTraits<EasyTouch.SimpleTap2FingersHandler>.Push = factory.Push_EasyTouch_SimpleTap2FingersHandler;
        StackTraits<EasyTouch.DoubleTap2FingersHandler>.Push = factory.Push_EasyTouch_DoubleTap2FingersHandler;
        StackTraits<EasyTouch.LongTapStart2FingersHandler>.Push = factory.Push_EasyTouch_LongTapStart2FingersHandler;
        StackTraits<EasyTouch.LongTap2FingersHandler>.Push = factory.Push_EasyTouch_LongTap2FingersHandler;
        StackTraits<EasyTouch.LongTapEnd2FingersHandler>.Push = factory.Push_EasyTouch_LongTapEnd2FingersHandler;
        StackTraits<EasyTouch.TwistHandler>.Push = factory.Push_EasyTouch_TwistHandler;
        StackTraits<EasyTouch.TwistEndHandler>.Push = factory.Push_EasyTouch_TwistEndHandler;
        StackTraits<EasyTouch.PinchInHandler>.Push = factory.Push_EasyTouch_PinchInHandler;
        StackTraits<EasyTouch.PinchOutHandler>.Push = factory.Push_EasyTouch_PinchOutHandler;
        StackTraits<EasyTouch.PinchEndHandler>.Push = factory.Push_EasyTouch_PinchEndHandler;
        StackTraits<EasyTouch.DragStart2FingersHandler>.Push = factory.Push_EasyTouch_DragStart2FingersHandler;
        StackTraits<EasyTouch.Drag2FingersHandler>.Push = factory.Push_EasyTouch_Drag2FingersHandler;
        StackTraits<EasyTouch.DragEnd2FingersHandler>.Push = factory.Push_EasyTouch_DragEnd2FingersHandler;
        StackTraits<EasyTouch.SwipeStart2FingersHandler>.Push = factory.Push_EasyTouch_SwipeStart2FingersHandler;
        StackTraits<EasyTouch.Swipe2FingersHandler>.Push = factory.Push_EasyTouch_Swipe2FingersHandler;
        StackTraits<EasyTouch.SwipeEnd2FingersHandler>.Push = factory.Push_EasyTouch_SwipeEnd2FingersHandler;
        StackTraits<EasyJoystick.JoystickLoadTexture>.Push = factory.Push_EasyJoystick_JoystickLoadTexture;
        StackTraits<EasyJoystick.JoystickMoveStartHandler>.Push = factory.Push_EasyJoystick_JoystickMoveStartHandler;
        StackTraits<EasyJoystick.JoystickMoveHandler>.Push = factory.Push_EasyJoystick_JoystickMoveHandler;
        StackTraits<EasyJoystick.JoystickMoveEndHandler>.Push = factory.Push_EasyJoystick_JoystickMoveEndHandler;
        StackTraits<EasyJoystick.JoystickTouchStartHandler>.Push = factory.Push_EasyJoystick_JoystickTouchStartHandler;
        StackTraits<EasyJoystick.JoystickTapHandler>.Push = factory.Push_EasyJoystick_JoystickTapHandler;
        StackTraits<EasyJoystick.JoystickDoubleTapHandler>.Push = factory.Push_EasyJoystick_JoystickDoubleTapHandler;
        StackTraits<EasyJoystick.JoystickTouchUpHandler>.Push = factory.Push_EasyJoystick_JoystickTouchUpHandler;
        StackTraits<SpringPanel.OnFinished>.Push = factory.Push_SpringPanel_OnFinished;
        StackTraits<UICenterOnChild.OnCenterCallback>.Push = factory.Push_UICenterOnChild_OnCenterCallback;
        StackTraits<UIGrid.OnReposition>.Push = factory.Push_UIGrid_OnReposition;
        // These two lines show the two naming forms side by side.
        // Push_System_Comparison_UnityEngine_Transform spells out a closed generic with its
        // argument, while Push_voidDelegate uses an unqualified type as its own name with no
        // prefix.
        StackTraits<System.Comparison<UnityEngine.Transform>>.Push = factory.Push_System_Comparison_UnityEngine_Transform;
        StackTraits<voidDelegate>.Push = factory.Push_voidDelegate;
        StackTraits<UIPopupList.LegacyEvent>.Push = factory.Push_UIPopupList_LegacyEvent;
        StackTraits<UIProgressBar.OnDragFinished>.Push = factory.Push_UIProgressBar_OnDragFinished;
        StackTraits<System.Action<UIProgressBar>>.Push = factory.Push_System_Action_UIProgressBar;
        StackTraits<UIScrollView.OnDragNotification>.Push = factory.Push_UIScrollView_OnDragNotification;
        StackTraits<UIScrollView.OnPressCallback>.Push = factory.Push_UIScrollView_OnPressCallback;
        StackTraits<UIScrollView.OnDragCallback>.Push = factory.Push_UIScrollView_OnDragCallback;
        StackTraits<UIScrollView.SimpleBounds>.Push = factory.Push_UIScrollView_SimpleBounds;
        StackTraits<UITable.OnReposition>.Push = factory.Push_UITable_OnReposition;
        StackTraits<UIToggle.Validate>.Push = factory.Push_UIToggle_Validate;
        StackTraits<UIWrapContent.OnInitializeItem>.Push = factory.Push_UIWrapContent_OnInitializeItem;
        StackTraits<UIWidget.OnVisibleChange>.Push = factory.Push_UIWidget_OnVisibleChange;
        StackTraits<UIWidget.OnDimensionsChanged>.Push = factory.Push_UIWidget_OnDimensionsChanged;
        StackTraits<UIWidget.OnPostFillCallback>.Push = factory.Push_UIWidget_OnPostFillCallback;
        StackTraits<UIDrawCall.OnRenderCallback>.Push = factory.Push_UIDrawCall_OnRenderCallback;
        StackTraits<UIWidget.HitCheck>.Push = factory.Push_UIWidget_HitCheck;
        StackTraits<UIWidget.OnDrawCallChanged>.Push = factory.Push_UIWidget_OnDrawCallChanged;
        StackTraits<UIAtlas.delGetSpriteAtlasMap>.Push = factory.Push_UIAtlas_delGetSpriteAtlasMap;
        StackTraits<UICamera.GetKeyStateFunc>.Push = factory.Push_UICamera_GetKeyStateFunc;
        StackTraits<UICamera.GetAxisFunc>.Push = factory.Push_UICamera_GetAxisFunc;
        StackTraits<UICamera.GetAnyKeyFunc>.Push = factory.Push_UICamera_GetAnyKeyFunc;
        StackTraits<UICamera.OnScreenResize>.Push = factory.Push_UICamera_OnScreenResize;
        StackTraits<UICamera.OnCustomInput>.Push = factory.Push_UICamera_OnCustomInput;
        StackTraits<UICamera.OnSchemeChange>.Push = factory.Push_UICamera_OnSchemeChange;
        StackTraits<UICamera.VoidDelegate>.Push = factory.Push_UICamera_VoidDelegate;
        StackTraits<UICamera.BoolDelegate>.Push = factory.Push_UICamera_BoolDelegate;
        StackTraits<UICamera.FloatDelegate>.Push = factory.Push_UICamera_FloatDelegate;
        StackTraits<UICamera.VectorDelegate>.Push = factory.Push_UICamera_VectorDelegate;
        StackTraits<UICamera.ObjectDelegate>.Push = factory.Push_UICamera_ObjectDelegate;
        StackTraits<UICamera.KeyCodeDelegate>.Push = factory.Push_UICamera_KeyCodeDelegate;
        StackTraits<UICamera.MoveDelegate>.Push = factory.Push_UICamera_MoveDelegate;
        StackTraits<UICamera.GetTouchCountCallback>.Push = factory.Push_UICamera_GetTouchCountCallback;
        StackTraits<UICamera.GetTouchCallback>.Push = factory.Push_UICamera_GetTouchCallback;
        StackTraits<UIInput.OnValidate>.Push = factory.Push_UIInput_OnValidate;
        StackTraits<UIPanel.OnGeometryUpdated>.Push = factory.Push_UIPanel_OnGeometryUpdated;
        StackTraits<UIPanel.OnClippingMoved>.Push = factory.Push_UIPanel_OnClippingMoved;
        StackTraits<UITexture.ReduceResRefDelegate>.Push = factory.Push_UITexture_ReduceResRefDelegate;
        StackTraits<SpringPosition.OnFinished>.Push = factory.Push_SpringPosition_OnFinished;
        StackTraits<UITweener.OnFinishedCallBack>.Push = factory.Push_UITweener_OnFinishedCallBack;
        StackTraits<EventDelegate.Callback>.Push = factory.Push_EventDelegate_Callback;
        StackTraits<UIExFrameASprite.ReduceAtlasCountDelegate>.Push = factory.Push_UIExFrameASprite_ReduceAtlasCountDelegate;
        StackTraits<UIHelper.DoLuaString>.Push = factory.Push_UIHelper_DoLuaString;
        StackTraits<UIHelper.CallLuaFunction>.Push = factory.Push_UIHelper_CallLuaFunction;
        StackTraits<UIHelper.QLog>.Push = factory.Push_UIHelper_QLog;
        StackTraits<UIHelper.QIfLog>.Push = factory.Push_UIHelper_QIfLog;
        StackTraits<ExUIToggle.Validate>.Push = factory.Push_ExUIToggle_Validate;
        StackTraits<Localization.LoadFunction>.Push = factory.Push_Localization_LoadFunction;
        StackTraits<Localization.OnLocalizeNotification>.Push = factory.Push_Localization_OnLocalizeNotification;
        StackTraits<UIDrawCall.OnRenderQueueChanged>.Push = factory.Push_UIDrawCall_OnRenderQueueChanged;
        // These assignments set Push only for the UIEventListener nested types. The UICamera types
        // with the same simple names were assigned earlier in this pass and are not affected.
        StackTraits<UIEventListener.VoidDelegate>.Push = factory.Push_UIEventListener_VoidDelegate;
        StackTraits<UIEventListener.BoolDelegate>.Push = factory.Push_UIEventListener_BoolDelegate;
        StackTraits<UIEventListener.FloatDelegate>.Push = factory.Push_UIEventListener_FloatDelegate;
        StackTraits<UIEventListener.VectorDelegate>.Push = factory.Push_UIEventListener_VectorDelegate;
        StackTraits<UIEventListener.ObjectDelegate>.Push = factory.Push_UIEventListener_ObjectDelegate;
        StackTraits<UIEventListener.KeyCodeDelegate>.Push = factory.Push_UIEventListener_KeyCodeDelegate;
        StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        StackTraits<UnityEngine.Font.FontTextureRebuildCallback>.Push = factory.Push_UnityEngine_Font_FontTextureRebuildCallback;
        StackTraits<System.Action<UnityEngine.Font>>.Push = factory.Push_System_Action_UnityEngine_Font;
        StackTraits<MonoHelper.gameObjectDelegate>.Push = factory.Push_MonoHelper_gameObjectDelegate;
        StackTraits<AttachedFX.mSuccessCallBack>.Push = factory.Push_AttachedFX_mSuccessCallBack;
        StackTraits<SceneFx.mSuccessCallBack>.Push = factory.Push_SceneFx_mSuccessCallBack;
        // The two ShaderManager types, AllShaderFindComplete and ShaderFindComplete, differ only
        // by the All prefix. Each has its own Push_ member and its own StackTraits slot.
        StackTraits<ShaderManager.AllShaderFindComplete>.Push = factory.Push_ShaderManager_AllShaderFindComplete;
        StackTraits<ShaderManager.ShaderFindComplete>.Push = factory.Push_ShaderManager_ShaderFindComplete;
        StackTraits<Aoi.aoiDelegate>.Push = factory.Push_Aoi_aoiDelegate;
        StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
        StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        StackTraits<UnityEngine.Canvas.WillRenderCanvases>.Push = factory.Push_UnityEngine_Canvas_WillRenderCanvases;
        StackTraits<UI.UIVirtualList.OnBoolDelegate>.Push = factory.Push_UI_UIVirtualList_OnBoolDelegate;
        StackTraits<UI.UIVirtualList.OnViodDelegate>.Push = factory.Push_UI_UIVirtualList_OnViodDelegate;
        StackTraits<System.Func<UnityEngine.LogType, System.Object, System.Boolean>>.Push = factory.Push_System_Func_UnityEngine_LogType_object_bool;
        // For each DOTween getter or setter type, Push is set to the Push_ member with the same
        // suffix as its dict row. For example, DOSetter<UnityEngine.Color> gets
        // Push_DG_Tweening_Core_DOSetter_UnityEngine_Color.
        StackTraits<DG.Tweening.Core.DOGetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
        StackTraits<DG.Tweening.Core.DOSetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
        StackTraits<DG.Tweening.Core.DOGetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
        StackTraits<DG.Tweening.Core.DOSetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
        StackTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
        StackTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
        StackTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
        StackTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
        StackTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
        StackTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
        StackTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
        StackTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
        StackTraits<DG.Tweening.Core.DOGetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
        StackTraits<DG.Tweening.Core.DOSetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
        // The generic TweenCallback<int> and TweenCallback<float> get Push members distinct from
        // Push_DG_Tweening_TweenCallback, which was set at the start of this pass. StackTraits
        // over the non-generic and the two generic forms are three separate closed types.
        StackTraits<DG.Tweening.TweenCallback<System.Int32>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
        StackTraits<DG.Tweening.TweenCallback<System.Single>>.Push = factory.Push_DG_Tweening_TweenCallback_float;
        // EaseFunction's Push is the last step of Register. By this point `dict` and the three
        // traits tables have been set for every listed type, in the same order across all four
        // passes.
        StackTraits<DG.Tweening.EaseFunction>.Push = factory.Push_DG_Tweening_EaseFunction;
    }
}
