using UnityEngine;

/// <summary>
/// Base of the camera image effects: the shader a subclass sets in Start, and the material made
/// from it on first use and destroyed when the effect is turned off.
/// </summary>
public abstract class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material mMaterial;

    protected virtual void Start()
    {
        // Without a shader the effect cannot render, so it stays off.
        if (shader == null)
        {
            enabled = false;
        }
    }

    protected Material material
    {
        get
        {
            if (mMaterial == null && shader != null)
            {
                mMaterial = new Material(shader);
                mMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return mMaterial;
        }
    }

    protected virtual void OnDisable()
    {
        if (mMaterial != null)
        {
            DestroyImmediate(mMaterial);
            mMaterial = null;
        }
    }
}

/// <summary>Blits shared by the screen effects.</summary>
public static class ImageEffects
{
    private static readonly int sCenterRadiusId = Shader.PropertyToID("_CenterRadius");
    private static readonly int sRotationMatrixId = Shader.PropertyToID("_RotationMatrix");
    private static readonly int sSpeedId = Shader.PropertyToID("_Speed");

    /// <summary>Twirl: rotates the image by angle (radians) inside radius around center (UV).</summary>
    public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
    {
        if (material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        Matrix4x4 rotation = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, angle * Mathf.Rad2Deg), Vector3.one);
        material.SetMatrix(sRotationMatrixId, rotation);
        material.SetVector(sCenterRadiusId, new Vector4(center.x, center.y, radius.x, radius.y));
        Graphics.Blit(source, destination, material);
    }

    /// <summary>Red tint of strength speed over the image.</summary>
    public static void RenderRedScreen(Material material, RenderTexture source, RenderTexture destination, float speed)
    {
        if (material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        material.SetFloat(sSpeedId, speed);
        Graphics.Blit(source, destination, material);
    }
}

/// <summary>Greys the screen; FadeGrayScreen moves the grey amount to a target over a time.</summary>
public class GrayScreenEffect : ImageEffectBase
{
    private static readonly int sIntensityId = Shader.PropertyToID("_Intensity");

    public float intensity = 1f;
    private float mTarget = 1f;
    private float mSpeed;

    protected override void Start()
    {
        shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/GrayScreen_Effect_Shader", true);
        base.Start();
    }

    /// <summary>Reaches targetIntensity (0 none .. 1 full grey) after deltaTime seconds.</summary>
    public void FadeGrayScreen(float deltaTime, float targetIntensity)
    {
        enabled = true;
        mTarget = targetIntensity;
        if (deltaTime <= 0f)
        {
            intensity = targetIntensity;
            mSpeed = 0f;
        }
        else
        {
            mSpeed = Mathf.Abs(targetIntensity - intensity) / deltaTime;
        }
    }

    void Update()
    {
        if (mSpeed > 0f)
        {
            intensity = Mathf.MoveTowards(intensity, mTarget, mSpeed * Time.deltaTime);
            if (intensity == mTarget)
            {
                mSpeed = 0f;
            }
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Material mat = material;
        if (mat == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        mat.SetFloat(sIntensityId, intensity);
        Graphics.Blit(source, destination, mat);
    }
}

/// <summary>Blurs the screen: downsamples and runs the blur pass iterations times.</summary>
public class BlurScreenEffect : ImageEffectBase
{
    private static readonly int sBlurSizeId = Shader.PropertyToID("_BlurSize");

    public int downSample = 2;
    public int iterations = 2;
    public float blurSize = 1f;

    protected override void Start()
    {
        shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/BlurScreen_Effect_Shader", true);
        base.Start();
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Material mat = material;
        if (mat == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        int width = Mathf.Max(1, source.width >> downSample);
        int height = Mathf.Max(1, source.height >> downSample);
        RenderTexture buffer = RenderTexture.GetTemporary(width, height, 0);
        Graphics.Blit(source, buffer);
        for (int i = 0; i < iterations; i++)
        {
            mat.SetFloat(sBlurSizeId, blurSize * (1f + i));
            RenderTexture next = RenderTexture.GetTemporary(width, height, 0);
            Graphics.Blit(buffer, next, mat);
            RenderTexture.ReleaseTemporary(buffer);
            buffer = next;
        }
        Graphics.Blit(buffer, destination);
        RenderTexture.ReleaseTemporary(buffer);
    }
}
