/*
 * Distorts the image only where a mask allows it. A second camera renders objects on one layer
 * into a downsampled mask texture. Meanwhile the camera on this object renders into its own
 * texture, which is then drawn through a distortion material that uses noise and the mask. SetArg
 * sets parameters, loads the noise texture and restarts timing. Update waits out mDelayTime, runs
 * Init once, pushes values to the material, and turns the component off after mDuration. Temporary
 * render textures are released in OnDisable and OnDestroy.
 */
using UnityEngine;

public class MaskScreenDistortionEffect : MonoBehaviour
{
    /// <summary>
    /// The layer the extra camera renders into the mask; its culling mask is 1 shifted left by this
    /// value.
    /// </summary>
    public static int SPECIALlAYER = CommonConst.AirWallLayer;

    //------------pre set data
   
    [Range(0.0f, 1.0f)]
    public float mDistortTimeFactor = 0.15f;

    [Range(0.0f, 0.5f)]
    public float mDistortStrength = 0.01f;

    //------------post retrieve data  fromeffect info file
   
    public float mDelayTime;
    public float mDuration = 10.0f;
    public bool mUseAlphaMask = false;
    public Texture mNoiseTexture;

    /// <summary>
    /// Screen size divisor for the mask texture; 4 turns 1920×1080 into 480×270.
    /// </summary>
    private float mMaskTexDownSampleCount = 4f;
    /// <summary>
    /// Screen size divisor for the main texture; at 1.01 or below, point filtering is used.
    /// </summary>
    private float mMainTexDownSampleCount = 1f;

    //------------shader

    private Shader mMaskObjShader;

    private Camera mAdditionalCam;
    private RenderTexture mMaskRT;
    private RenderTexture mMainRT;
    private Material mDistortionMaterial;

    private Mesh mScreenMesh = null;
    /// <summary>
    /// Init runs its setup only once; mCanEnable keeps the outcome, so later calls just reapply it
    /// to enabled.
    /// </summary>
    private bool mInited = false;
    private bool mCanEnable = false;

    /// <summary>
    /// False while waiting out the delay and true while the effect runs; mCurPassTime restarts from
    /// zero for each phase.
    /// </summary>
    private bool mBegined = false;
    private float mCurPassTime = 0.0f;

	/// <summary>
	/// Test mode finds shaders with Shader.Find instead of ShaderManager, and reapplies material
	/// values and the replacement shader every frame.
	/// </summary>
	public bool mTestMode = false;

    private void Init()
    {
        if (mInited == false)
        {
            mCanEnable = true;

            mInited = true;

			Shader distortShader;

			if (mTestMode)
			{
				distortShader = Shader.Find("T1/ScreenEffect/MaskScreenDistortionEffect");
			}
			else
			{
				distortShader = Singleton<ShaderManager>.Instance.FindShader("T1/ScreenEffect/MaskScreenDistortionEffect", true);
			}
			
            if (distortShader == null)
            {
                mCanEnable = false;
                QLog.LogWarning("MaskScreenDistortionEffect T1/ScreenEffect/MaskScreenDistortionEffect shader create failed");
            }

			if (mTestMode)
			{
				mMaskObjShader = Shader.Find("T1/ScreenEffect/MaskObj");
			}
			else
			{
				mMaskObjShader = Singleton<ShaderManager>.Instance.FindShader("T1/ScreenEffect/MaskObj", true);
			}
            
            if (mMaskObjShader == null)
            {
                mCanEnable = false;
                QLog.LogWarning("MaskScreenDistortionEffect T1/ScreenEffect/MaskObj shader create failed");
            }

            // Skipped when the shader lookup failed; in that case the component is disabled just
            // below.
            if (distortShader != null)
            {
                mDistortionMaterial = new Material(distortShader);
            }

            mScreenMesh = ImageEffectManager.PolygonMesh;

            // &= keeps any earlier failure, so a failed shader lookup or a second instance on the
            // camera leaves the component disabled.
            mCanEnable &= InitAdditionalCam();

            this.enabled = mCanEnable;
        }
        else
        {
            this.enabled = mCanEnable;
        }
    }

    private bool InitAdditionalCam()
    {
        if (mAdditionalCam == null)
        {
            // The extra camera is found by name among this object's children; if one is already
            // there, another instance is running.
            Transform trans = base.transform.Find("additionalDistortCam");

            if (trans != null)
            {
                QLog.LogWarning("Already have one MaskScreenDistortionEffect running, not support multiple MaskScreenDistortionEffect instance!");

                return false;
            }

            GameObject newGO = new GameObject("additionalDistortCam");
            mAdditionalCam = newGO.AddComponent<Camera>();

            // SetAdditionalCam parents the new camera under this camera, which makes the name
            // check above work for later instances.
            SetAdditionalCam();
        }

        return true;
    }

    /// <summary>
    /// Resets mBegined and the timer, so each call restarts the delay. The down-sample values only
    /// apply to render textures created after this call.
    /// </summary>
    public void SetArg(float distortTimeFactor, float distortStrength, float delayTime, float duration, bool useAlphaMask, string noiseTexture, float maskDownSample, float mainDownSample)
    {
        mDistortTimeFactor = distortTimeFactor;
        mDistortStrength = distortStrength;
        mDelayTime = delayTime;
        mDuration = duration;
        mUseAlphaMask = useAlphaMask;
        mMaskTexDownSampleCount = maskDownSample;
        mMainTexDownSampleCount = mainDownSample;

        string texPath = string.Format("model/auxTexture/commonTexture/{0}.unity3d", noiseTexture);
		mNoiseTexture = SyncResLoader.LoadTextureFromBundle(texPath);

        mBegined = false;
        mCurPassTime = 0.0f;
    }

    private void Update()
    {
        if (!mBegined)
        {
            mCurPassTime += Time.deltaTime;

            // With mDelayTime 0.5, the first frame where the summed delta reaches 0.5 starts the
            // effect, and the timer restarts for the duration.
            if (mCurPassTime >= mDelayTime)
            {
                mBegined = true;

                Init();

                UpdateMaterial();

                mCurPassTime = 0.0f;
            }
        }
        else
        {
            mCurPassTime += Time.deltaTime;

            if (mCurPassTime >= mDuration)
            {
                // Disabling triggers OnDisable, which releases both render textures.
                this.enabled = false;

                mBegined = false;
            }
			else if (mTestMode)
			{
				// In test mode, parameter changes made in the inspector take effect while the
				// effect runs.
				UpdateMaterial();

				if (mAdditionalCam != null)
				{
					if (mUseAlphaMask == false)
					{
						mAdditionalCam.SetReplacementShader(mMaskObjShader, string.Empty);
					}
					else
					{
						mAdditionalCam.ResetReplacementShader();
					}
				}
			}
        }
    }

    private void OnEnable()
    {
        // Re-syncs the extra camera with this camera and recreates the mask texture if OnDisable
        // released it; before Init creates the camera, nothing happens to it.
        mScreenMesh = ImageEffectManager.PolygonMesh;

        SetAdditionalCam();

        if (mAdditionalCam != null)
        {
            mAdditionalCam.enabled = true;
        }
    }

    private void OnDisable()
    {
        mScreenMesh = null;

        if (mAdditionalCam != null)
        {
            // Each target texture is detached before its temporary texture is released.
            mAdditionalCam.targetTexture = null;

            mAdditionalCam.enabled = false;
        }

        if (mMaskRT != null)
        {
            RenderTexture.ReleaseTemporary(mMaskRT);

            mMaskRT = null;
        }

        if (mMainRT != null)
        {
            GetComponent<Camera>().targetTexture = null;

            RenderTexture.ReleaseTemporary(mMainRT);

            mMainRT = null;
        }
    }

    private void OnDestroy()
    {
        mScreenMesh = null;
        mNoiseTexture = null;

        if (mAdditionalCam != null)
        {
            mAdditionalCam.targetTexture = null;

            // DestroyImmediate removes the extra camera's object at once, together with the camera
            // itself.
            GameObject.DestroyImmediate(mAdditionalCam.gameObject);

            mAdditionalCam = null;
        }

        if (mMaskRT != null)
        {
            RenderTexture.ReleaseTemporary(mMaskRT);

            mMaskRT = null;
        }

        if (mMainRT != null)
        {
            GetComponent<Camera>().targetTexture = null;

            RenderTexture.ReleaseTemporary(mMainRT);

            mMainRT = null;
        }
    }

    void OnPreRender()
    {
        if (mBegined)
        {
            if (mMainRT == null)
            {
                // The main texture gets a 16-bit depth buffer; the mask texture is created without
                // one.
                mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mMainTexDownSampleCount), (int)(Screen.height / mMainTexDownSampleCount), 16);

                if (mMainTexDownSampleCount <= 1.01f)
                {
                    mMainRT.filterMode = FilterMode.Point;
                }
            }

            // Set again every frame because OnPostRender clears it.
            GetComponent<Camera>().targetTexture = mMainRT;
        }
    }

    void OnPostRender()
    {
        if (mBegined)
        {
            // With no target and no active texture, the draw below goes to the screen, using
            // mMainRT as the material's main texture.
            GetComponent<Camera>().targetTexture = null;

            RenderTexture.active = null;

            mDistortionMaterial.mainTexture = mMainRT;
            
            mDistortionMaterial.SetPass(0);							
            
            Graphics.DrawMeshNow(mScreenMesh, Vector3.zero, Quaternion.identity);
        }
        else
        {
            // While the effect is not running, the camera renders straight to the screen.
            GetComponent<Camera>().targetTexture = null;
        }
    }

    void UpdateMaterial()
    {
        if (mDistortionMaterial)
        {
            mDistortionMaterial.SetTexture("_NoiseTex", mNoiseTexture);

            mDistortionMaterial.SetTexture("_MaskTex", mMaskRT);

            mDistortionMaterial.SetFloat("_DistortTimeFactor", mDistortTimeFactor);

            mDistortionMaterial.SetFloat("_DistortStrength", mDistortStrength);
        }
    }

    void SetAdditionalCam()
    {
        if (mAdditionalCam != null)
        {
            Camera mainCam = GetComponent<Camera>();
            if (mainCam != null)
            {
                // CopyFrom must come first, because the mask-specific settings below overwrite
                // what it copies.
                mAdditionalCam.CopyFrom(mainCam);
                mAdditionalCam.transform.parent = mainCam.transform;
                mAdditionalCam.transform.localEulerAngles = Vector3.zero;
                mAdditionalCam.transform.localRotation = Quaternion.identity;
                mAdditionalCam.transform.localScale = Vector3.one;

                mAdditionalCam.backgroundColor = Color.clear;
                // A clear background with solid-colour clear leaves the mask empty wherever no
                // masked object covers it.
                mAdditionalCam.clearFlags = CameraClearFlags.SolidColor;
                mAdditionalCam.cullingMask = 1 << SPECIALlAYER;
                // One depth below this camera, so the mask camera renders first each frame.
                mAdditionalCam.depth = mainCam.depth - 1.0f;

                // Created only when null, so a new down-sample value takes effect only after the
                // texture has been released.
                if (mMaskRT == null)
                {
                    mMaskRT = RenderTexture.GetTemporary((int)(Screen.width / mMaskTexDownSampleCount), (int)(Screen.height / mMaskTexDownSampleCount), 0);
                }

                mAdditionalCam.targetTexture = mMaskRT;

                // Without the alpha mask, objects are drawn with the MaskObj replacement shader;
                // with it, their own shaders are kept.
                if (mUseAlphaMask == false)
                {
                    mAdditionalCam.SetReplacementShader(mMaskObjShader, string.Empty);
                }
            }
            else
            {
                // With no camera on this object the effect cannot run, so it turns itself off.
                this.enabled = false;
            }
        }
    }
}
