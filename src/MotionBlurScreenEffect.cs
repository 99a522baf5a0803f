/*
 * A camera image effect that blurs a downsampled copy of the screen and blends the blur over the
 * full image, with a hold-then-fade lifetime. ImageEffectManager calls init with the settings and
 * enables the component after its delay. Update then holds for the given time, shrinks the sample
 * distance each frame, and near zero disables itself, restores the starting distance and runs the
 * Lua callback once. OnRenderImage renders with whatever distance is current.
 */
using UnityEngine;
using LuaInterface;

public sealed class MotionBlurScreenEffect : ImageEffectBase
{
    /// <summary>
    /// Shader property IDs shared by all instances and filled in Awake.
    /// </summary>
    static int mSampleDistID;
    static int mSampleStrengthID;
    static int mBlurTexID;

    private int mDownSampleCount = 4;

    [DoNotToLua]
    [Range(0f, 1f)]
    public float mSampleDist = 0.26f;    //采样步长
    [DoNotToLua]
    [Range(1f, 5f)]
    public float mSampleStrength = 2.94f;  //采样强度

    [DoNotToLua]
    public float mDelayTime = 0f;

    private float mPassTime = 0f;         //已经过去的时间
    private float mLastTime = 0.2f;           //持续的时间
    private float mBeginSampleDist = -1f;          //最开始的采样步长
    LuaFunction mEndCallBack = null;
    private bool mBeginFadeOut = false;

    /// <summary>
    /// Blur buffer size, static, so the last init on any instance sets it for all; a 1920 by 1080
    /// screen with count 4 gives 480 by 270.
    /// </summary>
    static int mWidth = 0;
    static int mHeight = 0;
    [DoNotToLua]
    public bool mDebug = false;

    [DoNotToLua]
    public void init(int count, float dist, float strength, float lastTime, float delayTime, LuaFunction callBack)
    {
        mDownSampleCount = count;
        mSampleDist = dist;
        mBeginSampleDist = dist;
        mSampleStrength = strength;
        mLastTime = lastTime;
        mPassTime = 0f;
        mDelayTime = delayTime;
        mEndCallBack = callBack;
        initShader();
        // Strength is pushed to the material here only when positive; the distance is pushed every
        // frame in OnRenderImage instead.
        if (mSampleStrength > 0.00001f)
        {
            this.material.SetFloat(mSampleStrengthID, mSampleStrength);
        }

        mWidth = Screen.width / mDownSampleCount;
        mHeight = Screen.height / mDownSampleCount;
    }

    /// <summary>
    /// Unity calls this only while the component is enabled, so mPassTime counts from when it is
    /// switched on. After mLastTime the fade lowers mSampleDist by 0.02 per frame rather than per
    /// second: starting from 0.26 it ends on the 13th fade frame, when the value drops below 0.009.
    /// </summary>
    void Update()
    {
        if (mPassTime > mLastTime && !mBeginFadeOut)
        {
            mBeginFadeOut = true;         //消失
        }
        if (mBeginFadeOut)
        {
            mSampleDist -= 0.02f;
            if (mSampleDist < 0.009f)
            {
                mPassTime = 0f;
                this.enabled = false;
                mSampleDist = mBeginSampleDist;
                mBeginFadeOut = false;
                if (mEndCallBack != null)
                {
                    // The callback is disposed and cleared after its single call, so a later
                    // fade-out without a new init calls nothing.
                    mEndCallBack.Call();
                    mEndCallBack.Dispose();
                    mEndCallBack = null;
                }
            }
            return;
        }
        mPassTime += Time.deltaTime;

        if (mDebug)
        {
            this.material.SetFloat(mSampleStrengthID, mSampleStrength);
            this.material.SetFloat(mSampleDistID, mSampleDist);
        }
    }

    void initShader()
    {
        if(this.shader == null)
        {
            this.shader = ShaderManager.GetInstance().FindShader("T1/ScreenEffect/MotionBlurScreen_Effect_Shader", true);
        }
    }

    void Awake()
    {
        initShader();
        mSampleDistID = Shader.PropertyToID("_SampleDist");
        mSampleStrengthID = Shader.PropertyToID("_SampleStrength");
        mBlurTexID = Shader.PropertyToID("_BlurTex");
    }

    protected override void Start()
    {
        base.Start();
    }



    /// <summary>
    /// With a nonzero distance: copy to the small buffer, blur it with pass 0, then pass 1 combines
    /// the source with the blurred buffer into destination; both temporaries are released every
    /// frame. A zero distance is a plain copy.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {

        if (this.mSampleDist != 0)
        {
            this.material.SetFloat(mSampleDistID, this.mSampleDist);

            RenderTexture temp1 = RenderTexture.GetTemporary(mWidth, mHeight, 0, RenderTextureFormat.ARGB32);
            temp1.filterMode = FilterMode.Bilinear;
            Graphics.Blit(source, temp1);

            RenderTexture blur = RenderTexture.GetTemporary(mWidth, mHeight, 0, RenderTextureFormat.ARGB32);
            blur.filterMode = FilterMode.Bilinear;
            Graphics.Blit(temp1, blur, this.material, 0);

            this.material.SetTexture(ShaderManager.MainTexId, source);
            this.material.SetTexture(mBlurTexID, blur);
            Graphics.Blit(source, destination, this.material, 1);

            RenderTexture.ReleaseTemporary(temp1);
            RenderTexture.ReleaseTemporary(blur);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    /// <summary>
    /// mBeginSampleDist is left unchanged, so the distance restored after a fade-out is still the
    /// one given to init.
    /// </summary>
    public void SetArg(float sampleDist, float sampleStrength)
    {
        this.mSampleDist = sampleDist;
        this.mSampleStrength = sampleStrength;

        if (this.material != null)
        {
            this.material.SetFloat(mSampleDistID, this.mSampleDist);
            this.material.SetFloat(mSampleStrengthID, this.mSampleStrength);
        }

    }

}
