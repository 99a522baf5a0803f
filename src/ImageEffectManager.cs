/*
 * Static helpers that attach, configure, enable and disable full-screen image effect components on
 * the main camera's GameObject, plus two lazily built grid meshes. Most effect methods look up
 * their component, add it if missing when opening, and otherwise only disable an existing one;
 * clearEffect is the one place components are removed. The motion blur and three screen distortion
 * components are cached in static fields so that Update, which must be called once per frame, can
 * count down their delay and switch them on. Camera lookups in the later methods go through a
 * camera cached on first use.
 */
using UnityEngine;
using LuaInterface;


public class ImageEffectManager
{
    //界面需要用到这些功能实现图像效果时候调用这些接口
    #region Atrribute
    static Mesh m_PolygonMesh;
    /// <summary>
    /// Lazily builds a 30 by 25 vertex grid (29 by 24 cells, 1392 triangles) spanning -1 to 1 on x
    /// and y, shared by every reader. Assigning null destroys the shared mesh so the next read
    /// rebuilds it; any other value is refused with an error log and the current mesh is kept.
    /// </summary>
    [DoNotToLua]
    public static Mesh PolygonMesh
    {
        get
        {
            if (null == m_PolygonMesh)
            {
                m_PolygonMesh = CreateMesh(30, 25);
                m_PolygonMesh.name = "PolygonMesh";
            }
            return m_PolygonMesh;
        }
        set
        {
            if (null == value)
            {
                GameObject.Destroy(m_PolygonMesh);
                m_PolygonMesh = null;
            }
            else
            {
                QLog.LogError("Do not set ImageEffectManager m_PolygonMesh any other null value");
            }
        }
    }

    static Mesh m_SquareMesh;
    /// <summary>
    /// Same lazy build and null-only setter as PolygonMesh, but a 2 by 2 grid: four corner vertices
    /// at (±1, ±1) forming one quad of two triangles.
    /// </summary>
    [DoNotToLua]
    public static Mesh SquareMesh
    {
        get
        {
            if (null == m_SquareMesh)
            {
                m_SquareMesh = CreateMesh(2, 2);
                m_SquareMesh.name = "SquareMesh";
            }
            return m_SquareMesh;
        }
        set
        {
            if (null == value)
            {
                GameObject.Destroy(m_SquareMesh);
                m_SquareMesh = null;
            }
            else
            {
                QLog.LogError("Do not set ImageEffectManager m_SquareMesh any other null value");
            }
        }
    }
    #endregion

    #region PrivateFunction
    /// <summary>
    /// Builds a width by height vertex grid in the z = 0 plane, storing vertex (x, y) at index x +
    /// width * y. Both sizes need to be at least 2, because each coordinate is divided by size
    /// minus 1.
    /// </summary>
    private static Mesh CreateMesh(int width, int height)
    {
        Mesh newMesh = new Mesh();
        Vector3[] vertices = new Vector3[width * height];
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                // Maps column x to x / (width - 1) - 0.5, a range of -0.5 to 0.5, which the next
                // line doubles to -1 to 1; with width 30, x = 29 gives 0.5 and then 1.
                vertices[x + width * y] = new Vector3(((float)x) / (width - 1) - 0.5f, ((float)y) / (height - 1) - 0.5f);
                vertices[x + width * y] *= 2;
            }
        }
        // Each of the (width - 1) * (height - 1) cells takes six indices for two triangles, stored
        // row by row starting at (x + (width - 1) * y) * 6.
        int[] indices = new int[(width - 1) * (height - 1) * 6];
        for (int x = 0; x < width - 1; x++)
        {
            for (int y = 0; y < height - 1; y++)
            {
                // The first triangle is (x, y), (x, y + 1), (x + 1, y + 1); for the 2 by 2 square
                // the six indices come out as 0, 2, 3, 0, 3, 1.
                indices[x * 6 + (width - 1) * 6 * y] = x + width * y;
                indices[x * 6 + (width - 1) * 6 * y + 1] = x + width * (y + 1);
                indices[x * 6 + (width - 1) * 6 * y + 2] = x + 1 + width * (y + 1);
                // The second triangle reuses the first corner and the opposite corner already
                // written, then adds the next vertex along x, (x + 1, y).
                indices[x * 6 + (width - 1) * 6 * y + 3] = indices[x * 6 + (width - 1) * 6 * y];
                indices[x * 6 + (width - 1) * 6 * y + 4] = indices[x * 6 + (width - 1) * 6 * y + 2];
                indices[x * 6 + (width - 1) * 6 * y + 5] = indices[x * 6 + (width - 1) * 6 * y] + 1;
            }
        }
        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // mesh's current vertex count.
        newMesh.vertices = vertices;
        newMesh.triangles = indices;
        return newMesh;
    }

    /// <summary>
    /// True only when Camera.main resolves to a live camera; Unity's overloaded == treats a
    /// destroyed object as null.
    /// </summary>
    public static bool IsCameraMainValid()
    {
        if (Camera.main != null && Camera.main.gameObject != null)
            return true;
        return false;
    }

    /// <summary>
    /// Destroys every ImageEffectBase component on the current Camera.main, including the
    /// TwirlEffects added by waterWaveEffect. Destruction takes effect at the end of the frame;
    /// afterwards Unity's null check reports any cached field pointing at one of them as null, so
    /// Update skips it.
    /// </summary>
    static public void clearEffect()
    {
        if (IsCameraMainValid())
        {
            ImageEffectBase[] earr = Camera.main.gameObject.GetComponents<ImageEffectBase>();
            for (int i = 0; i < earr.Length; i++)
            {
                GameObject.Destroy(earr[i]);
            }
        }
    }
    #endregion


    #region WaterWaveEffect
    /// <summary>
    /// Adds three new TwirlEffect components on every call, centred at x 0.25, 0.5 and 0.75 with
    /// vertical radius 0.8, without looking for existing ones; clearEffect is what removes them.
    /// </summary>
    static public void waterWaveEffect()
    {
        if (IsCameraMainValid())
        {
            TwirlEffect tEffect = Camera.main.gameObject.AddComponent(typeof(TwirlEffect)) as TwirlEffect;
            tEffect.radius.y = 0.8f;
            tEffect.factor = 0.5f;
            tEffect.center.x = 0.25f;

            TwirlEffect tEffect1 = Camera.main.gameObject.AddComponent(typeof(TwirlEffect)) as TwirlEffect;
            tEffect1.radius.y = 0.8f;
            tEffect1.factor = 0.5f;
            tEffect1.center.x = 0.5f;

            TwirlEffect tEffect2 = Camera.main.gameObject.AddComponent(typeof(TwirlEffect)) as TwirlEffect;
            tEffect2.radius.y = 0.8f;
            tEffect2.factor = 0.7f;
            tEffect2.center.x = 0.75f;
        }
    }
    #endregion
    #region RedColorEffect
    /// <summary>
    /// Opening gets or adds the component and enables it; closing only disables an existing one, so
    /// the component stays on the camera. The gray and blur methods below follow the same pattern.
    /// </summary>
    static public void RedScreenEffect(bool open)
    {
        if (IsCameraMainValid())
        {
            RedScreenEffect mEffect = Camera.main.gameObject.GetComponent(typeof(RedScreenEffect)) as RedScreenEffect;
            if (open)
            {
                if (mEffect == null)
                {
                    mEffect = Camera.main.gameObject.AddComponent(typeof(RedScreenEffect)) as RedScreenEffect;
                }
                mEffect.enabled = true;
            }
            else if (mEffect != null)
            {
                mEffect.enabled = false;
            }
        }
    }
    #endregion

    #region GrayScreenEffect
    static public void GrayScreenEffect(bool open)
    {
        if (IsCameraMainValid())
        {
            GrayScreenEffect mEffect = Camera.main.gameObject.GetComponent(typeof(GrayScreenEffect)) as GrayScreenEffect;
            if (open)
            {
                if (mEffect == null)
                {
                    mEffect = Camera.main.gameObject.AddComponent(typeof(GrayScreenEffect)) as GrayScreenEffect;
                }
                mEffect.enabled = true;
            }
            else if (mEffect != null)
            {
                mEffect.enabled = false;
            }
        }
    }

    /// <summary>
    /// Gets or adds the gray component and passes the fade arguments to FadeGrayScreen; enabled is
    /// not set here.
    /// </summary>
    static public void FadeInGrayScreenEffect(float deltaTime,float intensity)
    {
        if (IsCameraMainValid())
        {
            GrayScreenEffect mEffect = Camera.main.gameObject.GetComponent(typeof(GrayScreenEffect)) as GrayScreenEffect;
            if (mEffect == null)
            {
                mEffect = Camera.main.gameObject.AddComponent(typeof(GrayScreenEffect)) as GrayScreenEffect;
            }
            mEffect.FadeGrayScreen(deltaTime, intensity);
        }
    }
    #endregion

    #region BlurScreenEffect
    static public void BlurScreenEffect(bool open)
    {
        if (IsCameraMainValid())
        {
            BlurScreenEffect mEffect = Camera.main.gameObject.GetComponent(typeof(BlurScreenEffect)) as BlurScreenEffect;
            if (open)
            {
                if (mEffect == null)
                {
                    mEffect = Camera.main.gameObject.AddComponent(typeof(BlurScreenEffect)) as BlurScreenEffect;
                }
                mEffect.enabled = true;
            }
            else if (mEffect != null)
            {
                mEffect.enabled = false;
            }
        }
    }
    #endregion
    #region MotionBlurScreenEffect

    //降采样，采样距离，采样强度(PS:调节得合理的话, 模糊效果看不出明显的块状)，模糊缩短时间, 延时时间
    static public MotionBlurScreenEffect MotionBlurScreenEffect(bool open, int downSampleCount, float SampleDist, float SampleStrength, float lastTime, float delayTime, LuaFunction callBack)
    {
        // The looked-up component is stored in the static field even when closing, so Update
        // always tracks the latest one. Returns the component, or null when there is no main
        // camera or when closing finds none.
        if (IsCameraMainValid())
        {
            m_MotionBlurScreenEffect = GetMainCameraGameObject().GetComponent(typeof(MotionBlurScreenEffect)) as MotionBlurScreenEffect;
            if (open)
            {
                if (m_MotionBlurScreenEffect == null)
                {
                    m_MotionBlurScreenEffect = GetMainCameraGameObject().AddComponent(typeof(MotionBlurScreenEffect)) as MotionBlurScreenEffect;
                }
                // Left disabled after init: Update counts mDelayTime down and enables the
                // component once it drops below 0.0001. While it is disabled its own Update does
                // not run, so its hold time only starts after the delay.
                m_MotionBlurScreenEffect.enabled = false;
                m_MotionBlurScreenEffect.init(downSampleCount, SampleDist, SampleStrength, lastTime, delayTime, callBack);
            }
            else if (m_MotionBlurScreenEffect != null)
            {
                m_MotionBlurScreenEffect.enabled = false;
            }
            return m_MotionBlurScreenEffect;
        }
        return null;
    }
    #endregion
    #region RainLightScreenEffect
    /// <summary>
    /// Reads Camera.main directly, so a main camera has to exist; gets or adds the component and
    /// calls LightScreen each time, with no enable or disable handling here.
    /// </summary>
    [DoNotToLua]
    static public void RainLightEffect(float m_LightEffectTime, float m_LightScreenIntensity, int lightSpriteFrame)
    {
        RainLightScreenEffect mEffect = Camera.main.gameObject.GetComponent(typeof(RainLightScreenEffect)) as RainLightScreenEffect;
        if (mEffect == null)
        {
            mEffect = Camera.main.gameObject.AddComponent(typeof(RainLightScreenEffect)) as RainLightScreenEffect;
        }
        mEffect.LightScreen(m_LightEffectTime, m_LightScreenIntensity, lightSpriteFrame);
    }
    #endregion

    #region MaskScreenDistortionEffect

    static Camera m_mainCamera;
    /// <summary>
    /// Caches the first non-null Camera.main and keeps returning it until that camera is destroyed,
    /// after which the next call reads Camera.main again; a camera that merely stops being the main
    /// one is still returned.
    /// </summary>
    static public Camera GetMainCamera()
    {
        //为了获取正确的主相机
        if (m_mainCamera == null)
        {
            m_mainCamera = Camera.main;
        }
        return m_mainCamera;
    }
    /// <summary>
    /// Null when no camera is found. Callers here test IsCameraMainValid first, which checks
    /// Camera.main rather than the cached camera.
    /// </summary>
    static public GameObject GetMainCameraGameObject()
    {
        Camera mMainCamera = GetMainCamera();
        if (mMainCamera != null)
        {
            return mMainCamera.gameObject;
        }
        return null;
    }

    //蒙版+噪声贴图+主图全屏变形效果
    //缓动时间，噪音贴图强度，延时时间，持续时间，是否使用蒙版, 蒙版拥有的噪音贴图，噪声贴图和mask的降采样，主图Buffer的降采样
    static public void MaskScreenDistortionEffect(bool open, float distortTimeFactor, float distortStrength,
        float delayTime, float duration, bool useAlphaMask, string noiseTexture, float maskDownSample, float mainDownSample)
    {
        // Opening hands every setting to SetArg without setting enabled here, and this component
        // gets no delay countdown in Update; closing only disables it.
        if (IsCameraMainValid())
        {
            m_MaskScreenDistortionEffect = GetMainCameraGameObject().GetComponent(typeof(MaskScreenDistortionEffect)) as MaskScreenDistortionEffect;
            if (open)
            {
                if (m_MaskScreenDistortionEffect == null)
                {
                    m_MaskScreenDistortionEffect = GetMainCameraGameObject().AddComponent(typeof(MaskScreenDistortionEffect)) as MaskScreenDistortionEffect;
                }
                m_MaskScreenDistortionEffect.SetArg(distortTimeFactor, distortStrength, delayTime, duration, useAlphaMask
                    , noiseTexture, maskDownSample, mainDownSample);
            }
            else if (m_MaskScreenDistortionEffect != null)
            {
                m_MaskScreenDistortionEffect.enabled = false;
            }
        }
    }

    #endregion
    #region ScreenDistortionEffect 
    static public void ScreenDistortionEffect(bool open, Vector2 center, float deltaValue, float maxValue, float waveSize, float delayTime, LuaFunction endCallBack)
    {
        if (IsCameraMainValid())
        {
            m_ScreenDistortionEffect = GetMainCameraGameObject().GetComponent(typeof(ScreenDistortionEffect)) as ScreenDistortionEffect;
            if (open)
            {
                if (m_ScreenDistortionEffect == null)
                {
                    m_ScreenDistortionEffect = GetMainCameraGameObject().AddComponent(typeof(ScreenDistortionEffect)) as ScreenDistortionEffect;
                }
                // Disabled before Init so it stays off until Update counts m_DelayTime below 0.01;
                // with m_DelayTime at 0.5 and 60 frames per second it switches on after 30 frames.
                m_ScreenDistortionEffect.enabled = false;
                m_ScreenDistortionEffect.Init(center, deltaValue, maxValue, waveSize, delayTime, endCallBack);
            }
            else if (m_ScreenDistortionEffect != null)
            {
                m_ScreenDistortionEffect.enabled = false;
            }
        }
    }
    #endregion

    #region ScreenDistortionEffect2
    /// <param name="open">开启</param>
    /// <param name="center">中心</param>
    /// <param name="deltaValue">变化值</param>
    /// <param name="maxValue">最大值</param>
    /// <param name="waveSize">幅度</param>
    /// <param name="delayTime">延迟时间</param>
    /// <param name="endCallBack">完成回调</param>
    static public void ScreenDistortionEffect2(bool open, Vector2 center, float deltaValue, float maxValue, float waveSize, float delayTime, LuaFunction endCallBack)
    {
        // Supplies curValue 0.1 and sampleCnt 2, then forwards to the full overload.
        ScreenDistortionEffect2(open, center, 0.1f, deltaValue, maxValue, waveSize, delayTime, 2, endCallBack);
    }
    static public void ScreenDistortionEffect2(bool open, Vector2 center, float curValue, float deltaValue, float maxValue, float waveSize, float delayTime, float sampleCnt,LuaFunction endCallBack )
    {
        if (IsCameraMainValid())
        {
            m_ScreenDistortionEffect2 = GetMainCameraGameObject().GetComponent(typeof(ScreenDistortionEffect2)) as ScreenDistortionEffect2;
            if (open)
            {
                if (m_ScreenDistortionEffect2 == null)
                {
                    m_ScreenDistortionEffect2 = GetMainCameraGameObject().AddComponent(typeof(ScreenDistortionEffect2)) as ScreenDistortionEffect2;
                }
                // Unlike ScreenDistortionEffect, enabled is not cleared before Init; Update still
                // enables the component when its mDelayTime counts down below 0.0001.
                m_ScreenDistortionEffect2.Init(center, curValue, deltaValue, maxValue, waveSize, delayTime, sampleCnt, endCallBack);
            }
            else if (m_ScreenDistortionEffect2 != null)
            {
                m_ScreenDistortionEffect2.enabled = false;
            }
        }
    }
    #endregion

    #region ScreenDistortionEffect3
    static public void ScreenDistortionEffect3(bool open, Vector2 center, float deltaValue, float maxValue, float waveSize, float delayTime, float radiusSize, float beginDist, LuaFunction endCallBack)
    {
        // Supplies curValue 0.1 and sampleCnt 2, then forwards to the full overload.
        ScreenDistortionEffect3(open, center, 0.1f, deltaValue, maxValue, waveSize, delayTime, radiusSize, beginDist, 2, endCallBack);
    }
    static public void ScreenDistortionEffect3(bool open, Vector2 center, float curValue, float deltaValue, float maxValue, float waveSize, float delayTime, float radiusSize, float beginDist, float sampleCnt, LuaFunction endCallBack)
    {
        if (IsCameraMainValid())
        {
            m_ScreenDistortionEffect3 = GetMainCameraGameObject().GetComponent(typeof(ScreenDistortionEffect3)) as ScreenDistortionEffect3;
            if (open)
            {
                if (m_ScreenDistortionEffect3 == null)
                {
                    m_ScreenDistortionEffect3 = GetMainCameraGameObject().AddComponent(typeof(ScreenDistortionEffect3)) as ScreenDistortionEffect3;
                }
                m_ScreenDistortionEffect3.Init(center, curValue, deltaValue, maxValue, waveSize, delayTime, radiusSize, beginDist, sampleCnt, endCallBack);
            }
            else if (m_ScreenDistortionEffect3 != null)
            {
                m_ScreenDistortionEffect3.enabled = false;
            }
        }
    }
    #endregion

    #region ScreenWaveEffect
    static public void ScreenWaveEffect(bool open,float sampleCnt, Vector2 center, float distanceFactor, float timeFactor, float totalFactor, float waveWidth)
    {
        if (IsCameraMainValid())
        {
            m_ScreenWaveEffect = GetMainCameraGameObject().GetComponent(typeof(ScreenWaveEffect)) as ScreenWaveEffect;
            if (open)
            {
                if (m_ScreenWaveEffect == null)
                {
                    m_ScreenWaveEffect = GetMainCameraGameObject().AddComponent(typeof(ScreenWaveEffect)) as ScreenWaveEffect;
                }
                // Init runs before enabling, and the component is switched on immediately because
                // this effect has no delay countdown in Update.
                m_ScreenWaveEffect.Init(sampleCnt, center, distanceFactor, timeFactor, totalFactor, waveWidth);
                m_ScreenWaveEffect.enabled = true;
            }
            else if (m_ScreenWaveEffect != null)
            {
                m_ScreenWaveEffect.enabled = false;
            }
        }
    }
    #endregion

    #region Update
    /// <summary>
    /// Must be called once per frame by whatever drives this static class. For each cached delayed
    /// effect whose delay is still above its threshold, subtracts Time.deltaTime and enables the
    /// component once the delay falls below it: 0.01 for ScreenDistortionEffect, 0.0001 for the
    /// others. A null or destroyed cache is skipped by Unity's null check.
    /// </summary>
    static public void Update()
    {
        if (m_ScreenDistortionEffect != null && m_ScreenDistortionEffect.m_DelayTime > 0.01f)
        {
            m_ScreenDistortionEffect.m_DelayTime -= Time.deltaTime;
            if (m_ScreenDistortionEffect.m_DelayTime < 0.01f)
            {
                m_ScreenDistortionEffect.enabled = true;
            }
        }
        if (m_MotionBlurScreenEffect != null && m_MotionBlurScreenEffect.mDelayTime > 0.0001f)
        {
            m_MotionBlurScreenEffect.mDelayTime -= Time.deltaTime;
            if (m_MotionBlurScreenEffect.mDelayTime < 0.0001f)
            {
                m_MotionBlurScreenEffect.enabled = true;
            }
        }
        if (m_ScreenDistortionEffect2 != null && m_ScreenDistortionEffect2.mDelayTime > 0.0001f)
        {
            m_ScreenDistortionEffect2.mDelayTime -= Time.deltaTime;
            if (m_ScreenDistortionEffect2.mDelayTime < 0.0001f)
            {
                m_ScreenDistortionEffect2.enabled = true;
            }
        }
        if (m_ScreenDistortionEffect3 != null && m_ScreenDistortionEffect3.mDelayTime > 0.0001f)
        {
            m_ScreenDistortionEffect3.mDelayTime -= Time.deltaTime;
            if (m_ScreenDistortionEffect3.mDelayTime < 0.0001f)
            {
                m_ScreenDistortionEffect3.enabled = true;
            }
        }
    }
    #endregion

    #region 变量

    /// <summary>
    /// The last component fetched or added by each effect method, reassigned on every call made
    /// while a main camera exists, whether opening or closing; the setup methods and Update share
    /// them.
    /// </summary>
    static ScreenDistortionEffect2 m_ScreenDistortionEffect2;
    static ScreenDistortionEffect m_ScreenDistortionEffect;
    static MaskScreenDistortionEffect m_MaskScreenDistortionEffect = null;
    static ScreenWaveEffect m_ScreenWaveEffect = null;
    static MotionBlurScreenEffect m_MotionBlurScreenEffect;
    static ScreenDistortionEffect3 m_ScreenDistortionEffect3;
    #endregion

}//end of class
