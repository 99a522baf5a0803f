/*
 * Applies an animated twirl distortion to the camera image, using a shader found at Start and
 * ImageEffects.RenderDistortion on every rendered frame.
 */
using UnityEngine;

/* 
 * 扭曲效果 
 */
public class TwirlEffect : ImageEffectBase
{
    //效果基本参数 
    public Vector2 radius = new Vector2(0.3f, 0.3f);
    private float angle;
    public float factor = 1.0f;
    public Vector2 center = new Vector2(0.5f, 0.5f);

    // 初始化shader 
    protected override void Start()
    {
        // 获取扭曲效果shader 
        shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/Twirt_Effect_Shader", true);
    }

    /// <summary>
    /// The angle swings within ±1.3 as a sine of time; with a factor of 1 it repeats every 2π ≈
    /// 6.28 s.
    /// </summary>
    private void Update()
    {
        // 角度的计算
        angle = 1.3f * Mathf.Sin(Time.time * factor);
    }

    // 渲染扭曲效果
    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        ImageEffects.RenderDistortion(material, source, destination, angle, center, radius);
    }
}
