/*
 * Converts colors between HTML-style strings and Unity Color values through
 * UnityEngine.ColorUtility; GetHtmlString returns RGBA hex digits with no leading '#'.
 */
using UnityEngine;

namespace UI
{
    /// <summary>
    /// UI的颜色效用
    /// </summary>
    public static class UIColorUtil
    {
        public static Color GetColor(string htmlString)
        {
            Color color = Color.white;
            UnityEngine.ColorUtility.TryParseHtmlString(htmlString, out color);
            return color;
        }

        public static string GetHtmlString(Color color)
        {
            return UnityEngine.ColorUtility.ToHtmlStringRGBA(color);
        }
    }
}
