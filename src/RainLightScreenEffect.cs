/*
 * Simulates a lightning flash over the camera image. LightScreen arms the component and picks a
 * two-peak or three-peak keyframe curve. Update steps through that curve each frame to set
 * intensity and to toggle a child sprite renderer. The render callbacks send the camera into a
 * temporary texture and blit it to the screen through the flash shader using that intensity. When
 * the curve ends, intensity returns to 1 and the component disables itself.
 */
using System;
using UnityEngine;

public class RainLightScreenEffect : ImageEffectBase
{
    /// <summary>
    /// Length of the whole flash in seconds; LightScreen cuts it to two thirds for the two-peak
    /// curve.
    /// </summary>
    float mTotalTime = 1.0f;
    float max_intensity = 1.0f;
    public RenderTexture mainRT;
    private Camera camera;
    Mesh screenMesh;

    float intensity;

    float mPastTime;

    float light_begin = 0.2f;
    bool is_show_light = false;

    /// <summary>
    /// Paired keyframe arrays: times are fractions of mTotalTime from 0 to 1, and each intensity is
    /// scaled by max_intensity and added to 1, so 0 leaves the image unchanged.
    /// </summary>
    float[] flash_twice_intensities = new float[5] { 0, 0.8f, 0.3f, 1, 0 };
    float[] flash_twice_times = new float[5] { 0, 0.2f, 0.45f, 0.65f, 1f };
    float[] flash_thrice_intensities = new float[7] { 0, 0.7f, 0.3f, 1, 0.5f, 0.75f, 0 };
    float[] flash_thrice_times = new float[7] { 0, 0.1f, 0.2f, 0.5f, 0.6f, 0.75f, 1.0f };

    int cur_state = 0;
    public MeshRenderer light_renderer;
    private int lightSpriteFrame = 4;
    private class ShaderConst
    {
        public static readonly int Intensity = Shader.PropertyToID("_intensity");
        public static readonly int AddColorValue = Shader.PropertyToID("_AddColorValue");
    }

    void Awake()
    {
        this.shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/FlashScreen_Effect_Shader", true);
        this.camera = this.GetComponent<Camera>();
        this.light_renderer = this.transform.Find("light").gameObject.GetComponent<MeshRenderer>();
    }

    /// <summary>
    /// Builds a quad from a 2x2 grid spanning -1 to 1. Index i + xSize*j puts vertex 0 at (-1,-1),
    /// 1 at (1,-1), 2 at (-1,1) and 3 at (1,1), and the loop emits triangles 0,2,3 and 0,3,1.
    /// </summary>
    Mesh createMesh()
    {
        Mesh result = new Mesh();
        int xSize = 2;
        int ySize = 2;
        Vector3[] vertices = new Vector3[xSize * ySize];
        for (int i = 0; i < xSize; ++i)
        {
            for (int j = 0; j < ySize; ++j)
            {
                vertices[i + xSize * j] = new Vector3((float)i / (xSize - 1) - 0.5f, (float)j / (ySize - 1) - 0.5f);
                vertices[i + xSize * j] *= 2f;

            }
        }
        int[] Triangle = new int[(xSize - 1) * (ySize - 1) * 6];
        for (int i = 0; i < xSize - 1; ++i)
        {
            for (int j = 0; j < ySize - 1; ++j)
            {
                Triangle[i * 6 + (xSize - 1) * 6 * j] = i + xSize * j;
                Triangle[i * 6 + (xSize - 1) * 6 * j + 1] = i + xSize * (j + 1);
                Triangle[i * 6 + (xSize - 1) * 6 * j + 2] = (i + 1) + xSize * (j + 1);
                Triangle[i * 6 + (xSize - 1) * 6 * j + 3] = Triangle[i * 6 + (xSize - 1) * 6 * j];
                Triangle[i * 6 + (xSize - 1) * 6 * j + 4] = Triangle[i * 6 + (xSize - 1) * 6 * j + 2];
                Triangle[i * 6 + (xSize - 1) * 6 * j + 5] = Triangle[i * 6 + (xSize - 1) * 6 * j] + 1;
            }
        }
        result.vertices = vertices;
        result.triangles = Triangle;
        return result;
    }

    void OnPreRender()
    {
        // A new screen-sized temporary target with a 16-bit depth buffer is taken every frame, and
        // OnPostRender releases it after the blit.
        mainRT = RenderTexture.GetTemporary(Screen.width, Screen.height, 16);
        camera.targetTexture = mainRT;
    }

    void OnPostRender()
    {
        CharacterPlaneShadow.HandlePlaneShadowCamForPostEffect(mainRT);
        camera.targetTexture = null;
        RenderTexture.active = null;

        // The additive color grows with intensity: 1.8 gives 0.08, and the resting value 1 gives
        // 0.
        material.SetFloat(ShaderConst.Intensity, intensity);
        material.SetFloat(ShaderConst.AddColorValue, (intensity - 1) * 0.1f);
        Graphics.Blit(mainRT, null, material, 0);
        RenderTexture.ReleaseTemporary(mainRT);
    }

    public void LightScreen(float totalTime, float intensity, int lightSpriteFrame)
    {
        this.enabled = true;
        mPastTime = 0;
        mTotalTime = totalTime;
        max_intensity = intensity;
        is_show_light = false;
        cur_state = 0;
        this.lightSpriteFrame = lightSpriteFrame;

        // The two curves have about equal odds. The two-peak curve runs for two thirds of
        // totalTime, so 3 s becomes 2 s.
        if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
        {
            flash_intensities = flash_thrice_intensities;
            flash_times = flash_thrice_times;
        }
        else
        {
            flash_intensities = flash_twice_intensities;
            flash_times = flash_twice_times;
            mTotalTime = totalTime * 2.0f / 3;
        }
    }

    private float[] flash_intensities;
    private float[] flash_times;

    void Update()
    {
        mPastTime += Time.deltaTime;
        if (mPastTime < mTotalTime)
        {
            float percent = mPastTime / mTotalTime;
            // Moves forward at most one segment per frame; cur_state+1 stays in range because
            // percent is below 1 here and the last keyframe time is 1.
            if (percent >= flash_times[cur_state+1])
            {
                cur_state++;
            }
            // Example with the three-peak curve and max_intensity 1: percent 0.15 falls in segment
            // 1 (0.1 to 0.2), so p = 0.5 and intensity = Lerp(1.7, 1.3, 0.5) = 1.5.
            float p = (percent - flash_times[cur_state]) / (flash_times[cur_state+1] - flash_times[cur_state]);
          
            intensity = Mathf.Lerp(1 + flash_intensities[cur_state]*max_intensity,
                1 + flash_intensities[cur_state + 1]*max_intensity, p);

            // On a falling segment the light sprite is shown, and a random column is picked only
            // at the moment it switches on: offset x is column / lightSpriteFrame, so column 2 of
            // 4 gives 0.5.
            if (flash_intensities[cur_state] > flash_intensities[cur_state + 1]) 
            {
                if (this.light_renderer != null && !this.light_renderer.enabled)
                {
                    this.light_renderer.enabled = true;
                    Material mat = this.light_renderer.material;
                    mat.SetTextureOffset("_MainTex", new Vector2(1.0f/ lightSpriteFrame * UnityEngine.Random.Range(0, lightSpriteFrame - 1), 0));
                }
            }
            else if (this.light_renderer != null&& this.light_renderer.enabled)
            {
                this.light_renderer.enabled = false;
            }
            
            // Once per flash, after 20% of the duration, the light is switched on whichever way
            // the current segment runs.
            if(!is_show_light && percent > light_begin)
            {
                if (this.light_renderer != null)
                {
                    this.light_renderer.enabled = true;
                }
                is_show_light = true;
            }
        }
        else
        {
            // Resting intensity 1 leaves the additive color at 0, and disabling stops Update until
            // LightScreen runs again.
            if (this.light_renderer != null)
            {
                this.light_renderer.enabled = false;
            }
            this.intensity = 1;
            this.enabled = false;
        }
    }

}
