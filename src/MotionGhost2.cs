/*
 * Leaves a trail of translucent copies of a model behind it. While open, OnUpdate spawns one copy
 * every sample interval, poses it to the model's current animation time, and switches its skinned
 * materials to a transparent or soul shader tinted with the set colour. On each sample tick every
 * recorded material loses mFalloffFactor of alpha, and the oldest copies are hidden and moved to a
 * cache when alpha runs out or when the count exceeds mMaxCntGhostObj. Cached copies are reused
 * for later ghosts and are destroyed only when the model reports a fashion change or in OnDestroy.
 * SetArg must supply the model before Open; Close hides all copies at once, and RealClose disables
 * the component after the close delay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MotionGhost2 : MonoBehaviour
{
    public float mSampleInterval = 0.03f;
    private ModelData mModel;
    /// <summary>
    /// Visible ghosts, oldest first.
    /// </summary>
    private List<GameObject> mGhostObj = new List<GameObject>(8);
    /// <summary>
    /// Hidden ghosts waiting for reuse.
    /// </summary>
    private List<GameObject> mGhostObjCache = new List<GameObject>(8); 
    /// <summary>
    /// Flat list with one material array per skinned renderer, mPerObjRenderCnt entries per ghost,
    /// in spawn order.
    /// </summary>
    private List<Material[]> mGhostRender = new List<Material[]>(8);
    public float mFalloffFactor = 0.2f;
    private float mCurSampleTime = 0f;
    private bool mOpen = false;
    private float mDelayCloseTime = 1.5f;
    private Color mColor = new Color(1f, 1f, 1f, 1f);
    /// <summary>
    /// Looked up once by the field initializer when the component is created.
    /// </summary>
    private Shader mTranspartShader = ShaderManager.GetInstance().FindShader("T1/ModelEffect/SoulModel", true);
    private float mCurDelayTime = 0f;
    public int mMaxCntGhostObj = 3;
    /// <summary>
    /// Taken from the first ghost grabbed after SetArg and used to drop that many entries per
    /// removed ghost.
    /// </summary>
    private int mPerObjRenderCnt = 0;
    private bool mUseSoulModel = false;
    /// <summary>
    /// Unity does not invoke a method with this name itself, so the trail advances only when
    /// another piece of code calls it.
    /// </summary>
    public void OnUpdate()
    {
        mCurSampleTime += Time.deltaTime;
        if (mGhostRender != null)
        {
            // Fade tick. Example: with falloff 0.25 and a starting alpha of 1, alpha goes 0.75,
            // 0.5, 0.25, 0, and the fourth tick triggers a removal.
            if (mCurSampleTime >= mSampleInterval)
            {
                for (int i = 0; i < mGhostRender.Count; ++i)
                {
                    try
                    {
                        if (mGhostRender[i] != null)
                        {
                            bool del = false;
                            Material[] mates = mGhostRender[i];
                            for (int j = 0; j < mates.Length; j++)
                            {
                                if (mates[j] != null)
                                {
                                    Color cl = mates[j].color;
                                    float dstAlpha = cl.a - mFalloffFactor;
                                    mates[j].color = new Color(cl.r, cl.g, cl.b, dstAlpha);
                                    if (dstAlpha <= 0.01f)
                                    {
                                        del = true;
                                    }
                                }
                            }
                            if (del)
                            {
                                // Always drops the oldest ghost at the front of the list,
                                // whichever entry ran out of alpha.
                                ShrinkOldGhostByCount(1);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        QLog.LogWarning("MotionGhost2 Update Exception: {0}", e.ToString());
                    }
                }
            }
        }
        if (mOpen)
        {
            if (mCurSampleTime >= mSampleInterval)
            {
                // Trims the list before adding, so after the add at most mMaxCntGhostObj + 1
                // ghosts remain.
                TryShrinkExceedOldGhost();
                mCurSampleTime = 0;
                CreateOneGhostObject();
            }
        }
        else
        {
            // mCurSampleTime is not reset here, but Close has already emptied mGhostRender, so the
            // fade loop finds nothing.
            mCurDelayTime += Time.deltaTime;
            if (mCurDelayTime >= mDelayCloseTime)
            {
                RealClose();
            }
        }
    }

    private void TryShrinkExceedOldGhost()
    {
        if (mGhostObj.Count > mMaxCntGhostObj)
        {
            // Example: 5 ghosts with a maximum of 3 removes the 2 oldest.
            int removeCnt = mGhostObj.Count - mMaxCntGhostObj;
            ShrinkOldGhostByCount(removeCnt);
        }
    }

    private void ShrinkOldGhostByCount(int delCnt)
    {
        for (int i = 0; i < delCnt; ++i)
        {
            GameObject go = mGhostObj[i];
            Renderer[] rds = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int j = 0; j < rds.Length; j++)
            {
                rds[j].enabled = false;
            }
            // Renderers are disabled rather than destroyed so the object can be reused from the
            // cache.
            mGhostObjCache.Add(go);
        }
        mGhostObj.RemoveRange(0, delCnt);
        // Assumes every ghost has as many skinned renderers as the first one; when fewer entries
        // remain, none are removed.
        int delRenderCnt = delCnt * mPerObjRenderCnt;
        if (mGhostRender.Count >= delRenderCnt)
        {
            mGhostRender.RemoveRange(0, delRenderCnt);
        }
    }

    private void CreateOneGhostObject()
    {
        if (mModel != null)
        {
            var instObj = mModel.GetInstanceObj();
            if (instObj != null)
            {
                Vector3 pos = instObj.transform.position;
                Quaternion rot = instObj.transform.rotation;
                GameObject newGhost = TryGetGhostFromCache(pos, rot);
                // Stays true for cache hits, so reused ghosts are always re-posed.
                bool needSample = true;
                if (newGhost == null)
                    newGhost = InstantiateNewGhost(pos, rot, out needSample);
                if (newGhost != null)
                {
                    if (needSample)
                    {
                        SampleAnimationForGhost(newGhost);
                    }
                    else if (mModel.HaveChangedFashion())
                    {
                        // A raw copy that reports false is re-posed only when the model's fashion
                        // has changed.
                        SampleAnimationForGhost(newGhost);
                    }
                    mGhostObj.Add(newGhost);
                    GrabRender(newGhost);
                }
            }
            else
            {
                QLog.LogWarning("GameObject is null!! Close motion ghost !!");
                // The model has no live instance, so the effect shuts down immediately.
                RealClose();
            }
        }
    }

    private GameObject TryGetGhostFromCache(Vector3 pos, Quaternion rotate)
    {
        GameObject newGhost = null;
        if (!mModel.HaveChangedFashion())
        {
            if (mGhostObjCache.Count > 0)
            {
                // Takes the longest-cached entry; if that object was destroyed elsewhere this
                // returns null and the caller instantiates a new one.
                newGhost = mGhostObjCache[0];
                mGhostObjCache.RemoveAt(0);
                if (newGhost != null)
                {
                    Transform trans = newGhost.transform;
                    trans.position = pos;
                    trans.rotation = rotate;
                }
            }
        }
        else
        {
            // All cached copies are destroyed when HaveChangedFashion reports true, so none of
            // them can be reused.
            DestroyCacheGameObject();
        }
        return newGhost;
    }

    private GameObject InstantiateNewGhost(Vector3 pos, Quaternion rotate, out bool isRealRaw)
    {
        GameObject newGhost = null;
        // Clones the oldest live ghost, which already carries the converted materials, instead of
        // copying the model again.
        if (!mModel.HaveChangedFashion() && (mGhostObj.Count > 0 && mGhostObj[0] != null))
        {
            isRealRaw = true;
            var instant = mGhostObj[0];
            newGhost = GameObject.Instantiate(instant, pos, rotate) as GameObject;
        }
        else
        {
            newGhost = mModel.GetRawGameObjectCopy(out isRealRaw);
            if (newGhost != null)
            {
                Transform trans = newGhost.transform;
                trans.position = pos;
                trans.rotation = rotate;
                // Raw copies are shrunk to two thirds; clones keep their source ghost's scale.
                trans.localScale = new Vector3(0.667f, 0.667f, 0.667f);
                if (!isRealRaw)
                {
                    // Only copies reported as not real raw have their bound objects and effects
                    // stripped.
                    RemoveAttachedGameObject(newGhost);
                }
            }
        }
        ModelHierarchyManager.GetInstance().AddtoTempGameObjectRoot(newGhost);
        return newGhost;
    }

    private void SampleAnimationForGhost(GameObject newGhost)
    {
        var anim = newGhost.GetComponent(typeof(Animator)) as Animator;
        if (anim != null)
        {
            string nowName = mModel.GetCurrentAnimationName();
            // Skips posing when the current animation has no positive length.
            if (mModel.GetAnimateLength(nowName) > 0)
            {
                float normalizeTime = mModel.GetCurrentAnimationNormalizedTime();
                anim.Play(nowName, 0, normalizeTime);
                anim.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
                // Update(0) evaluates the pose immediately without advancing time, so the copy
                // matches the model on the frame it appears.
                anim.Update(0);
            }
        }
    }

    private void RemoveAttachedGameObject(GameObject obj)
    {
        // Gathered once. Entries destroyed later compare equal to null through Unity's overloaded
        // equality, which the null checks below rely on.
        Transform[] trans = obj.GetComponentsInChildren<Transform>();
        RemoveBindGameObject(obj, trans);
        RemoveFxFromGameObject(obj, mModel.GetCurrentAnimList(), trans);
        RemoveFxFromGameObject(obj, mModel.GetStaticFxList(), trans);
        RemoveFxFromGameObject(obj, mModel.GetPlayOnceFxList(), trans);
    }

    private void RemoveFxFromGameObject(GameObject obj, List<AttachedFX> tmpList, Transform[] tfs)
    {
        if (obj != null && tmpList != null && tmpList.Count > 0)
        {
            int allCnt = tfs.Length;
            for (int i = 0; i < tmpList.Count; ++i)
            {
                var one = tmpList[i];
                var stk = one.GetStickMode();
                // Only effects stuck to bones or following the model are searched for; other stick
                // modes are left in place.
                switch (stk.Mode)
                {
                    case FxStickMode.TStickMode.UserBone:
                    case FxStickMode.TStickMode.UserBoneNoRotation:
                    case FxStickMode.TStickMode.UserBoneFixedZeroRotation:
                    case FxStickMode.TStickMode.UserBoneNoFixedLocalScale:
                    case FxStickMode.TStickMode.Follow:
                    case FxStickMode.TStickMode.PartFollow:
                    case FxStickMode.TStickMode.FollowFixedLocalScale:
                    case FxStickMode.TStickMode.BoxColiderTop:
                        var psName = one.FX.PSName;
                        for (int j = 0; j < allCnt; j++)
                        {
                            // Destroys only the first transform whose name matches the effect's
                            // PSName.
                            if (tfs[j] != null && string.Equals(psName, tfs[j].name, StringComparison.Ordinal))
                            {
                                GameObject.DestroyImmediate(tfs[j].gameObject);
                                break;
                            }
                        }
                        break;
                }
            }
        }
    }

    private void RemoveBindGameObject(GameObject obj, Transform[] tfs)
    {
        var allCnt = tfs.Length;
        // Destroys the first child named after each bind bone.
        foreach (string boneName in CommonConst.ModelBindBone)
        {
            for (int i = 0; i < allCnt; i++)
            {
                if (tfs[i] != null && string.Equals(boneName, tfs[i].name, StringComparison.Ordinal))
                {
                    GameObject.DestroyImmediate(tfs[i].gameObject);
                    break;
                }
            }
        }
    }

    private void GrabRender(GameObject obj)
    {
        var rds = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
        // Set only while still zero, so later ghosts reuse the first ghost's renderer count.
        if (mPerObjRenderCnt <= 0)
        {
            mPerObjRenderCnt = rds.Length;
        }
        for (int i = 0; i < rds.Length; i++)
        {
            // Renderer.materials returns per-renderer material instances, so these edits do not
            // change the shared materials.
            var mats = rds[i].materials;
            // Re-enables renderers that a cache hit left hidden.
            rds[i].enabled = true;
            for (int j = 0; j < mats.Length; j++)
            {
                var one = mats[j];
                if (mUseSoulModel)
                {
                    one.shader = mTranspartShader;
                }
                else
                {
                    var srcShader = one.shader;
                    one.shader = ShaderManager.GetInstance().GetTransparentVersion(srcShader);
                    if (one.HasProperty(ShaderManager.CutOffId))
                    {
                        // Lowers the alpha cutoff to 0.05 where the shader has one, so faint
                        // pixels still draw.
                        one.SetFloat(ShaderManager.CutOffId, 0.05f);
                    }
                    if (one.HasProperty(ShaderManager.IntensityId))
                    {
                        one.SetFloat(ShaderManager.IntensityId, 1f);
                    }
                }
                // Sets the starting tint and alpha that the fade ticks then reduce.
                one.color = mColor;
            }
            mGhostRender.Add(mats);
        }
    }

    private void DestroyCacheGameObject()
    {
        if (mGhostObjCache != null)
        {
            for (int i = 0; i < mGhostObjCache.Count; i++)
            {
                UnityEngine.Object.Destroy(mGhostObjCache[i]);
            }
            mGhostObjCache.Clear();
        }
    }

    private void CacheGameObject()
    {
        if (mGhostObj != null)
        {
            for (int i = 0; i < mGhostObj.Count; i++)
            {
                var tmp = mGhostObj[i];
                var rds = tmp.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int j = 0; j < rds.Length; j++)
                {
                    rds[j].enabled = false;
                }
                mGhostObjCache.Add(tmp);
                // Also moved far from the scene while it waits in the cache.
                tmp.transform.localPosition = new Vector3(-10000, -10000, -10000);
            }
            mGhostObj.Clear();
        }
        if (mGhostRender != null)
        {
            // Cleared without destroying the materials, which stay on the cached objects.
            mGhostRender.Clear();
        }
    }

    private void DestroyGameObject()
    {
        if (mGhostObj != null)
        {
            for (int i = 0; i < mGhostObj.Count; i++)
            {
                UnityEngine.Object.Destroy(mGhostObj[i]);
            }
            mGhostObj.Clear();
        }
        if (mGhostObjCache != null)
        {
            for (int i = 0; i < mGhostObjCache.Count; i++)
            {
                UnityEngine.Object.Destroy(mGhostObjCache[i]);
            }
            mGhostObjCache.Clear();
        }
        if (mGhostRender != null)
        {
            for (int i = 0; i < mGhostRender.Count; i++)
            {
                var tmp = mGhostRender[i];
                for (int j = 0; j < tmp.Length; j++)
                {
                    // Destroys the material instances that GrabRender recorded.
                    UnityEngine.Object.Destroy(tmp[j]);
                }
            }
            mGhostRender.Clear();
        }
    }

    public void SetArg(ModelData m, bool useSoulModel, Color clr, float sampleInterval, float maxCount, float delayCloseTime)
    {
        mModel = m;
        mUseSoulModel = useSoulModel;
        mColor = clr;
        mSampleInterval = sampleInterval;
        // Casting truncates, e.g. 3.7 becomes 3, which gives a falloff of 1 / 4 = 0.25.
        mMaxCntGhostObj = (int)maxCount;
        mFalloffFactor = 1f / (mMaxCntGhostObj + 1);
        mDelayCloseTime = delayCloseTime;
        // Reset so the next grabbed ghost sets the renderer count again.
        mPerObjRenderCnt = 0;
    }

    public void Open()
    {
        // Clears any ghosts left from an earlier run before starting.
        CacheGameObject();
        if (mModel != null)
        {
            this.enabled = true;
            mOpen = true;
            // Starting at minus one interval delays the first ghost by two intervals, e.g. 0.06 s
            // for an interval of 0.03.
            mCurSampleTime = -mSampleInterval;
        }
        else
        {
            RealClose();
        }
    }

    public void Close()
    {
        // Hides every ghost at once; RealClose follows after mDelayCloseTime.
        CacheGameObject();
        mCurDelayTime = 0;
        mOpen = false;
    }

    private void RealClose()
    {
        this.CacheGameObject();
        this.enabled = false;
        // Dropping the model means Open will shut the effect down again until SetArg supplies a
        // new one.
        mModel = null;
    }

    void OnDestroy()
    {
        this.DestroyGameObject();
    }
}
