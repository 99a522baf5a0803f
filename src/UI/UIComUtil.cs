/*
 * Static helpers that assign sprites, textures, text and colors on UILib Image, RawImage and Text
 * components. Each alpha setter keeps the current RGB and replaces only the alpha; each
 * three-channel setter also makes the component fully opaque.
 */
using UILib;
using UnityEngine;

namespace UI
{
    public static class UIComUtil
    {
        /// <summary>
        /// 查找物体
        /// </summary>
        public static GameObject FindObject(Component com, string path)
        {
            // The path must exist: Transform.Find returns null for a missing child, and reading
            // gameObject from null then throws, unlike UIObjUtil.FindObject, which returns null.
            return com.transform.Find(path).gameObject;
        }

        /// <summary>
        /// 设置image
        /// </summary>
        public static void SetImage(UILib.Image imageCom, Sprite sprite)
        {
            imageCom.sprite = sprite;
            // The image is resized to the sprite's native size only when autoNativeSize is set,
            // and only after the sprite has been assigned.
            if (imageCom.autoNativeSize)
            {
                imageCom.SetNativeSize();
            }
        }

        public static void SetImageAlpha(UILib.Image imageCom, float a)
        {
            Color c = imageCom.color;
            // For example, a color of (1, 0.5, 0, 1) with a = 0.3 becomes (1, 0.5, 0, 0.3).
            imageCom.color = new Color(c.r, c.g, c.b, a);
        }

        public static void SetImageColor(UILib.Image imageCom, float r, float g, float b)
        {
            // The three-argument Color constructor sets alpha to 1, so this also makes the image
            // fully opaque.
            imageCom.color = new Color(r, g, b);
        }

        public static void SetImageColorC4(UILib.Image imageCom, float r, float g, float b, float a)
        {
            imageCom.color = new Color(r, g, b, a);
        }

        public static void SetRawImage(UILib.RawImage rawImageCom, Texture texture)
        {
            rawImageCom.texture = texture;
            // As with SetImage, native sizing follows the texture assignment and happens only when
            // autoNativeSize is set.
            if (rawImageCom.autoNativeSize)
            {
                rawImageCom.SetNativeSize();
            }
        }

        public static void SetRawImageAlpha(UILib.RawImage rawImageCom, float a)
        {
            Color c = rawImageCom.color;
            rawImageCom.color = new Color(c.r, c.g, c.b, a);
        }

        public static void SetRawImageColor(UILib.RawImage rawImageCom, float r, float g, float b)
        {
            // Alpha becomes 1 here as well; use SetRawImageColorC4 to keep transparency.
            rawImageCom.color = new Color(r, g, b);
        }

        public static void SetRawImageColorC4(UILib.RawImage rawImageCom, float r, float g, float b, float a)
        {
            rawImageCom.color = new Color(r, g, b, a);
        }

        /// <summary>
        /// 更新文字
        /// </summary>
        public static void SetText(UILib.Text textCom, string text)
        {
            textCom.text = text;
        }

        public static void SetTextAlpha(UILib.Text textCom, float a)
        {
            Color c = textCom.color;
            textCom.color = new Color(c.r, c.g, c.b, a);
        }

        public static void SetTextColor(UILib.Text textCom, float r, float g, float b)
        {
            // Replaces the text color and resets its alpha to 1.
            textCom.color = new Color(r, g, b);
        }

        public static void SetTextColorC4(UILib.Text textCom, float r, float g, float b, float a)
        {
            textCom.color = new Color(r, g, b, a);
        }
    } 
}
