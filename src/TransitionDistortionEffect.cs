/*
 * Three ripple effects drive a distortion shader's _Radius uniform frame by frame. Each grows the
 * radius from a start value until it reaches a maximum, then disables itself and calls a Lua
 * callback once. The first class is an image effect that blits the camera image through its
 * material. The other two point the camera at a temporary downsampled texture in OnPreRender, then
 * draw that texture through the distortion material on a shared mesh in OnPostRender, releasing it
 * each frame. The expected order is Init, then enabling the component: the first Update afterwards
 * sends the constant uniforms, and every Update advances and sends the radius.
 */
using UnityEngine;
using LuaInterface;

/// <summary>
/// Expanding ripple: the radius grows each frame, speeding up by 0.005 per frame up to 0.51, and
/// the Lua callback runs once when mMaxRadius is reached.
/// </summary>
public sealed class ScreenDistortionEffect : ImageEffectBase
{    
    private int RadiusId;
    private int CenterXId;
    private int CenterYId;
    private int WaveSizeId;

    public float mDeltaRadius = 0.01f;
    public float mCurRadius = 0f;
    public float mMaxRadius = 1.34f;
    private float m_BeginDelataRadius = 0f;
    
    public Vector2 mCenter = Vector2.zero;
    public LuaFunction m_EndCallBack = null;
    private static bool m_BeginReduction = false;

    public float m_WaveSize = 0;
    private bool InitAll = false;
    
    public float m_DelayTime = 0;

    protected override void Start()
    {
        shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/ScreenDistortionEffect",true);
        // Property ids are looked up once here so that Update can set uniforms by int instead of
        // by string each frame.
        RadiusId = Shader.PropertyToID("_Radius");
        CenterXId = Shader.PropertyToID("_CenterX");
        CenterYId = Shader.PropertyToID("_CenterY");
        WaveSizeId = Shader.PropertyToID("_WaveSize");
        base.Start();

        // Update uses material without a check, so a failed material leads to errors there.
        if (material == null)
        {
            QLog.LogWarning("ScreenDistortionEffect material create failed");
            return;
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {      
        // Unity calls this only while the component is enabled, so once Update disables it at the
        // maximum radius, the screen passes through without distortion.
        Graphics.Blit(source, destination, material);  
    }

    /// <summary>
    /// Init does not set enabled itself; the ripple only advances while the component is enabled.
    /// mCurRadius always restarts at zero here.
    /// </summary>
    public void Init(Vector2 center, float deltaValue, float maxValue, float waveSize, float delayTime, LuaFunction endCallBack)
    {
        mCenter = center;
        mDeltaRadius = deltaValue;
        mMaxRadius = maxValue;
        mCurRadius = 0f;
        m_BeginDelataRadius = deltaValue;
        m_WaveSize = waveSize;
        m_EndCallBack = endCallBack;
        m_DelayTime = delayTime;
        // Clearing the flag makes the next Update resend wave size and centre, so a second Init
        // with a new centre takes effect.
        InitAll = false;
    }

    public void Update()
    {
        // Wave size and centre are sent once after each Init.
        if (!InitAll)
        {
            material.SetFloat(WaveSizeId, m_WaveSize);
            material.SetFloat(CenterXId, mCenter.x);
            material.SetFloat(CenterYId, mCenter.y);
            InitAll = true;
        }

        // The check runs before the increment, so the first radius to meet or pass mMaxRadius is
        // still sent to the shader, and only the next Update stops the effect.
        if (mCurRadius >= mMaxRadius)
        {
            this.enabled = false;
            mCurRadius = 0f;
            mDeltaRadius = m_BeginDelataRadius;

            if (m_EndCallBack != null)
            {
                // The callback is disposed and cleared after one call, so it never runs twice for
                // one Init.
                m_EndCallBack.Call();
                m_EndCallBack.Dispose();
                m_EndCallBack = null;
            }
        }

        // Still runs in the frame that disabled the effect, so the reset radius starts one step
        // in.
        mCurRadius += mDeltaRadius;
        // The step grows by 0.005 each frame. Starting from deltaValue 0.01, the radius goes 0.01,
        // 0.025, 0.045, and the step reaches its 0.51 cap after 100 frames.
        mDeltaRadius += 0.005f;

        if (mDeltaRadius > 0.51f)
        {
            mDeltaRadius = 0.51f;
        }

        // The radius is sent even in the frame that disabled the effect, so the material holds the
        // reset value plus one step until the next run.
        material.SetFloat(RadiusId, mCurRadius);
    }
}


/// <summary>
/// Camera-side ripple: renders the scene into a downsampled texture, then draws it through the
/// distortion material on the shared screen mesh.
/// </summary>
public class ScreenDistortionEffect2 : MonoBehaviour
{
    Vector2 mCenter = Vector2.zero;
    private RenderTexture mMainRT = null;
    public Material mDistortionMaterial;
    private Mesh mScreenMesh;
    private static int mRadiusId = 0;
    private static int mCenterXId;
    private static int mCenterYId;
    private static int mWaveSizeId;

    /// <summary>
    /// This is a public static with no assignment here, so it stays 0 unless set from outside, and
    /// it selects the shader pass for every instance.
    /// </summary>
    public static int mPassNum;


    private float mCurRadius = 0f;
    private float mOrgRadius = 0f;
    private float mDeltaRadius = 0.01f;
    private float mBeginDelataRadius = 0f;
    public float mMaxRadius = 1.34f;

    public float mWaveSize = 0;

    public float mDelayTime = 0;

    public LuaFunction mEndCallBack = null;

    private bool mBeginReduction = false;
    private bool mInitAll = false;

    /// <summary>
    /// The default of 2 halves the resolution until Init supplies a sample count.
    /// </summary>
    private float mDownSampleCount = 2.0f;

    protected void Awake()
    {
        mRadiusId = Shader.PropertyToID("_Radius");
        mCenterXId = Shader.PropertyToID("_CenterX");
        mCenterYId = Shader.PropertyToID("_CenterY");
        mWaveSizeId = Shader.PropertyToID("_WaveSize");
        Shader shader = Singleton<ShaderManager>.Instance.FindShader("T1/FX/ScreenDistortionEffect2", true);
        if (shader == null)
        {
            QLog.LogWarning("ScreenDistortionEffect T1/FX/ScreenDistortionEffect2 shader create failed");
            return;
        }
        mDistortionMaterial = new Material(shader);
    }

    protected void OnEnable()
    {
        // The mesh is taken again on each enable because OnDisable clears it. Init does not reset
        // mInitAll, so a new centre or wave size reaches the material only after the component is
        // re-enabled.
        mScreenMesh = ImageEffectManager.PolygonMesh;
        mInitAll = false;
    }

    void OnPreRender()
    {
        // A sample count of 2 renders at half width and height; values near 1 switch to point
        // filtering for pixel-exact sampling.
        mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 16);
        if (mDownSampleCount <= 1.01f)
        {
            mMainRT.filterMode = FilterMode.Point;
        }
        // Redirecting the camera here means the scene renders into mMainRT instead of the screen,
        // and OnPostRender draws it back.
        GetComponent<Camera>().targetTexture = mMainRT;
    }

    void OnPostRender()
    {
        GetComponent<Camera>().targetTexture = null;
        // Clearing the active texture makes DrawMeshNow draw to the screen rather than to mMainRT,
        // which is also being read as the main texture.
        RenderTexture.active = null;
        mDistortionMaterial.mainTexture = mMainRT;
        // mPassNum is static, so every instance draws with the same pass.
        mDistortionMaterial.SetPass(mPassNum);
        Graphics.DrawMeshNow(mScreenMesh, Vector3.zero, Quaternion.identity);
        // The texture is released every frame, pairing with GetTemporary in OnPreRender, so no
        // render texture outlives the frame.
        RenderTexture.ReleaseTemporary(mMainRT);
    }

    /// <summary>
    /// curValue is both the start radius and the value the radius resets to when the effect ends.
    /// sampleCnt takes effect from the next OnPreRender.
    /// </summary>
    public void Init(Vector2 center, float curValue, float deltaValue, float maxValue, float waveSize, float delayTime, float sampleCnt, LuaFunction endCallBack)
    {
        mCenter = center;
        mDeltaRadius = deltaValue;
        mMaxRadius = maxValue;
        mOrgRadius = curValue;
        mCurRadius = curValue;
        mBeginDelataRadius = deltaValue;
        // Converts a wavelength into an angular frequency: a waveSize of 0.5 gives about 12.57. A
        // waveSize of zero gives infinity.
        mWaveSize = 2 * Mathf.PI/ waveSize;
        mEndCallBack = endCallBack;
        mDelayTime = delayTime;
        mDownSampleCount = sampleCnt;
    }

    public void Update()
    {
        if (!mInitAll)
        {
            mDistortionMaterial.SetFloat(mWaveSizeId, mWaveSize);
            mDistortionMaterial.SetFloat(mCenterXId, mCenter.x);
            mDistortionMaterial.SetFloat(mCenterYId, mCenter.y);
            mInitAll = true;
        }

        // With curValue 0.2, deltaValue 0.1 and maxValue 1.0, the radius runs 0.3, 0.405, 0.515,
        // and the effect stops on the Update after the radius first reaches 1.0.
        if (mCurRadius >= mMaxRadius)
        {
            this.enabled = false;
            // Resets to the starting radius given to Init rather than to zero, so a re-enabled
            // effect replays from there.
            mCurRadius = mOrgRadius;
            mDeltaRadius = mBeginDelataRadius;

            if (mEndCallBack != null)
            {
                mEndCallBack.Call();
                mEndCallBack.Dispose();
                mEndCallBack = null;
            }
        }

        mCurRadius += mDeltaRadius;
        mDeltaRadius += 0.005f;

        if (mDeltaRadius > 0.51f)
        {
            mDeltaRadius = 0.51f;
        }

        mDistortionMaterial.SetFloat(mRadiusId, mCurRadius);
    }

    void OnDisable()
    {
        // Dropping the mesh reference here pairs with OnEnable, which fetches it again.
        mScreenMesh = null;
    }
}

/// <summary>
/// Same as ScreenDistortionEffect2 plus a ring width and start distance, but the radius grows at a
/// constant rate.
/// </summary>
public class ScreenDistortionEffect3 : MonoBehaviour
{
    Vector2 mCenter = Vector2.zero;
    private RenderTexture mMainRT = null;
    public Material mDistortionMaterial;
    private Mesh mScreenMesh;
    private static int mRadiusId = 0;
    private static int mCenterXId;
    private static int mCenterYId;
    private static int mWaveSizeId;
    /// <summary>
    /// These two extra ids carry the ring width and start distance, which ScreenDistortionEffect2
    /// lacks.
    /// </summary>
    private static int mRadiusSizeId;
    private static int mBeginDistId;
    public static int mPassNum;

    private float mCurRadius = 0f;
    private float mOrgRadius = 0f;
    private float mDeltaRadius = 0.01f;
    private float mBeginDelataRadius = 0f;
    public float mMaxRadius = 1.34f;

    public float mWaveSize = 0;

    public float mDelayTime = 0;

    public LuaFunction mEndCallBack = null;

    private bool mBeginReduction = false;
    private bool mInitAll = false;
    private float mDownSampleCount = 2.0f;

    /// <summary>
    /// The defaults apply until Init overwrites them.
    /// </summary>
    private float mRadiusSize = 1f;
    private float mBeginDist = 1.5f;

    protected void Awake()
    {
        mRadiusId = Shader.PropertyToID("_Radius");
        mCenterXId = Shader.PropertyToID("_CenterX");
        mCenterYId = Shader.PropertyToID("_CenterY");
        mWaveSizeId = Shader.PropertyToID("_WaveSize");
        mRadiusSizeId = Shader.PropertyToID("_RadiusSize");
        mBeginDistId = Shader.PropertyToID("_BeginDist");
        Shader shader = Singleton<ShaderManager>.Instance.FindShader("T1/FX/ScreenDistortionEffect3", true);
        if (shader == null)
        {
            QLog.LogWarning("ScreenDistortionEffect T1/FX/ScreenDistortionEffect3 shader create failed");
            return;
        }
        mDistortionMaterial = new Material(shader);
    }

    protected void OnEnable()
    {
        mScreenMesh = ImageEffectManager.PolygonMesh;
        mInitAll = false;
    }

    void OnPreRender()
    {
        mMainRT = RenderTexture.GetTemporary((int)(Screen.width / mDownSampleCount), (int)(Screen.height / mDownSampleCount), 16);
        if (mDownSampleCount <= 1.01f)
        {
            mMainRT.filterMode = FilterMode.Point;
        }
        GetComponent<Camera>().targetTexture = mMainRT;
    }

    void OnPostRender()
    {
        GetComponent<Camera>().targetTexture = null;
        RenderTexture.active = null;
        mDistortionMaterial.mainTexture = mMainRT;
        mDistortionMaterial.SetPass(mPassNum);
        Graphics.DrawMeshNow(mScreenMesh, Vector3.zero, Quaternion.identity);
        RenderTexture.ReleaseTemporary(mMainRT);
    }

    /// <summary>
    /// The parameters mirror ScreenDistortionEffect2's Init, with radiusSize and beginDist inserted
    /// before sampleCnt.
    /// </summary>
    public void Init(Vector2 center, float curValue, float deltaValue, float maxValue, float waveSize, float delayTime, float radiusSize, float beginDist,float sampleCnt, LuaFunction endCallBack)
    {
        mCenter = center;
        mDeltaRadius = deltaValue;
        mMaxRadius = maxValue;
        mOrgRadius = curValue;
        mCurRadius = curValue;
        mBeginDelataRadius = deltaValue;
        mWaveSize = 2 * Mathf.PI / waveSize;
        mEndCallBack = endCallBack;
        mDelayTime = delayTime;
        mDownSampleCount = sampleCnt;
        mRadiusSize = radiusSize;
        mBeginDist = beginDist;
    }

    public void Update()
    {
        if (!mInitAll)
        {
            mDistortionMaterial.SetFloat(mWaveSizeId, mWaveSize);
            mDistortionMaterial.SetFloat(mCenterXId, mCenter.x);
            mDistortionMaterial.SetFloat(mCenterYId, mCenter.y);
            // Ring width and start distance are sent once, together with the other constant
            // uniforms.
            mDistortionMaterial.SetFloat(mRadiusSizeId, mRadiusSize);
            mDistortionMaterial.SetFloat(mBeginDistId, mBeginDist);
            mInitAll = true;
        }

        // With curValue 0, deltaValue 0.25 and maxValue 1, the fourth Update sends 1.0. The fifth
        // Update disables the effect, resets to 0 and sends 0.25.
        if (mCurRadius >= mMaxRadius)
        {
            this.enabled = false;
            mCurRadius = mOrgRadius;
            mDeltaRadius = mBeginDelataRadius;

            if (mEndCallBack != null)
            {
                mEndCallBack.Call();
                mEndCallBack.Dispose();
                mEndCallBack = null;
            }
        }

        // No acceleration here: the step stays at the value given to Init.
        mCurRadius += mDeltaRadius;
        
        // The radius is sent every frame. It is the only uniform that changes after the first
        // Update.
        mDistortionMaterial.SetFloat(mRadiusId, mCurRadius);
    }

    void OnDisable()
    {
        mScreenMesh = null;
    }
}
