public static partial class LuaBinder
{
	/// <summary>
	/// Registers every listed wrapper type and named function into the Lua state L, building one
	/// tree of modules as it goes. BeginModule opens a module nested in the one currently open, and
	/// EndModule returns to its parent. Where each registration lands therefore depends only on how
	/// many modules are open at that point. An added, removed or moved EndModule would silently
	/// shift every later registration to a different Lua path. The method returns nothing, and its
	/// only other effect is the timing log at the end.
	/// </summary>
	public static void Bind(LuaInterface.LuaState L)
	{
		// Reads the clock before any module is opened, so the logged cost covers every
		// registration below. realtimeSinceStartup counts real seconds since startup and is not
		// scaled by Time.timeScale, so a paused or slowed game does not distort the figure.
		float beginTime = UnityEngine.Time.realtimeSinceStartup;
		// Opens the root module with a null name. It stays open until the second-to-last
		// statement, whose EndModule closes it. Every registration in between lands either
		// directly in this root module or in a module nested inside it.
		L.BeginModule(null);
		// These plain Wrap.Register calls run before any named module is opened, so each type sits
		// at root level and Lua reaches it by its bare name, such as UIButton or NetManager. The
		// calls run in exactly the order listed.
		ProtocalWrap.Register(L);
		CommonConstWrap.Register(L);
		EasyTouchWrap.Register(L);
		EasyJoystickWrap.Register(L);
		JoyStickControllerWrap.Register(L);
		UploadFileWrap.Register(L);
		CSSleepManagerWrap.Register(L);
		LanguageSelectionWrap.Register(L);
		TypewriterEffectWrap.Register(L);
		UIButtonWrap.Register(L);
		UIButtonActivateWrap.Register(L);
		UIButtonColorWrap.Register(L);
		UIButtonKeysWrap.Register(L);
		UIButtonMessageWrap.Register(L);
		UIButtonOffsetWrap.Register(L);
		UIButtonRotationWrap.Register(L);
		UIButtonScaleWrap.Register(L);
		UICenterOnChildWrap.Register(L);
		UICenterOnClickWrap.Register(L);
		UIDragCameraWrap.Register(L);
		UIDragDropContainerWrap.Register(L);
		UIDragDropItemWrap.Register(L);
		UIDragDropRootWrap.Register(L);
		UIDraggableCameraWrap.Register(L);
		UIDragObjectWrap.Register(L);
		UIDragResizeWrap.Register(L);
		UIDragScrollViewWrap.Register(L);
		UIEventTriggerWrap.Register(L);
		UIForwardEventsWrap.Register(L);
		UIGridWrap.Register(L);
		UIImageButtonWrap.Register(L);
		UIKeyBindingWrap.Register(L);
		UIKeyNavigationWrap.Register(L);
		UIMonoHelperWrap.Register(L);
		UIPlayAnimationWrap.Register(L);
		UIPlaySoundWrap.Register(L);
		UIPlayTweenWrap.Register(L);
		UIPopupListWrap.Register(L);
		UIProgressBarWrap.Register(L);
		UISavedOptionWrap.Register(L);
		UIScrollBarWrap.Register(L);
		UIScrollViewWrap.Register(L);
		UISliderWrap.Register(L);
		UISoundVolumeWrap.Register(L);
		UITableWrap.Register(L);
		UIToggleWrap.Register(L);
		UIToggledComponentsWrap.Register(L);
		UIToggledObjectsWrap.Register(L);
		UIWidgetContainerWrap.Register(L);
		UIWrapContentWrap.Register(L);
		UI2DSpriteWrap.Register(L);
		UI2DSpriteAnimationWrap.Register(L);
		UIAnchorWrap.Register(L);
		UIAtlasWrap.Register(L);
		UICameraWrap.Register(L);
		UIFontWrap.Register(L);
		UIInputWrap.Register(L);
		UIInputOnGUIWrap.Register(L);
		UILabelWrap.Register(L);
		UIMeshTextWrap.Register(L);
		UILocalizeWrap.Register(L);
		UIOrthoCameraWrap.Register(L);
		UIPanelWrap.Register(L);
		UIRootWrap.Register(L);
		UISpriteWrap.Register(L);
		UISpriteAnimationWrap.Register(L);
		UISpriteDataWrap.Register(L);
		UIStretchWrap.Register(L);
		UITextListWrap.Register(L);
		UITextureWrap.Register(L);
		UITooltipWrap.Register(L);
		UIViewportWrap.Register(L);
		AnimatedAlphaWrap.Register(L);
		AnimatedColorWrap.Register(L);
		AnimatedWidgetWrap.Register(L);
		SpringPositionWrap.Register(L);
		TweenWrap.Register(L);
		TweenAlphaWrap.Register(L);
		TweenColorWrap.Register(L);
		TweenFOVWrap.Register(L);
		TweenFillAmountWrap.Register(L);
		TweenHeightWrap.Register(L);
		TweenOrthoSizeWrap.Register(L);
		TweenPositionWrap.Register(L);
		TweenRotationWrap.Register(L);
		TweenScaleWrap.Register(L);
		TweenTransformWrap.Register(L);
		TweenVolumeWrap.Register(L);
		TweenWidthWrap.Register(L);
		UITweenerWrap.Register(L);
		CameraFacingBillboardWrap.Register(L);
		ExUIButtonWrap.Register(L);
		HUDTextWrap.Register(L);
		ObjectCommonWrap.Register(L);
		UIDepthHelperWrap.Register(L);
		UIExFrameASpriteWrap.Register(L);
		UIHelperWrap.Register(L);
		UILoaderWrap.Register(L);
		UIPolygonWrap.Register(L);
		UIRichlabelWrap.Register(L);
		UIRichLineWrap.Register(L);
		UIRichNodeWrap.Register(L);
		ExUIToggleWrap.Register(L);
		ActiveAnimationWrap.Register(L);
		BMFontWrap.Register(L);
		BMGlyphWrap.Register(L);
		BMSymbolWrap.Register(L);
		ByteReaderWrap.Register(L);
		LocalizationWrap.Register(L);
		NGUIDebugWrap.Register(L);
		NGUIMathWrap.Register(L);
		NGUITextWrap.Register(L);
		NGUIToolsWrap.Register(L);
		SpringPanelWrap.Register(L);
		UIBasicSpriteWrap.Register(L);
		UIDrawCallWrap.Register(L);
		UIEventListenerWrap.Register(L);
		UIRectWrap.Register(L);
		UISliderColorsWrap.Register(L);
		UISnapshotPointWrap.Register(L);
		UIWidgetWrap.Register(L);
		UIFadeInOutPanelWrap.Register(L);
		BlurScreenWrap.Register(L);
		UtilWrap.Register(L);
		LuaHelperWrap.Register(L);
		NetManagerWrap.Register(L);
		QLogWrap.Register(L);
		GameUIManagerWrap.Register(L);
		UIResourceManagerWrap.Register(L);
		XDeviceWrap.Register(L);
		ModelDataWrap.Register(L);
		ModelDataManagerWrap.Register(L);
		FxStickModeWrap.Register(L);
		HardWareQualityWrap.Register(L);
		ModelRotateHelpWrap.Register(L);
		MonoHelperWrap.Register(L);
		HttpManagerWrap.Register(L);
		AttachFxBuildInfoWrap.Register(L);
		AttachedFXWrap.Register(L);
		CSceneFxManagerWrap.Register(L);
		FxManagerWrap.Register(L);
		UI3DLoadManagerWrap.Register(L);
		SceneFxWrap.Register(L);
		SceneFxBuildInfoWrap.Register(L);
		VisualPropertyInfoWrap.Register(L);
		TerrainHelperWrap.Register(L);
		PoolManagerWrap.Register(L);
		ShaderManagerWrap.Register(L);
		GlobalWindManagerWrap.Register(L);
		CharacterShadowWrap.Register(L);
		SyncResLoaderWrap.Register(L);
		InputEventManagerWrap.Register(L);
		AvatarManagerWrap.Register(L);
		MyAvatarWrap.Register(L);
		ImageEffectManagerWrap.Register(L);
		MapInstanceWrap.Register(L);
		AoiWrap.Register(L);
		SceneShotcutWrap.Register(L);
		RainManagerWrap.Register(L);
		SnowManagerWrap.Register(L);
		ScreenEffectBaseWrap.Register(L);
		CharacterPlaneShadowWrap.Register(L);
		MotionBlurScreenEffectWrap.Register(L);
		ParticleSystemClipperWrap.Register(L);
		ParticleSystemClipperUIFxWrap.Register(L);
		NoticePushWrap.Register(L);
		JPushHelperWrap.Register(L);
		MiPushHelperWrap.Register(L);
		ImagePickerWrap.Register(L);
		LocationServiceWrap.Register(L);
		WXVoiceHelperWrap.Register(L);
		SoundRecorderWrap.Register(L);
		IflytekVoiceHelperWrap.Register(L);
		SmoothModuleWrap.Register(L);
		StatHelperWrap.Register(L);
		PlatformSDKWrap.Register(L);
		UIScrollViewContentWrap.Register(L);
		UIProgressBarEffectWrap.Register(L);
		GearsManagerWrap.Register(L);
		LevelZipManagerWrap.Register(L);
		UILoadPanelWrap.Register(L);
		soundManagerWrap.Register(L);
		GrassManagerWrap.Register(L);
		AsyncResLoaderWrap.Register(L);
		AStarPointWrap.Register(L);
		DynamicBoneWrap.Register(L);
		DynamicBoneColliderWrap.Register(L);
		FWMovementWrap.Register(L);
		LuaValueInfoWrap.Register(L);
		LuaDebugToolWrap.Register(L);
		HeartbeatThreadWrap.Register(L);
		UIFollowTargetWrap.Register(L);
		// The Singleton_ wrappers are registered at root level under their own names. Each is a
		// separate registration from its plain counterpart, so Singleton_NetManagerWrap adds an
		// entry that NetManagerWrap, registered earlier, does not.
		Singleton_NetManagerWrap.Register(L);
		Singleton_XDeviceWrap.Register(L);
		Singleton_ModelDataManagerWrap.Register(L);
		Singleton_CSceneFxManagerWrap.Register(L);
		Singleton_FxManagerWrap.Register(L);
		Singleton_UI3DLoadManagerWrap.Register(L);
		Singleton_PoolManagerWrap.Register(L);
		Singleton_ShaderManagerWrap.Register(L);
		Singleton_InputEventManagerWrap.Register(L);
		Singleton_AvatarManagerWrap.Register(L);
		Singleton_MapInstanceWrap.Register(L);
		Singleton_AoiWrap.Register(L);
		Singleton_SceneShotcutWrap.Register(L);
		ImageEffectBaseWrap.Register(L);
		Singleton_JPushHelperWrap.Register(L);
		Singleton_MiPushHelperWrap.Register(L);
		Singleton_ImagePickerWrap.Register(L);
		Singleton_LocationServiceWrap.Register(L);
		Singleton_WXVoiceHelperWrap.Register(L);
		Singleton_SoundRecorderWrap.Register(L);
		Singleton_IflytekVoiceHelperWrap.Register(L);
		// This wrapper is registered at root level, while CookieManagerSpace_CookieManagerWrap is
		// registered later inside the CookieManagerSpace module. Underscores in a wrapper's name
		// do not open modules; only BeginModule does, so this entry is not nested.
		Singleton_CookieManagerSpace_CookieManagerWrap.Register(L);
		Singleton_SmoothModuleWrap.Register(L);
		Singleton_PlatformSDKWrap.Register(L);
		Singleton_GearsManagerWrap.Register(L);
		Singleton_LevelZipManagerWrap.Register(L);
		Singleton_soundManagerWrap.Register(L);
		Singleton_GrassManagerWrap.Register(L);
		Singleton_HeartbeatThreadWrap.Register(L);
		// RegFunction takes the name Lua sees as its first argument and the C# method as its
		// second. Here both read voidDelegate. In later calls the C# method name carries its
		// module path as a prefix, and the Lua name drops that prefix because the enclosing
		// modules already supply it.
		L.RegFunction("voidDelegate", voidDelegate);
		// Opens UnityEngine inside the root module. The UnityEngine_X wrappers that follow
		// register X inside it, so Lua reaches them as UnityEngine.GameObject, UnityEngine.Time
		// and so on. The module stays open through the Camera, Application, Events, Font and
		// Canvas blocks below.
		L.BeginModule("UnityEngine");
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_SystemInfoWrap.Register(L);
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_TextAssetWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_KeyframeWrap.Register(L);
		UnityEngine_AnimationCurveWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_RigidbodyWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AnimationWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_AnimationClipWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_RenderTextureWrap.Register(L);
		UnityEngine_MeshRendererWrap.Register(L);
		UnityEngine_FontWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_BoxColliderWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_Matrix4x4Wrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_RectTransformUtilityWrap.Register(L);
		UnityEngine_CanvasWrap.Register(L);
		UnityEngine_CanvasGroupWrap.Register(L);
		UnityEngine_MotionWrap.Register(L);
		// Opens UI nested in UnityEngine, so these wrappers appear as UnityEngine.UI.Outline,
		// UnityEngine.UI.Image and so on. A second module also named UI is opened later at root
		// level. The two are different paths, and their contents do not mix.
		L.BeginModule("UI");
		UnityEngine_UI_OutlineWrap.Register(L);
		UnityEngine_UI_PositionAsUV1Wrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_RawImageWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_DropdownWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_ScrollbarWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_AspectRatioFitterWrap.Register(L);
		UnityEngine_UI_ContentSizeFitterWrap.Register(L);
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_LayoutElementWrap.Register(L);
		UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_MaskWrap.Register(L);
		UnityEngine_UI_RectMask2DWrap.Register(L);
		UnityEngine_UI_GraphicRaycasterWrap.Register(L);
		UnityEngine_UI_BaseMeshEffectWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		// The first of several pairs that open a module named after a UI type and close it again
		// without registering anything here. Each pair moves into UnityEngine.UI.Image or its
		// sibling and straight back to UnityEngine.UI.
		L.BeginModule("Image");
		L.EndModule();
		L.BeginModule("Dropdown");
		// OptionDataList and OptionData are registered one level below the Dropdown type, so Lua
		// reaches them as UnityEngine.UI.Dropdown.OptionDataList and
		// UnityEngine.UI.Dropdown.OptionData.
		UnityEngine_UI_Dropdown_OptionDataListWrap.Register(L);
		UnityEngine_UI_Dropdown_OptionDataWrap.Register(L);
		L.EndModule();
		L.BeginModule("InputField");
		// Lua reaches this function as UnityEngine.UI.InputField.OnValidateInput. The C# method
		// name UnityEngine_UI_InputField_OnValidateInput spells out that same path with
		// underscores in place of the module nesting.
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		L.BeginModule("Scrollbar");
		L.EndModule();
		L.BeginModule("ScrollRect");
		L.EndModule();
		L.BeginModule("Selectable");
		L.EndModule();
		L.BeginModule("Slider");
		L.EndModule();
		L.BeginModule("Toggle");
		L.EndModule();
		L.BeginModule("AspectRatioFitter");
		L.EndModule();
		L.BeginModule("ContentSizeFitter");
		L.EndModule();
		L.BeginModule("GridLayoutGroup");
		L.EndModule();
		L.BeginModule("GraphicRaycaster");
		L.EndModule();
		// This EndModule closes UnityEngine.UI, since GraphicRaycaster was already closed just
		// above. Control returns to UnityEngine, so EventSystems, opened next, is a sibling of UI
		// rather than a child of it.
		L.EndModule();
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_RaycastResultWrap.Register(L);
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		UnityEngine_EventSystems_EventTriggerWrap.Register(L);
		// The empty PointerEventData module sits inside EventSystems. The EndModule after it
		// closes EventSystems itself and returns to UnityEngine.
		L.BeginModule("PointerEventData");
		L.EndModule();
		L.EndModule();
		// Camera here is nested in UnityEngine, so Lua reaches this function as
		// UnityEngine.Camera.CameraCallback. UnityEngine_CameraWrap registered the Camera type
		// earlier inside this same UnityEngine module under the same name Camera.
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("Texture2D");
		L.EndModule();
		L.BeginModule("RectTransform");
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		// Registers three functions under UnityEngine.Application: AdvertisingIdentifierCallback,
		// LowMemoryCallback and LogCallback. Each C# method name repeats the
		// UnityEngine_Application_ prefix that the Lua name leaves out.
		L.BeginModule("Application");
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.RegFunction("LowMemoryCallback", UnityEngine_Application_LowMemoryCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		// The _bool suffix keeps UnityAction_bool distinct from UnityAction, so both can sit side
		// by side in UnityEngine.Events.
		L.BeginModule("Events");
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.EndModule();
		L.BeginModule("Font");
		L.RegFunction("FontTextureRebuildCallback", UnityEngine_Font_FontTextureRebuildCallback);
		L.EndModule();
		L.BeginModule("Canvas");
		L.RegFunction("WillRenderCanvases", UnityEngine_Canvas_WillRenderCanvases);
		L.EndModule();
		// Closes UnityEngine and returns to the root module. From here to the closing EndModule
		// near the end, each BeginModule opens either a root-level module or one nested inside
		// another root-level module.
		L.EndModule();
		// UIButtonColor was registered as a root-level type near the start. This pair opens and
		// closes a module of the same name with nothing registered in it here.
		L.BeginModule("UIButtonColor");
		L.EndModule();
		L.BeginModule("AnimationOrTween");
		L.EndModule();
		// The GlyphInfo wrapper is registered inside the NGUIText module, so Lua reaches it as
		// NGUIText.GlyphInfo, one level below the NGUIText type registered at root level earlier.
		L.BeginModule("NGUIText");
		NGUIText_GlyphInfoWrap.Register(L);
		NGUIText_GlyphInfoWrap.Register(L);
		L.EndModule();
		L.BeginModule("UIDrawCall");
		L.RegFunction("OnRenderCallback", UIDrawCall_OnRenderCallback);
		L.RegFunction("OnRenderQueueChanged", UIDrawCall_OnRenderQueueChanged);
		L.EndModule();
		L.BeginModule("CookieManagerSpace");
		CookieManagerSpace_CookieManagerWrap.Register(L);
		L.EndModule();
		// StatManager_PerformanceModuleWrap places PerformanceModule inside StatManager. The pair
		// that follows opens and closes a module of that same name, nested under StatManager,
		// without adding anything to it.
		L.BeginModule("StatManager");
		StatManager_PerformanceModuleWrap.Register(L);
		L.BeginModule("PerformanceModule");
		L.EndModule();
		L.EndModule();
		// UILib registers many short names that also appear in UnityEngine.UI, such as Outline,
		// Image, Text, Button and Dropdown. Because they sit in a different module, UILib.Image
		// and UnityEngine.UI.Image are separate entries. UILib also adds names found only here,
		// such as TextLink and PolygonGraphic.
		L.BeginModule("UILib");
		UILib_OutlineWrap.Register(L);
		UILib_PositionAsUV1Wrap.Register(L);
		UILib_ShadowWrap.Register(L);
		UILib_ImageWrap.Register(L);
		UILib_RawImageWrap.Register(L);
		UILib_TextWrap.Register(L);
		UILib_ButtonWrap.Register(L);
		UILib_DropdownWrap.Register(L);
		UILib_InputFieldWrap.Register(L);
		UILib_ScrollbarWrap.Register(L);
		UILib_ScrollRectWrap.Register(L);
		UILib_SelectableWrap.Register(L);
		UILib_SliderWrap.Register(L);
		UILib_ToggleWrap.Register(L);
		UILib_ToggleGroupWrap.Register(L);
		UILib_AspectRatioFitterWrap.Register(L);
		UILib_ContentSizeFitterWrap.Register(L);
		UILib_GridLayoutGroupWrap.Register(L);
		UILib_HorizontalLayoutGroupWrap.Register(L);
		UILib_LayoutElementWrap.Register(L);
		UILib_VerticalLayoutGroupWrap.Register(L);
		UILib_MaskWrap.Register(L);
		UILib_RectMask2DWrap.Register(L);
		UILib_TextLinkWrap.Register(L);
		UILib_ToggleViewGovernWrap.Register(L);
		UILib_UISequenceFrameWrap.Register(L);
		UILib_ImageMirrorWrap.Register(L);
		UILib_RawImageBorderWrap.Register(L);
		UILib_GraphicColorGradientEffectWrap.Register(L);
		UILib_GraphicFlipEffectWrap.Register(L);
		UILib_GraphicMirrorEffectWrap.Register(L);
		UILib_TextColorGradientEffectWrap.Register(L);
		UILib_TextSpaceColorGradientEffectWrap.Register(L);
		UILib_TextSpaceEffectWrap.Register(L);
		UILib_TextBoldEffectWrap.Register(L);
		UILib_ColorGraphicWrap.Register(L);
		UILib_EmptyGraphicWrap.Register(L);
		UILib_PolygonGraphicWrap.Register(L);
		// These four empty pairs open and close modules nested in UILib, each named after a type
		// registered just above. The EndModule that follows them closes UILib itself.
		L.BeginModule("ImageMirror");
		L.EndModule();
		L.BeginModule("GraphicColorGradientEffect");
		L.EndModule();
		L.BeginModule("GraphicFlipEffect");
		L.EndModule();
		L.BeginModule("GraphicMirrorEffect");
		L.EndModule();
		L.EndModule();
		// This is the second module named UI, opened at root level because UnityEngine was already
		// closed. Its contents are reached as UI.UIManager, UI.UIView and so on, never as
		// UnityEngine.UI.UIManager.
		L.BeginModule("UI");
		UI_UIManagerWrap.Register(L);
		UI_UIViewWrap.Register(L);
		UI_UIResManagerWrap.Register(L);
		UI_UIUtilWrap.Register(L);
		UI_UIObjUtilWrap.Register(L);
		UI_UITfUtilWrap.Register(L);
		UI_UIRtfUtilWrap.Register(L);
		UI_UIComUtilWrap.Register(L);
		UI_UIColorUtilWrap.Register(L);
		UI_UIDepthWrap.Register(L);
		UI_PenetrateClickEventerWrap.Register(L);
		UI_PenetratePointerEventerWrap.Register(L);
		UI_PenetrateDragEventerWrap.Register(L);
		UI_PenetrateEventerWrap.Register(L);
		UI_PenetrateScrollRectEventerWrap.Register(L);
		UI_ButtonLuaListenerWrap.Register(L);
		UI_ClickLuaListenerWrap.Register(L);
		UI_DragLuaListenerWrap.Register(L);
		UI_EventLuaListenerWrap.Register(L);
		UI_ToggleLuaListenerWrap.Register(L);
		UI_InputFieldLuaListenerWrap.Register(L);
		UI_DropdownLuaListenerWrap.Register(L);
		UI_UIVirtualListWrap.Register(L);
		UI_UIRichTextWrap.Register(L);
		UI_TextOutlineWrap.Register(L);
		UI_PostUIGrayMaterialWrap.Register(L);
		UI_BasePostUIMaterialWrap.Register(L);
		UI_BasePostMaterialWrap.Register(L);
		L.BeginModule("UIDepth");
		L.EndModule();
		L.BeginModule("UIVirtualList");
		// Registers the function names exactly as spelled, OnBoolDelegate and OnViodDelegate,
		// under UI.UIVirtualList. Lua callers must use these same strings.
		L.RegFunction("OnBoolDelegate", UI_UIVirtualList_OnBoolDelegate);
		L.RegFunction("OnViodDelegate", UI_UIVirtualList_OnViodDelegate);
		L.EndModule();
		L.BeginModule("UIRichText");
		// RichCacheElement and RichElement are registered one level below UIRichText, inside the
		// root-level UI module, so Lua reaches them as UI.UIRichText.RichCacheElement and
		// UI.UIRichText.RichElement.
		UI_UIRichText_RichCacheElementWrap.Register(L);
		UI_UIRichText_RichElementWrap.Register(L);
		L.EndModule();
		// Closes the root-level UI module and returns to the root, so DG, opened next, is a
		// root-level module.
		L.EndModule();
		// Opens DG and then Tweening inside it. DG_Tweening_DOTweenWrap therefore lands at
		// DG.Tweening.DOTween, and the other wrappers and functions up to Core share that prefix.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_SequenceWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		DG_Tweening_DOVirtualWrap.Register(L);
		DG_Tweening_EaseFactoryWrap.Register(L);
		DG_Tweening_TweenParamsWrap.Register(L);
		DG_Tweening_ShortcutExtensionsWrap.Register(L);
		DG_Tweening_DOTweenModuleUIWrap.Register(L);
		// The _int and _float suffixes give each TweenCallback variant its own Lua name, so all
		// three callbacks sit side by side in DG.Tweening.
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		L.RegFunction("TweenCallback_int", DG_Tweening_TweenCallback_int);
		L.RegFunction("TweenCallback_float", DG_Tweening_TweenCallback_float);
		L.RegFunction("EaseFunction", DG_Tweening_EaseFunction);
		// Core holds one DOGetter and one DOSetter per value type. Each Lua name carries its type
		// with dots turned into underscores. For example, the setter for UnityEngine.Color is
		// reached as DG.Tweening.Core.DOSetter_UnityEngine_Color.
		L.BeginModule("Core");
		DG_Tweening_Core_ABSSequentiableWrap.Register(L);
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
		L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		L.EndModule();
		// Core has just been closed, so DOTweenModuleUI is a sibling of Core inside Tweening, and
		// its nested wrapper is reached as DG.Tweening.DOTweenModuleUI.Utils.
		L.BeginModule("DOTweenModuleUI");
		DG_Tweening_DOTweenModuleUI_UtilsWrap.Register(L);
		L.EndModule();
		// This EndModule closes Tweening, and the next one closes DG, returning to the root before
		// EasyTouch is opened.
		L.EndModule();
		L.EndModule();
		// The module uses the same root-level name as the EasyTouch type registered near the
		// start. Each handler here is reached by a path such as EasyTouch.TouchStartHandler or
		// EasyTouch.PinchEndHandler.
		L.BeginModule("EasyTouch");
		L.RegFunction("TouchCancelHandler", EasyTouch_TouchCancelHandler);
		L.RegFunction("Cancel2FingersHandler", EasyTouch_Cancel2FingersHandler);
		L.RegFunction("TouchStartHandler", EasyTouch_TouchStartHandler);
		L.RegFunction("TouchDownHandler", EasyTouch_TouchDownHandler);
		L.RegFunction("TouchUpHandler", EasyTouch_TouchUpHandler);
		L.RegFunction("SimpleTapHandler", EasyTouch_SimpleTapHandler);
		L.RegFunction("DoubleTapHandler", EasyTouch_DoubleTapHandler);
		L.RegFunction("LongTapStartHandler", EasyTouch_LongTapStartHandler);
		L.RegFunction("LongTapHandler", EasyTouch_LongTapHandler);
		L.RegFunction("LongTapEndHandler", EasyTouch_LongTapEndHandler);
		L.RegFunction("DragStartHandler", EasyTouch_DragStartHandler);
		L.RegFunction("DragHandler", EasyTouch_DragHandler);
		L.RegFunction("DragEndHandler", EasyTouch_DragEndHandler);
		L.RegFunction("SwipeStartHandler", EasyTouch_SwipeStartHandler);
		L.RegFunction("SwipeHandler", EasyTouch_SwipeHandler);
		L.RegFunction("SwipeEndHandler", EasyTouch_SwipeEndHandler);
		L.RegFunction("TouchStart2FingersHandler", EasyTouch_TouchStart2FingersHandler);
		L.RegFunction("TouchDown2FingersHandler", EasyTouch_TouchDown2FingersHandler);
		L.RegFunction("TouchUp2FingersHandler", EasyTouch_TouchUp2FingersHandler);
		L.RegFunction("SimpleTap2FingersHandler", EasyTouch_SimpleTap2FingersHandler);
		L.RegFunction("DoubleTap2FingersHandler", EasyTouch_DoubleTap2FingersHandler);
		L.RegFunction("LongTapStart2FingersHandler", EasyTouch_LongTapStart2FingersHandler);
		L.RegFunction("LongTap2FingersHandler", EasyTouch_LongTap2FingersHandler);
		L.RegFunction("LongTapEnd2FingersHandler", EasyTouch_LongTapEnd2FingersHandler);
		L.RegFunction("TwistHandler", EasyTouch_TwistHandler);
		L.RegFunction("TwistEndHandler", EasyTouch_TwistEndHandler);
		L.RegFunction("PinchInHandler", EasyTouch_PinchInHandler);
		L.RegFunction("PinchOutHandler", EasyTouch_PinchOutHandler);
		L.RegFunction("PinchEndHandler", EasyTouch_PinchEndHandler);
		L.RegFunction("DragStart2FingersHandler", EasyTouch_DragStart2FingersHandler);
		L.RegFunction("Drag2FingersHandler", EasyTouch_Drag2FingersHandler);
		L.RegFunction("DragEnd2FingersHandler", EasyTouch_DragEnd2FingersHandler);
		L.RegFunction("SwipeStart2FingersHandler", EasyTouch_SwipeStart2FingersHandler);
		L.RegFunction("Swipe2FingersHandler", EasyTouch_Swipe2FingersHandler);
		L.RegFunction("SwipeEnd2FingersHandler", EasyTouch_SwipeEnd2FingersHandler);
		L.EndModule();
		// The joystick handlers go under the EasyJoystick name, which is likewise a root-level
		// type registered near the start.
		L.BeginModule("EasyJoystick");
		L.RegFunction("JoystickLoadTexture", EasyJoystick_JoystickLoadTexture);
		L.RegFunction("JoystickMoveStartHandler", EasyJoystick_JoystickMoveStartHandler);
		L.RegFunction("JoystickMoveHandler", EasyJoystick_JoystickMoveHandler);
		L.RegFunction("JoystickMoveEndHandler", EasyJoystick_JoystickMoveEndHandler);
		L.RegFunction("JoystickTouchStartHandler", EasyJoystick_JoystickTouchStartHandler);
		L.RegFunction("JoystickTapHandler", EasyJoystick_JoystickTapHandler);
		L.RegFunction("JoystickDoubleTapHandler", EasyJoystick_JoystickDoubleTapHandler);
		L.RegFunction("JoystickTouchUpHandler", EasyJoystick_JoystickTouchUpHandler);
		L.EndModule();
		L.BeginModule("UIButtonMessage");
		L.EndModule();
		L.BeginModule("UIDragDropItem");
		L.EndModule();
		L.BeginModule("UIDragObject");
		L.EndModule();
		L.BeginModule("UIGrid");
		L.RegFunction("OnReposition", UIGrid_OnReposition);
		L.EndModule();
		L.BeginModule("UIKeyBinding");
		L.EndModule();
		L.BeginModule("UIKeyNavigation");
		L.EndModule();
		L.BeginModule("UIPlaySound");
		L.EndModule();
		L.BeginModule("UIPopupList");
		L.RegFunction("LegacyEvent", UIPopupList_LegacyEvent);
		L.EndModule();
		L.BeginModule("UIProgressBar");
		L.RegFunction("OnDragFinished", UIProgressBar_OnDragFinished);
		L.EndModule();
		L.BeginModule("UIScrollView");
		L.RegFunction("OnDragNotification", UIScrollView_OnDragNotification);
		L.RegFunction("OnPressCallback", UIScrollView_OnPressCallback);
		L.RegFunction("OnDragCallback", UIScrollView_OnDragCallback);
		L.RegFunction("SimpleBounds", UIScrollView_SimpleBounds);
		L.EndModule();
		L.BeginModule("UITable");
		L.RegFunction("OnReposition", UITable_OnReposition);
		L.EndModule();
		L.BeginModule("UIAnchor");
		L.EndModule();
		// UICamera holds two nested wrapped types, Touch and MouseOrTouch, plus a set of
		// functions. Names such as VoidDelegate and BoolDelegate appear again later under
		// UIEventListener. Each copy is backed by a different C# method and is reached through its
		// own module.
		L.BeginModule("UICamera");
		UICamera_TouchWrap.Register(L);
		UICamera_MouseOrTouchWrap.Register(L);
		L.RegFunction("GetKeyStateFunc", UICamera_GetKeyStateFunc);
		L.RegFunction("GetAxisFunc", UICamera_GetAxisFunc);
		L.RegFunction("GetAnyKeyFunc", UICamera_GetAnyKeyFunc);
		L.RegFunction("OnScreenResize", UICamera_OnScreenResize);
		L.RegFunction("OnCustomInput", UICamera_OnCustomInput);
		L.RegFunction("OnSchemeChange", UICamera_OnSchemeChange);
		L.RegFunction("VoidDelegate", UICamera_VoidDelegate);
		L.RegFunction("BoolDelegate", UICamera_BoolDelegate);
		L.RegFunction("FloatDelegate", UICamera_FloatDelegate);
		L.RegFunction("VectorDelegate", UICamera_VectorDelegate);
		L.RegFunction("ObjectDelegate", UICamera_ObjectDelegate);
		L.RegFunction("KeyCodeDelegate", UICamera_KeyCodeDelegate);
		L.RegFunction("MoveDelegate", UICamera_MoveDelegate);
		L.RegFunction("GetTouchCountCallback", UICamera_GetTouchCountCallback);
		L.RegFunction("GetTouchCallback", UICamera_GetTouchCallback);
		L.EndModule();
		L.BeginModule("UIInput");
		L.RegFunction("OnValidate", UIInput_OnValidate);
		L.EndModule();
		L.BeginModule("UILabel");
		L.EndModule();
		L.BeginModule("UIPanel");
		L.RegFunction("OnGeometryUpdated", UIPanel_OnGeometryUpdated);
		L.RegFunction("OnClippingMoved", UIPanel_OnClippingMoved);
		L.EndModule();
		L.BeginModule("UIRoot");
		L.EndModule();
		L.BeginModule("UIStretch");
		L.EndModule();
		L.BeginModule("UITextList");
		L.EndModule();
		L.BeginModule("UITweener");
		L.RegFunction("OnFinishedCallBack", UITweener_OnFinishedCallBack);
		L.EndModule();
		L.BeginModule("UIExFrameASprite");
		L.RegFunction("ReduceAtlasCountDelegate", UIExFrameASprite_ReduceAtlasCountDelegate);
		L.EndModule();
		L.BeginModule("UILoader");
		UILoader_LUIIconDataWrap.Register(L);
		UILoader_LUIResourceDataWrap.Register(L);
		UILoader_SpriteSetWrap.Register(L);
		UILoader_LResourceDataWrap.Register(L);
		L.EndModule();
		L.BeginModule("UIRichNode");
		L.EndModule();
		L.BeginModule("UIBasicSprite");
		L.EndModule();
		L.BeginModule("UIRect");
		UIRect_AnchorPointWrap.Register(L);
		L.EndModule();
		L.BeginModule("UIWidget");
		L.RegFunction("OnVisibleChange", UIWidget_OnVisibleChange);
		L.RegFunction("OnDimensionsChanged", UIWidget_OnDimensionsChanged);
		L.RegFunction("OnPostFillCallback", UIWidget_OnPostFillCallback);
		L.RegFunction("HitCheck", UIWidget_HitCheck);
		L.RegFunction("OnDrawCallChanged", UIWidget_OnDrawCallChanged);
		L.EndModule();
		L.BeginModule("ModelData");
		L.EndModule();
		L.BeginModule("FxStickMode");
		L.EndModule();
		L.BeginModule("HardWareQuality");
		HardWareQuality_QualityInfoWrap.Register(L);
		L.EndModule();
		// AttachedFX and SceneFx each register a function named mSuccessCallBack. They are backed
		// by AttachedFX_mSuccessCallBack and SceneFx_mSuccessCallBack respectively and are reached
		// as AttachedFX.mSuccessCallBack and SceneFx.mSuccessCallBack.
		L.BeginModule("AttachedFX");
		L.RegFunction("mSuccessCallBack", AttachedFX_mSuccessCallBack);
		L.EndModule();
		L.BeginModule("FxManager");
		FxManager_ShareTextureWrap.Register(L);
		L.EndModule();
		L.BeginModule("SceneFx");
		L.RegFunction("mSuccessCallBack", SceneFx_mSuccessCallBack);
		L.EndModule();
		L.BeginModule("TerrainHelper");
		L.EndModule();
		L.BeginModule("SmoothModule");
		L.EndModule();
		L.BeginModule("soundManager");
		L.EndModule();
		L.BeginModule("DynamicBone");
		L.EndModule();
		L.BeginModule("DynamicBoneCollider");
		L.EndModule();
		// System is opened at root level. Each name flattens its type arguments into underscore
		// suffixes, so the function backed by System_Func_UnityEngine_LogType_object_bool is
		// reached as System.Func_UnityEngine_LogType_object_bool.
		L.BeginModule("System");
		L.RegFunction("Action_bool", System_Action_bool);
		L.RegFunction("Func_bool", System_Func_bool);
		L.RegFunction("Action", System_Action);
		L.RegFunction("Comparison_UnityEngine_Transform", System_Comparison_UnityEngine_Transform);
		L.RegFunction("Action_UIProgressBar", System_Action_UIProgressBar);
		L.RegFunction("Action_UnityEngine_Font", System_Action_UnityEngine_Font);
		L.RegFunction("Func_UnityEngine_LogType_object_bool", System_Func_UnityEngine_LogType_object_bool);
		L.EndModule();
		L.BeginModule("SpringPanel");
		L.RegFunction("OnFinished", SpringPanel_OnFinished);
		L.EndModule();
		L.BeginModule("UICenterOnChild");
		L.RegFunction("OnCenterCallback", UICenterOnChild_OnCenterCallback);
		L.EndModule();
		L.BeginModule("UIToggle");
		L.RegFunction("Validate", UIToggle_Validate);
		L.EndModule();
		L.BeginModule("UIWrapContent");
		L.RegFunction("OnInitializeItem", UIWrapContent_OnInitializeItem);
		L.EndModule();
		L.BeginModule("UIAtlas");
		L.RegFunction("delGetSpriteAtlasMap", UIAtlas_delGetSpriteAtlasMap);
		L.EndModule();
		L.BeginModule("UITexture");
		L.RegFunction("ReduceResRefDelegate", UITexture_ReduceResRefDelegate);
		L.EndModule();
		L.BeginModule("SpringPosition");
		L.RegFunction("OnFinished", SpringPosition_OnFinished);
		L.EndModule();
		L.BeginModule("EventDelegate");
		L.RegFunction("Callback", EventDelegate_Callback);
		L.EndModule();
		// Registers four functions, DoLuaString, CallLuaFunction, QLog and QIfLog, under UIHelper.
		// UIHelper is also a root-level type, registered earlier by UIHelperWrap.
		L.BeginModule("UIHelper");
		L.RegFunction("DoLuaString", UIHelper_DoLuaString);
		L.RegFunction("CallLuaFunction", UIHelper_CallLuaFunction);
		L.RegFunction("QLog", UIHelper_QLog);
		L.RegFunction("QIfLog", UIHelper_QIfLog);
		L.EndModule();
		L.BeginModule("ExUIToggle");
		L.RegFunction("Validate", ExUIToggle_Validate);
		L.EndModule();
		L.BeginModule("Localization");
		L.RegFunction("LoadFunction", Localization_LoadFunction);
		L.RegFunction("OnLocalizeNotification", Localization_OnLocalizeNotification);
		L.EndModule();
		// The six names registered here, from VoidDelegate to KeyCodeDelegate, also exist under
		// UICamera. The C# methods behind them here carry the UIEventListener_ prefix, so
		// UIEventListener.VoidDelegate and UICamera.VoidDelegate are separate functions.
		L.BeginModule("UIEventListener");
		L.RegFunction("VoidDelegate", UIEventListener_VoidDelegate);
		L.RegFunction("BoolDelegate", UIEventListener_BoolDelegate);
		L.RegFunction("FloatDelegate", UIEventListener_FloatDelegate);
		L.RegFunction("VectorDelegate", UIEventListener_VectorDelegate);
		L.RegFunction("ObjectDelegate", UIEventListener_ObjectDelegate);
		L.RegFunction("KeyCodeDelegate", UIEventListener_KeyCodeDelegate);
		L.EndModule();
		L.BeginModule("MonoHelper");
		L.RegFunction("gameObjectDelegate", MonoHelper_gameObjectDelegate);
		L.EndModule();
		L.BeginModule("ShaderManager");
		L.RegFunction("AllShaderFindComplete", ShaderManager_AllShaderFindComplete);
		L.RegFunction("ShaderFindComplete", ShaderManager_ShaderFindComplete);
		L.EndModule();
		// Aoi is the last named module. Its EndModule returns to the root module opened at the
		// start.
		L.BeginModule("Aoi");
		L.RegFunction("aoiDelegate", Aoi_aoiDelegate);
		L.EndModule();
		// Closes the root module opened by BeginModule(null). This must remain the last EndModule
		// so that every BeginModule in the method has exactly one matching close.
		L.EndModule();
		// Logs the elapsed real time in seconds. For example, a start reading of 2.40 and an end
		// reading of 2.55 logs 0.15. The value is passed boxed in an object array to fill the {0}
		// placeholder of the format string.
		LuaInterface.Debugger.Log("Register lua type cost time: {0}", new object[] { UnityEngine.Time.realtimeSinceStartup - beginTime });
	}
}
