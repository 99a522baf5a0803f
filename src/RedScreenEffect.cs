/*
 * Pulses a red screen tint. While splashTime counts down, mSpeed swings between 0.3 and 0.8 with
 * |cos(time*factor)|. After that it falls by 0.5 per second, so 0.8 reaches 0 in 1.6 s, and the
 * component then disables itself. Every frame mSpeed goes to the red-screen render call.
 */
using UnityEngine;

public class RedScreenEffect : ImageEffectBase
{
    public float factor = 5f;
    public float splashTime = 1.35f;

    private float mSpeed;

    protected override void Start()
    {
        shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/RedScreen_Effect_Shader", true);
      
    }

    void Update()
    {
        if (enabled)
        {
            splashTime -= Time.deltaTime;
            if (splashTime <= 0)
            {
               
                mSpeed -= Time.deltaTime * 0.5f;
                if (mSpeed <= 0)
                {
                    mSpeed = 0;
                    enabled = false;
                }
            }
            else
            {
                mSpeed = 0.5f * Mathf.Abs(Mathf.Cos(Time.time * factor)) + 0.3f;
            }
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        ImageEffects.RenderRedScreen(material, source, destination, mSpeed);
    }
}
