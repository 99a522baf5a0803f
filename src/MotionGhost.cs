/*
 * Draws a fading afterimage trail over the main camera's image. Init creates a second camera that
 * stays at the main camera's position and renders only the user layer into mGhostTex, and only on
 * frames when Update enables it once per sample interval. In OnRenderImage, pass 0 of the ghost
 * material merges that fresh sample, or a black texture between samples, with the previous
 * accumulation bound as _PreviousTex. The result is copied back as the next frame's previous
 * texture, and pass 1 draws the scene from source to destination with the same material.
 * OnPreRender only feeds camera offsets to the shader after SetArg has supplied a model, and after
 * Close the effect keeps running for the close delay before SetDisable releases the three
 * textures.
 */
using UnityEngine;
/// <summary>
/// OnPreRender and OnRenderImage are camera callbacks, so they run only while this component sits
/// on a rendering camera's GameObject; Awake leaves it disabled until Open.
/// </summary>
public class MotionGhost : MonoBehaviour
{
    public Material mMotionGhostMaterial;
    public float mSampleIntervalTime = 0.15f;
    public int mTextureScale = 2;
    private int mTexWidth = -1;
    private int mTexHeight = -1;
    public float mFalloffFactor = 0.97f;
    public Color mGhostColor = new Color(1f, 1f, 1f, 1f);
    /// <summary>
    /// Seconds since Close; Close resets it and Update compares it with mCloseDelaytime.
    /// </summary>
    private float mCurCloseAccumulateTime = 0f;
    /// <summary>
    /// Seconds since the last sample; it grows only while the ghost camera is idle.
    /// </summary>
    private float mCurSampleAccumulateTime = 0f;
    private Camera mGhostCamera = null;
    private Transform mGhostCameraTrans = null;
    private RenderTexture mAccumulationTex = null;
    private RenderTexture mGhostTex = null;
    /// <summary>
    /// Holds the last accumulation result, which the shader reads as _PreviousTex.
    /// </summary>
    private RenderTexture mPreGhostTex = null;
    private Vector3 mPreScreenPos = Vector3.zero;
    private Vector3 mCurScreenPos = Vector3.zero;
    private float mCloseDelaytime = 2f;
    private ModelData mGhostModel = null;
    /// <summary>
    /// World position used by the previous OnPreRender; SetArg resets it.
    /// </summary>
    private Vector3 mGhostCameraPrePos;
    private bool mOpen = false;

    private bool mIsSupported = false;
    private bool mInitedTexture = false;

    public void Awake()
    {
        if (!HardWareQuality.SupportImageEffects())
        {
            QLog.LogWarning("Disabling the Motion Ghost. Image effects are not supported !!");
            mIsSupported = false;
        }
        else
        {
            mIsSupported = true;
            Init();
        }
        // Disabled in both branches, so nothing renders until Open enables it.
        this.enabled = false;
    }

    private void Init()
    {
        var ghostShader = ShaderManager.GetInstance().FindShader("T1/ModelEffect/MotionGhost", true);
        // Requires both the hardware check and a found, supported shader; otherwise no camera
        // exists, mGhostCamera stays null and OnRenderImage just copies source to destination.
        mIsSupported = mIsSupported && ghostShader != null && ghostShader.isSupported;
        if (mIsSupported)
        {
            mMotionGhostMaterial = new Material(ghostShader);
            GameObject cameraObj = new GameObject("motionGhostCamera");
            mGhostCamera = cameraObj.AddComponent<Camera>();
            // Copies the main camera's settings first so that the overrides below win.
            mGhostCamera.CopyFrom(ImageEffectManager.GetMainCamera());
            mGhostCamera.transform.eulerAngles = new Vector3(90, 0, 0);
            mGhostCamera.backgroundColor = Color.clear;
            mGhostCamera.clearFlags = CameraClearFlags.SolidColor;
            mGhostCamera.targetTexture = mGhostTex;
            mGhostCamera.cullingMask = 1 << CommonConst.UserLayer;
            // One below the main camera's depth, so the ghost camera renders first in a frame and
            // OnRenderImage sees that frame's mGhostTex.
            mGhostCamera.depth = ImageEffectManager.GetMainCamera().depth - 1;
            mGhostCameraTrans = mGhostCamera.transform;
            mInitedTexture = false;
        }
        else
        {

            QLog.LogWarning("Disabling the Motion Ghost. MotionGhost shader are not supported !!");
        }
    }

    private void CalculateTexSize()
    {
        // Example: 1920x1080 with scale 2 gives 960x540; width is larger and 960 falls in
        // 256..1023, so width becomes 512.
        int textureWidth = Screen.width / mTextureScale;
        int textureHeight = Screen.height / mTextureScale;

        if (textureWidth > textureHeight)
        {
            if (textureWidth >= 1024)
                textureWidth = 1024;
            else if (textureWidth >= 256)
                textureWidth = 512;
            else
                textureWidth = 256;
            // 512 * 1080 is multiplied as integers before dividing by 1920f, giving 288 for the
            // example.
            textureHeight = (int)(textureWidth * Screen.height / (Screen.width * 1f));
        }
        else
        {
            if (textureHeight >= 1024)
                textureHeight = 1024;
            else if (textureHeight >= 256)
                textureHeight = 512;
            else
                textureHeight = 256;
            textureWidth = (int)(textureHeight * Screen.width / (Screen.height * 1f));
        }

        mTexWidth = 1024;
        mTexHeight = 512;
        QLog.Log("Motion Ghost RenderTexture size width = {0}, height = {1}", textureWidth, textureHeight);
    }

    private void InitTexture()
    {
        if (!mInitedTexture)
        {
            // Runs only while mTexWidth is still unset, so a later textureScale from SetArg does
            // not resize existing textures.
            if (mTexWidth <= 0)
                CalculateTexSize();
            RenderTextureFormat rendertexformat;
            if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RGB565))
                rendertexformat = RenderTextureFormat.ARGB32;
            else
                rendertexformat = RenderTextureFormat.ARGB32;

            mGhostTex = RenderTexture.GetTemporary(mTexWidth, mTexHeight, 0, rendertexformat);
            mGhostTex.wrapMode = TextureWrapMode.Clamp;
            mGhostTex.isPowerOfTwo = false;
            mGhostTex.filterMode = FilterMode.Bilinear;

            mAccumulationTex = RenderTexture.GetTemporary(mTexWidth, mTexHeight, 0, rendertexformat);
            mAccumulationTex.wrapMode = TextureWrapMode.Clamp;
            mAccumulationTex.isPowerOfTwo = false;
            mAccumulationTex.filterMode = FilterMode.Bilinear;

            mPreGhostTex = RenderTexture.GetTemporary(mTexWidth, mTexHeight, 0, rendertexformat);
            mPreGhostTex.wrapMode = TextureWrapMode.Clamp;
            mPreGhostTex.isPowerOfTwo = false;
            mPreGhostTex.filterMode = FilterMode.Bilinear;
            mInitedTexture = true;
        }

        // Runs on every Open, including reopenings that reuse the textures, so all three pass
        // through pass 2 before the first frame.
        Graphics.Blit(null, mGhostTex, mMotionGhostMaterial, 2);
        Graphics.Blit(null, mAccumulationTex, mMotionGhostMaterial, 2);
        Graphics.Blit(null, mPreGhostTex, mMotionGhostMaterial, 2);
        mMotionGhostMaterial.SetTexture("_PreviousTex", mPreGhostTex);
        mMotionGhostMaterial.SetFloat("_FallOffFactor", mFalloffFactor);
        mMotionGhostMaterial.SetColor("_GhostColor", mGhostColor);
    }

    private void ReleaseTexture()
    {
        if (mAccumulationTex != null)
        {
            RenderTexture.ReleaseTemporary(mAccumulationTex);
            mAccumulationTex = null;
        }
        if (mGhostTex != null)
        {
            // Clears the active render target so mGhostTex is not bound while it is released.
            RenderTexture.active = null;
            RenderTexture.ReleaseTemporary(mGhostTex);
            mGhostTex = null;
        }
        if (mPreGhostTex != null)
        {
            RenderTexture.ReleaseTemporary(mPreGhostTex);
            mPreGhostTex = null;
        }
        // Makes the next Open allocate fresh textures.
        mInitedTexture = false;
    }

    public void SetArg(ModelData model, Color color, float sampleTime, int textureScale, float falloffFactor, float closeDelay)
    {
        mGhostModel = model;
        // Starts offset tracking from the camera's current position, so the first OnPreRender
        // measures movement from this call.
        mGhostCameraPrePos = ImageEffectManager.GetMainCamera().transform.position;
        mGhostColor = color;
        mSampleIntervalTime = sampleTime;
        mCurSampleAccumulateTime = 0;
        mTextureScale = textureScale;
        mFalloffFactor = falloffFactor;
        mCloseDelaytime = closeDelay;
    }

    public void Open()
    {
        if (mIsSupported)
        {
            mOpen = true;
            this.enabled = true;
            // Must run first so mGhostTex exists when it is assigned as the camera's target.
            InitTexture();
            if (mGhostCamera != null)
            {
                mGhostCamera.targetTexture = mGhostTex;
                // Kept off; Update switches it on only for sample frames.
                mGhostCamera.enabled = false;
                mGhostCameraTrans.position = ImageEffectManager.GetMainCamera().transform.position;
            }
        }
    }

    public void Close()
    {
        mOpen = false;
        mCurCloseAccumulateTime = 0f;
        if (mGhostCamera != null)
        {
            // The camera stays disabled, so until SetDisable runs, OnRenderImage takes the
            // black-texture branch every frame.
            mGhostCamera.targetTexture = null;
            mGhostCamera.enabled = false;
        }
    }

    public void SetDisable()
    {
        this.enabled = false;
        this.ReleaseTexture();
        mGhostModel = null;
    }

    public void OnDestroy()
    {
        if (mGhostCamera != null)
            Object.DestroyObject(mGhostCamera.gameObject);
        mGhostCamera = null;
        mGhostCameraTrans = null;
        mGhostModel = null;
        ReleaseTexture();
    }

    public void Update()
    {
        if (mGhostCamera != null)
        {
            // Only the position follows; the rotation stays at the 90 degree pitch set in Init.
            mGhostCameraTrans.position = ImageEffectManager.GetMainCamera().transform.position;
        }
        if (mOpen)
        {
            if (mGhostCamera != null && !mGhostCamera.enabled)
            {
                // Example: at 60 fps with a 0.15 interval, about nine increments pass before a
                // sample, so roughly every tenth frame is sampled.
                if (mCurSampleAccumulateTime >= mSampleIntervalTime)
                {
                    mCurSampleAccumulateTime = 0;
                    // Stays on for one frame; OnRenderImage switches it off again after using the
                    // sample.
                    mGhostCamera.enabled = true;
                }
                else
                {
                    mCurSampleAccumulateTime += Time.deltaTime;
                }
            }
        }
        else
        {
            // Waits mCloseDelaytime seconds after Close, then disables the component and frees the
            // textures.
            if (mCurCloseAccumulateTime >= mCloseDelaytime)
            {
                SetDisable();
            }
            else
            {
                mCurCloseAccumulateTime += Time.deltaTime;
            }
        }
    }

    public void OnPreRender()
    {
        if (ImageEffectManager.GetMainCamera() != null && mGhostModel != null)
        {
            // Equals the main camera's position because Update copies it each frame.
            Vector3 nowCameraPos = mGhostCameraTrans.position;
            mCurScreenPos = ImageEffectManager.GetMainCamera().WorldToScreenPoint(nowCameraPos);
            mPreScreenPos = ImageEffectManager.GetMainCamera().WorldToScreenPoint(mGhostCameraPrePos);
            // Example: previous x 600, current x 580 and width 1280 give 20 / 1280 = 0.015625.
            mMotionGhostMaterial.SetFloat("_CameraXOffset", (mPreScreenPos.x - mCurScreenPos.x) / Screen.width);
            mMotionGhostMaterial.SetFloat("_CameraYOffset", (mPreScreenPos.y - mCurScreenPos.y) / Screen.height);
            // Stored so the next frame measures only that frame's movement.
            mGhostCameraPrePos = nowCameraPos;
        }
    }

    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mGhostCamera != null)
        {
            CalculateMotionGhost(source, destination);
            // Cleared after each use so one sample feeds the accumulation only once.
            mGhostCamera.enabled = false;
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    private void CalculateMotionGhost(RenderTexture source, RenderTexture destination)
    {
        if (mGhostCamera.enabled)
        {
            // Contents are discarded because the blit overwrites the whole texture.
            mAccumulationTex.DiscardContents();
            Graphics.Blit(mGhostTex, mAccumulationTex, mMotionGhostMaterial, 0);
        }
        else
        {
            mAccumulationTex.DiscardContents();
            Graphics.Blit(Texture2D.blackTexture, mAccumulationTex, mMotionGhostMaterial, 0);
        }

        mPreGhostTex.DiscardContents();
        // This copy becomes _PreviousTex for the next frame's pass 0.
        Graphics.Blit(mAccumulationTex, mPreGhostTex);
        Graphics.Blit(source, destination, mMotionGhostMaterial, 1);
    }
}
