using UnityEngine;

// Asset references a view prefab carries: UIView/UILoadPanel read them on load and fill the named
// UILib component with the sprite, texture or font they name.

/// <summary>An image whose sprite is atlasName/spriteName.</summary>
public class SpriteReference : MonoBehaviour
{
    public UILib.Image image;
    public string atlasName;
    public string spriteName;
}

/// <summary>A raw image whose texture is dirName/textureName.</summary>
public class TextureReference : MonoBehaviour
{
    public UILib.RawImage rawImage;
    public string dirName;
    public string textureName;
}

/// <summary>A text whose font is the static (bundled) font fontName.</summary>
public class StaticFontReference : MonoBehaviour
{
    public UILib.Text text;
    public string fontName;
}

/// <summary>A text whose font is the dynamic font fontName.</summary>
public class DynamicFontReference : MonoBehaviour
{
    public UILib.Text text;
    public string fontName;
}

/// <summary>
/// UI layer indices for UIManager.GetUILayerParentNode (same values as UI.UILayerDef);
/// CommonLayer is the normal layer.
/// </summary>
public static class ULayerType
{
    public const int LowestLayer = 0;
    public const int BottomLayer = 1;
    public const int CommonLayer = 2;
    public const int TopLayer = 3;
    public const int FullScreenLayer = 4;
    public const int HighestLayer = 5;
    public const int PopupLayer = 6;
    public const int LoadingLayer = 7;
    public const int TipsLayer = 8;
    public const int SystemLayer = 9;
}
