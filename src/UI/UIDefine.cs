using UnityEngine;

namespace UI
{
    public static class UIDefine
    {
        /// <summary>
        /// UILayerName
        /// </summary>
        public const string UILayerName = "UI";

        /// <summary>
        /// UI3DLayerName
        /// </summary>
        public const string UI3DLayerName = "UI_3D";

        /// <summary>
        /// UICameraDepth
        /// </summary>
        public const int UICameraDepth = 100;

        /// <summary>
        /// UI3DCameraDepth
        /// </summary>
        public const int UI3DCameraDepth = 90;

        /// <summary>
        /// UICameraNearClipPlane
        /// </summary>
        public const float UICameraNearClipPlane = 0.01f;

        /// <summary>
        /// UICameraFarClipPlane
        /// </summary>
        public const float UICameraFarClipPlane = 50f;

        /// <summary>
        /// PixelsPerUnit
        /// </summary>
        public const int PixelsPerUnit = 100;

        /// <summary>
        /// MatchWidth
        /// </summary>
        public const int MatchWidth = 0;

        /// <summary>
        /// MatchHeight
        /// </summary>
        public const int MatchHeight = 1;

        /// <summary>
        ///  PlaneDistance
        ///  Lua用到
        /// </summary>
        public const int PlaneDistance = 10;

        /// <summary>
        ///  SortingOrderSpace
        /// </summary>
        public const int SortingOrderSpace = 100;

        /// <summary>
        /// UILayer
        /// </summary>
        public static readonly int UILayer = LayerMask.NameToLayer(UILayerName);

        /// <summary>
        /// UILayerMask
        /// </summary>
        public static readonly int UILayerMask = LayerMask.GetMask
        (
            "UILowest",
            "UIBottom",
            "UI",
            "UITop",
            "UIFullScreen",
            "UIHighest",
            "UIPopup",
            "UILoading",
            "UITips"
        );

        /// <summary>
        /// UI3DLayer
        /// </summary>
        public static readonly int UI3DLayer = LayerMask.NameToLayer(UI3DLayerName);

        /// <summary>
        /// UI3DLayerMask
        /// </summary>
        public static readonly int UI3DLayerMask = LayerMask.GetMask
        (
            "UI_3D"
        );

        /// <summary>
        /// UIRootPosOffset
        /// </summary>
        public static readonly Vector2 UIRootPosOffset = new Vector2(1000f, 1000f);

        /// <summary>
        /// UI3DRootPosOffset
        /// </summary>
        public static readonly Vector2 UI3DRootPosOffset = new Vector2(1500f, 1500f);

        /// <summary>
        /// StandardResolution
        /// </summary>
        public static readonly Vector2 StandardResolution = new Vector2(720f, 1440f);

        /// <summary>
        /// CurrResolution
        /// </summary>
        public static readonly Vector2 CurrResolution = new Vector2(Screen.width, Screen.height);

        /// <summary>
        /// StandardAspectRatio
        /// </summary>
        public static readonly float StandardAspectRatio = StandardResolution.x / StandardResolution.y;

        /// <summary>
        /// CurrAspectRatio
        /// </summary>
        public static readonly float CurrAspectRatio = CurrResolution.x / CurrResolution.y;

        /// <summary>
        /// StandardOrthographicSize
        /// </summary>
        public static readonly float StandardOrthographicSize = StandardResolution.y / 2f / PixelsPerUnit;

        /// <summary>
        /// CurrOrthographicSize
        /// </summary>
        public static readonly float CurrOrthographicSize = CurrResolution.y / 2f / PixelsPerUnit;
    }
}
