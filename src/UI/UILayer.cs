/*
 * Describes the same ten UI layers three ways, as the UILayer enum, int constants in UILayerDef
 * and sorting-layer names in UISortingLayerDefine, plus view resource kinds and event callback
 * delegates.
 */
namespace UI
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public enum UILayer
    {
        Lowest,
        Bottom,
        Normal,
        Top,
        FullScreen,
        Highest,
        Popup,
        Loading,
        Tips,
        System
    }
    public enum UIViewResType
    {
        UIViewPrefab,
        UIPrefab,
        UIAtlas,
        Texture,
        StaticFont
    }

    public delegate void VoidBaseDataDelegate(BaseEventData data);
    public delegate void VoidDataDelegate(PointerEventData data);
    public delegate void VoidObjDelegate(GameObject gameObject);
    /// <summary>
    /// Each constant equals the ordinal of the UILayer member with the same name, e.g. Popup is 6
    /// in both; None (99) lies outside the 0 to 9 range, so it never matches a real layer, and both
    /// lists must change together.
    /// </summary>
    public static class UILayerDef
    {
        public const int None = 99;

        public const int Lowest = 0;
        public const int Bottom = 1;
        public const int Normal = 2;
        public const int Top = 3;
        public const int FullScreen = 4;
        public const int Highest = 5;
        public const int Popup = 6;
        public const int Loading = 7;
        public const int Tips = 8;
        public const int System = 9;
    }
    /// <summary>
    /// One sorting-layer name per UILayer member, each formed by prefixing the layer name with UI.
    /// </summary>
    public static class UISortingLayerDefine
    {
        public const string Lowest = "UILowest";
        public const string Bottom = "UIBottom";
        public const string Normal = "UINormal";
        public const string Top = "UITop";
        public const string FullScreen = "UIFullScreen";
        public const string Highest = "UIHighest";
        public const string Popup = "UIPopup";
        public const string Loading = "UILoading";
        public const string Tips = "UITips";
        public const string System = "UISystem";
    }
}
