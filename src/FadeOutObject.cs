/*
 * Fades a ModelData's material alpha from a begin value toward an end value over a duration.
 * SetArg resets progress, computes a fixed per-frame alpha step and enables the component. Update
 * applies that step through ChangeMaterialAlpha2 until the accumulated time reaches the duration,
 * then invokes the Lua callback once and disables itself. Disabling or destroying the component
 * clears the model and disposes any pending callback without calling it.
 */
using AppDto;
using LuaInterface;
using UnityEngine;

//>> 结点透明渐变组件
public class FadeOutObject : MonoBehaviour
{
    public float mEndAlpha = 1f;
    public float mBeginAlpha = 0f;
    public float mDuration = 2f;
    private LuaFunction mCallBack = null;

    float mDeltaAlpha = 0f;
    Material[] mRawMaterials = null;
    Material[] mMaterials = null;
    UnityEngine.Color mOriginalColor;
    float mCurAlpha = 0f;
    float mCurDuration = 0f;
    private bool mOpened = false;
    private ModelData mModel;
    private void Init()
    {
        this.enabled = true;
    }

    public void SetArg(ModelData model, float beginAlpha, float endAlpha, float duration, LuaFunction callBack)
    {
        if(mCallBack!=null)
            mCallBack.Dispose();
        mModel = model;
        mBeginAlpha = beginAlpha;
        mEndAlpha = endAlpha;
        mDuration = duration;
        mCurAlpha = mBeginAlpha;
        // The step is fixed from the frame time at the moment of this call. Example: deltaTime
        // 0.02, duration 2, begin 0 and end 1 give 0.01 per frame. Update stops by elapsed time,
        // so uneven frame times leave the final alpha above or below mEndAlpha, which is never
        // assigned directly.
        mDeltaAlpha = (Time.deltaTime / mDuration) * (mEndAlpha - mBeginAlpha);
        mCurDuration = 0f;

        if (!mOpened)
            Init();

        mOpened = true;

        // The new callback is kept only while the component is enabled; any earlier callback was
        // disposed above without being called.
        if (this.enabled)
            mCallBack = callBack;
    }

    // Update is called once per frame
    public void Update()
    {
        if (mModel != null)
        {
            mCurDuration += Time.deltaTime;
            // Elapsed time follows each frame's real deltaTime, while the alpha step stays the one
            // computed in SetArg.
            if (mCurDuration < mDuration)
            {
                mCurAlpha += mDeltaAlpha;
                mModel.ChangeMaterialAlpha2(mCurAlpha);
            }
            else
            {
                if (mCallBack != null)
                {
                    mCallBack.Call();
                    // Checked again because the Lua call can reach Clear through OnDisable, which
                    // disposes the callback and nulls it.
                    if (mCallBack != null)
                    {
                        mCallBack.Dispose();
                        mCallBack = null;
                    }
                }
                this.enabled = false;
                mOpened = false;
            }
        }
        else
        {
            this.enabled = false;
            mOpened = false;
        }
    }

    void ResetBackMaterial()
    {
        if (mRawMaterials != null)
        {
            if (mModel != null)
            {
                var renderer = mModel.GetInstance().Renderer;
                if (renderer != null)
                {
                    bool invalid = false;
                    for (int i = 0; i < mRawMaterials.Length; i++)
                    {
                        if (mRawMaterials[i] == null)
                        {
                            invalid = true;
                            break;
                        }
                    }
                    if (!invalid)
                    {
                        renderer.sharedMaterials = mRawMaterials;
                        renderer.materials = mRawMaterials;
                    }
                    else {
                        mModel.SetNormalEffect();
                    }
                }
            }
            mRawMaterials = null;
        }
    }

    public void OnDisable()
    {
        Clear();
    }

    public void OnDestroy()
    {
        Clear();
    }

    void Clear()
    {
        mOpened = false;

        if (mMaterials != null)
        {
            for (int i = 0; i < mMaterials.Length; i++)
            {
                GameObject.Destroy(mMaterials[i]);
            }
            mMaterials = null;
        }

        mModel = null;
        if (mCallBack != null)
        {
            mCallBack.Dispose();
            mCallBack = null;
        }
    }

}
