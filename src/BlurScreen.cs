/*
 * Captures the current frame into a screen-sized render texture and shows it as a blurred
 * UITexture under the game UI root. GrepScene renders only the main camera, while GrepSceneAndUI
 * renders the main, 3D and UI cameras in turn into one texture. Both hand that texture to Blur,
 * which builds the display object.
 */
using UI;
using UnityEngine;

public class BlurScreen
{
    #region  API

    /// <summary>
    /// Grep current scene and create UITexture to the display.
    /// </summary>
    /// <param name="iterations">Repeat count.</param>
    public static UITexture GrepScene(int power, float radius, int iterations)
    {
        var renderTexture = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.Default);
        renderTexture.useMipMap     = false;
        renderTexture.filterMode    = FilterMode.Bilinear;

        // Returns null when no camera is tagged main, so callers must check the result.
        if(Camera.main == null) return null;
        // Clearing targetTexture after the render sends the camera's later frames back to the
        // screen.
        Camera.main.targetTexture = renderTexture;
        Camera.main.Render();
        Camera.main.targetTexture = null;
        return Blur(renderTexture, power, radius, iterations);
    }

    private static UITexture Blur(RenderTexture r, int power, float radius, int iterations)
    {
        // The object is parented under the UI root with unit scale and zero local position. The
        // caller gets back the component that holds the texture and blur settings.
        var screen              = new GameObject("Screen");
        var trans               = screen.transform;
        trans.parent            = GameUIManager.instance.uiRoot.transform;
        trans.localScale        = Vector3.one;
        trans.localPosition     = Vector3.zero;
        var result              = screen.AddComponent<UITexture>();
        result.mainTexture      = r;
        result.power            = power;
        result.radius           = radius;
        result.iterations       = iterations;
        result.Blur             = true;
        return result;
    }

    /// <summary>
    /// Grep current scene and UI and create UITexture to the display.
    /// </summary>
    /// <param name="iterations">Repeat count.</param>
    public static UITexture GrepSceneAndUI(int power, float radius, int iterations)
    {
        var renderTexture = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.Default);
        renderTexture.useMipMap = false;
        renderTexture.filterMode = FilterMode.Bilinear;

        if(Camera.main != null)
        {
            Camera.main.targetTexture = renderTexture;
            Camera.main.Render();
            Camera.main.targetTexture = null;
        }

        // Each camera draws onto the same texture after the previous one, so the UI camera draws
        // last, over the scene, subject to its clear flags; a missing camera is skipped.
        var camera3D = GameUIManager.instance.camera3D;
        if (camera3D != null)
        {
            camera3D.targetTexture = renderTexture;
            camera3D.Render();
            camera3D.targetTexture = null;
        }

        var camera = GameUIManager.instance.camera;
        if (camera != null)
        {
            camera.targetTexture = renderTexture;
            camera.Render();
            camera.targetTexture = null;
        }

        return Blur(renderTexture, power, radius, iterations);
    }
    #endregion
}
