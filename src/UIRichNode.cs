/*
 * Base data for one parsed rich-text element: its size, kind, vertical alignment, optional click
 * event, scroll and scale flags, explicit position and relative depth, plus parsing helpers.
 */
using System;
using UnityEngine;
using System.Text;

public class UIRichNode
{
    public enum UIRichType
    {
        RichTypeNull = 0,
        RichTypeText = 1,
        RichTypeImage = 2,
        RichTypeNewLine = 3,
        RichTypeButton = 4,
    }

    private static StringBuilder mStringBuilder = new StringBuilder();

    public int width;
    public int height;

    public UIRichType richType;

    public UIRichlabel richLabel;

    public UIVAlign align = UIVAlign.UIAlign_AtTop;
    /// <summary>
    /// -1 means no click event; layout wires input only for ids of zero or more.
    /// </summary>
    public int eventID    = -1;
    public string param   = string.Empty;

    public bool canScroll;
    public bool scale;
    public bool hasPosition;
    public Vector3 position = Vector3.zero;
    public int depth = -1;

    public UIRichNode()
    {
    }

    protected int ParseInt(string text)
    {
        return int.Parse(text);
    }

    protected float ParseFloat(string text)
    {
        return float.Parse(text);
    }

    /// <summary>
    /// Skips the first character and reads six hex digits as RGB, scaling each 0–255 channel to
    /// 0–1; e.g. "#FF8000" gives (1, 0.502, 0). Shorter input throws.
    /// </summary>
    protected Color GetColorFromString(String s)
    {
        mStringBuilder.Length = 0;
        mStringBuilder.Append(s, 1, 6);

        int red = Convert.ToInt32(mStringBuilder.ToString(0, 2), 16);
        int green = Convert.ToInt32(mStringBuilder.ToString(2, 2), 16);
        int blue = Convert.ToInt32(mStringBuilder.ToString(4, 2), 16);
        float s_CtoF = 0.00392156862745098f;
        return new Color((float)red * s_CtoF, (float)green * s_CtoF, (float)blue * s_CtoF);
    }
}
