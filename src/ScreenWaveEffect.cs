/*
 * Renders the camera into a temporary render texture, then redraws that texture through a
 * wave-distortion material. OnEnable takes the shared screen mesh and allocates the texture if
 * none exists. OnPreRender points the camera at the texture. OnPostRender hands the texture to the
 * plane-shadow code, restores screen output, binds the texture as the material's main texture and
 * draws the mesh. Init rebuilds the material and reallocates the texture at the downsampled size.
 * Clear releases the texture and re-enables the plane shadow camera.
 */
using UnityEngine;

public class ScreenWaveEffect : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares this pass index.
    /// </summary>
    public static int mPassNum = 0;
    private RenderTexture mMainRT = null;
    public Material mDistortionMaterial = null;
    private Mesh mScreenMesh;

    // 渲染分辨率
    private float mDownSampleCount = 1;

    #region 计算机制

    // camera开始渲染之前回调(没有图像信息)
    protected void OnPreRender()
    {
        //切换targetTexture,提取渲染贴图图像
        GetComponent<Camera>().targetTexture = mMainRT;
    }

    // 完成摄像机全部渲染后才调用(此时已有图像信息)
    protected void OnPostRender()
    {
        CharacterPlaneShadow.HandlePlaneShadowCamForPostEffect(mMainRT);

        GetComponent<Camera>().targetTexture = null;
        // Clearing the active target sends the mesh draw below to the screen instead of back into
        // mMainRT.
        RenderTexture.active = null;

        // Needs a material from Init or the inspector before the first render.
        mDistortionMaterial.mainTexture = mMainRT;
        //设置渲染通道
        mDistortionMaterial.SetPass(mPassNum);

        // SetPass must come right before DrawMeshNow, which draws with the last pass set. A null
        // mesh skips drawing for the frame.
        if (mScreenMesh != null)
        {
            Graphics.DrawMeshNow(mScreenMesh, Vector3.zero, Quaternion.identity);
        }
    }

    public void Init(float sampleCnt, Vector2 center, float distanceFactor, float timeFactor, float totalFactor, float waveWidth)
    {
        Shader shader = Singleton<ShaderManager>.Instance.FindShader("T1/ScreenEffect/ScreenWave", true);
        if (shader == null)
        {
            QLog.LogWarning("ScreenDistortionEffect T1/ScreenEffect/ScreenWave shader create failed");
            enabled = false;
            return;
        }
        if (mDistortionMaterial != null)
        {
            // Destroying the previous material keeps repeated Init calls from accumulating
            // materials.
            Destroy(mDistortionMaterial);
            mDistortionMaterial = null;
        }

        // 修改shader相关参数
        mDistortionMaterial = new Material(shader);
        mDistortionMaterial.SetFloat("_CenterX", center.x);
        mDistortionMaterial.SetFloat("_CenterY", center.y);
        mDistortionMaterial.SetFloat("_DistanceFactor", distanceFactor);
        mDistortionMaterial.SetFloat("_TimeFactor", timeFactor);
        mDistortionMaterial.SetFloat("_TotalFactor", totalFactor);
        mDistortionMaterial.SetFloat("_WaveWidth", waveWidth);

        // The texture size is the screen size divided by this factor, truncated: 1920x1080 with a
        // factor of 2 gives 960x540.
        mDownSampleCount = sampleCnt;
        if (mMainRT != null)
        {
            RenderTexture.ReleaseTemporary(mMainRT);
        }
        // In Unity a 24-bit depth buffer also includes a stencil buffer, and only the plane-shadow
        // case requests one; otherwise the texture gets 16-bit depth only.
        if (CharacterPlaneShadow.GetOpenPlaneShadow())
        {
            mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 24);
        }
        else
        {
            mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 16);
        }
        // A factor near 1 means no downsampling, so point filtering keeps texture pixels
        // one-to-one with screen pixels.
        if (mDownSampleCount < 1.01f)
        {
            mMainRT.filterMode = FilterMode.Point;
        }
    }

    protected void OnEnable()
    {
        mScreenMesh = ImageEffectManager.PolygonMesh;

        // After Clear has run, a later enable reallocates the texture using the last downsample
        // factor Init stored.
        if (mMainRT == null)
        {
            if (CharacterPlaneShadow.GetOpenPlaneShadow())
            {
                mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 24);
            }
            else
            {
                mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 16);
            }
        }
    }

    private void OnDisable()
    {
        Clear();
    }

    private void OnDestroy()
    {
        Clear();
    }

    private void Clear()
    {
        mScreenMesh = null;

        if (mMainRT != null)
        {
            RenderTexture.ReleaseTemporary(mMainRT);
            mMainRT = null;
        }

        Camera camera = CharacterPlaneShadow.PlaneShadowCam;
        if (camera != null)
        {
            camera.enabled = true;
        }
    }

    #endregion
}
