using UnityEngine;

/// <summary>The project's button: a UIButton with a sprite, made in code for the UI pools.</summary>
public class ExUIButton : UIButton
{
    /// <summary>A button under parent with a background sprite; withCollider makes it clickable at once.</summary>
    public static ExUIButton Create(GameObject parent, bool withCollider)
    {
        GameObject go = NGUITools.AddChild(parent);
        go.name = "Button";
        UIExFrameASprite bg = go.AddComponent<UIExFrameASprite>();
        bg.depth = NGUITools.CalculateNextDepth(parent);
        ExUIButton button = go.AddComponent<ExUIButton>();
        button.tweenTarget = go;
        if (withCollider)
        {
            NGUITools.AddWidgetCollider(go);
        }
        return button;
    }
}

/// <summary>The project's toggle: a UIToggle whose change can be vetoed by a validator.</summary>
public class ExUIToggle : UIToggle
{
    public new delegate bool Validate(bool choice);
}

/// <summary>A callback without arguments (resource loaded, atlas ready ...).</summary>
public delegate void voidDelegate();
