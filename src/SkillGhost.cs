/*
 * Produces a trail of afterimages of a model while a skill plays. SetArg supplies the model and
 * timing, and Open records the model's position, forward direction and current animation and
 * starts the run. Each OnUpdate call then spawns ghosts one interval apart, up to the maximum
 * count; each ghost is placed further along the forward direction, posed at a later point of the
 * animation and given transparent material copies. During the last fadeOutTime seconds those
 * materials fade, and at lifeTime the run closes. Closed ghosts are hidden and kept in a cache for
 * the next run, unless the model's outfit has changed, and OnDestroy destroys everything.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillGhost : MonoBehaviour
{
    /// <summary>
    /// mGhostObj holds the visible ghosts of the current run, mGhostObjCache holds hidden ghosts
    /// kept for reuse, and mGhostRender holds the material arrays of the visible ghosts that are
    /// faded each frame.
    /// </summary>
    private System.Collections.Generic.List<GameObject> mGhostObj = new System.Collections.Generic.List<GameObject>(3);
    private System.Collections.Generic.List<GameObject> mGhostObjCache = new System.Collections.Generic.List<GameObject>(3);
    private System.Collections.Generic.List<Material[]> mGhostRender = new System.Collections.Generic.List<Material[]>(6);
    private ModelData mModel;

    private float mCurLifeTime;
    private float mFadeOutDeltaAlpha;
    private bool mOpen;
    private int mCurIndex;

    public float mAlpha = 0.75f;
    public int mMaxCntGhostObj = 3;
    public float mLifeTime = 2f;
    public float mFadeOutTime = 1f;
    public float mDeltaDis = 5f;

    private Vector3 mRawForward = Vector3.zero;
    private Vector3 mRawPosition = Vector3.zero;
    private Quaternion mRawRotation = Quaternion.identity;
    private string mAniName = string.Empty;
    public float mCreateIntervalTime = 0.2f;

    public void OnUpdate()
    {
        if (mOpen)
        {
            mCurLifeTime += Time.deltaTime;
            // Example with interval 0.2 and max 3: ghosts appear once the elapsed time reaches 0,
            // 0.2 and 0.4. mCurIndex only advances when a ghost is actually attempted, so a
            // missing instance or animation name retries on every call.
            if (mCurIndex < mMaxCntGhostObj && mCurLifeTime >= mCreateIntervalTime * mCurIndex)
            {
                CreateOneGhostObject();
            }
            // Example with lifeTime 2 and fadeOutTime 1: alpha drops each call from t = 1 until t
            // = 2, and then the run closes.
            if (mCurLifeTime >= mLifeTime)
            {
                Close();
            }
            else if (mCurLifeTime >= mLifeTime - mFadeOutTime)
            {
                // gradually fade out for close
                for (int i = 0; i < mGhostRender.Count; ++i)
                {
                    // Each ghost's materials are handled in their own try, so a failure on one
                    // ghost is logged and the others still fade.
                    try
                    {
                        if (mGhostRender[i] != null)
                        {
                            Material[] tmpMaterials = mGhostRender[i];
                            for (int j = 0; j < tmpMaterials.Length; ++j)
                            {
                                Color color = tmpMaterials[j].color;
                                tmpMaterials[j].color = new Color(color.r, color.g, color.b, color.a - mFadeOutDeltaAlpha);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        QLog.LogWarning("SkillGhost Update Exception: {0}", ex.ToString());
                    }
                }
            }
        }
    }

    private void GrabRender(GameObject obj)
    {
        // Renderer.materials hands back per-renderer material instances, so changing shader and
        // alpha here leaves the source model's shared materials untouched. The renderer is
        // re-enabled because cached ghosts were hidden.
        Renderer[] ewr = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < ewr.Length; ++i)
        {
            Material[] tmpMaterials = ewr[i].materials;
            ewr[i].enabled = true;
            for (int j = 0; j < tmpMaterials.Length; ++j)
            {
                Shader shader = tmpMaterials[j].shader;
                tmpMaterials[j].shader = ShaderManager.GetInstance().GetTransparentVersion(shader);
                Color color = tmpMaterials[j].color;
                tmpMaterials[j].color = new Color(color.r, color.g, color.b, mAlpha);
                if (tmpMaterials[j].HasProperty(ShaderManager.IntensityId))
                {
                    tmpMaterials[j].SetFloat(ShaderManager.IntensityId, 1.0f);
                }
            }
            mGhostRender.Add(tmpMaterials);
        }
    }

    void OnDestroy()
    {
        mModel = null;
        mAniName = string.Empty;
        DestroyGameObject();
    }

    /// <summary>
    /// Used when the model's outfit has changed, since cached ghosts still carry the old look.
    /// </summary>
    private void DestroyCacheGameObject()
    {
        if (mGhostObjCache != null)
        {
            for (int i = 0; i < mGhostObjCache.Count; ++i)
            {
                GameObject.Destroy(mGhostObjCache[i]);
            }
            mGhostObjCache.Clear();
        }
    }

    /// <summary>
    /// Hides the current ghosts and moves them to the cache instead of destroying them. Their
    /// material arrays are dropped from the fade list, and a reused ghost gets new ones from
    /// GrabRender.
    /// </summary>
    private void CacheGameObject()
    {
        if (mGhostObj != null)
        {
            for (int i = 0; i < mGhostObj.Count; ++i)
            {
                Renderer[] ewr = mGhostObj[i].GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int j = 0; j < ewr.Length; ++j)
                {
                    ewr[j].enabled = false;
                }
                mGhostObjCache.Add(mGhostObj[i]);
            }
            mGhostObj.Clear();
        }

        if (mGhostRender != null)
        {
            mGhostRender.Clear();
        }
    }

    /// <summary>
    /// Also destroys the material instances that GrabRender created.
    /// </summary>
    private void DestroyGameObject()
    {
        if (mGhostObj != null)
        {
            for (int i = 0; i < mGhostObj.Count; ++i)
            {
                GameObject.Destroy(mGhostObj[i]);
            }
            mGhostObj.Clear();
        }
        if (mGhostObjCache != null)
        {
            for (int i = 0; i < mGhostObjCache.Count; ++i)
            {
                GameObject.Destroy(mGhostObjCache[i]);
            }
            mGhostObjCache.Clear();
        }
        if (mGhostRender != null)
        {
            for (int i = 0; i < mGhostRender.Count; ++i)
            {
                Material[] tmpMaterials = mGhostRender[i];
                for (int j = 0; j < tmpMaterials.Length; ++j)
                {
                    GameObject.Destroy(tmpMaterials[j]);
                }
            }
            mGhostRender.Clear();
        }
    }

    private void CreateOneGhostObject()
    {
        if (mModel != null)
        {
            GameObject obj = mModel.GetInstanceObj();
            if (obj != null && !string.IsNullOrEmpty(mAniName))
            {
                // Spacing in normalized animation time. Example with max 3: 1/5 = 0.2, so ghosts 1
                // to 3 are posed at 0.2, 0.4 and 0.6.
                float deltaTime = 1.0f / (mMaxCntGhostObj + 2);
                // The counter is incremented before use, so even the first ghost is offset one
                // step. Example with a spacing of 5: the ghosts sit 5, 10 and 15 units along
                // mRawForward.
                mCurIndex++;

                Vector3 offset = mRawForward * mDeltaDis * mCurIndex;

                GameObject newGhostObj = TryGetGhostFromCache(offset);
                if (newGhostObj == null)
                {
                    newGhostObj = InstantiateNewGhost(offset);
                }

                if (newGhostObj != null) {
                    SampleAnimationForGhost(newGhostObj, deltaTime);
                }
            }
        }       
    }

    private GameObject TryGetGhostFromCache(Vector3 offset)
    {
        GameObject newGhostObj = null;
        // Reuses the oldest cached ghost only while the model's outfit is unchanged; otherwise the
        // whole cache is destroyed and the caller builds a new ghost.
        if (!mModel.HaveChangedFashion())
        {
            if (mGhostObjCache.Count > 0)
            {
                newGhostObj = mGhostObjCache[0];
                mGhostObjCache.RemoveAt(0);
                if (newGhostObj != null)
                {
                    Transform tfNewGhost = newGhostObj.transform;
                    tfNewGhost.position = mRawPosition + offset;
                    tfNewGhost.rotation = mRawRotation;
                }
            }
        }
        else
        {
            DestroyCacheGameObject();
        }

        return newGhostObj;
    }

    private GameObject InstantiateNewGhost(Vector3 offset)
    {
        GameObject newGhostObj;
        // Cloning the run's first ghost copies an object whose bound objects and effects are
        // already stripped; only a fresh copy from the model needs that stripping, and only when
        // it is not the resource object itself.
        if (mGhostObj.Count > 0 && mGhostObj[0] != null)
        {
            GameObject ghostObjInstantiated = mGhostObj[0];
            newGhostObj = GameObject.Instantiate(ghostObjInstantiated, mRawPosition + offset, mRawRotation) as GameObject;
        }
        else
        {
            bool isResourceGameObject = false;
            newGhostObj = mModel.GetRawGameObjectCopy(out isResourceGameObject);
            if (newGhostObj != null)
            {
                Transform tfGhost = newGhostObj.transform;
                tfGhost.position = mRawPosition + offset;
                tfGhost.rotation = mRawRotation;

                if (!isResourceGameObject)
                {
                    RemoveAttachedGameObject(newGhostObj);
                }
            }
        }

        ModelHierarchyManager.GetInstance().AddtoTempGameObjectRoot(newGhostObj);

        return newGhostObj;
    }

    private void SampleAnimationForGhost(GameObject newGhost, float deltaTime)
    {
        Animation ani = newGhost.GetComponent(typeof(Animation)) as Animation;
        if (ani != null)
        {
            // The state is enabled at full weight just long enough for Sample to pose the bones at
            // the chosen time, then disabled so the ghost stays frozen in that pose.
            AnimationState ai = ani[mAniName];
            if (ai != null)
            {
                ai.normalizedTime = mCurIndex * deltaTime;
                ai.enabled = true;
                ai.weight = 1.0f;
                ani.Sample();
                ai.enabled = false;
            }
        }
        mGhostObj.Add(newGhost);
        GrabRender(newGhost);
    }

    /// <summary>
    /// Collects the transforms once and shares them between the removal of bound objects and the
    /// removal of the three effect lists.
    /// </summary>
    private void RemoveAttachedGameObject(GameObject obj) {
        Transform[] tfs = obj.GetComponentsInChildren<Transform>();

        RemoveBindGameObject(obj, tfs);
        RemoveFxFromGameObject(obj, mModel.GetCurrentAnimList(), tfs);
        RemoveFxFromGameObject(obj, mModel.GetStaticFxList(), tfs);
        RemoveFxFromGameObject(obj, mModel.GetPlayOnceFxList(), tfs);
    }

    private void RemoveFxFromGameObject(GameObject obj, List<AttachedFX> tmpList, Transform[] tfs)
    {
        if (obj != null && tmpList != null && tmpList.Count > 0) {
            int tfNum = tfs.Length;
            for (int i = 0; i < tmpList.Count; ++i) {
                AttachedFX fx = tmpList[i];
                FxStickMode stickmode = fx.GetStickMode();
                // Only these stick modes are handled; for each effect the first transform named
                // after its particle system, ignoring case, is removed.
                switch (stickmode.Mode) {
                    case FxStickMode.TStickMode.UserBone:
                    case FxStickMode.TStickMode.UserBoneNoRotation:
                    case FxStickMode.TStickMode.UserBoneFixedZeroRotation:
                    case FxStickMode.TStickMode.Follow:
                    case FxStickMode.TStickMode.PartFollow:
                    case FxStickMode.TStickMode.BoxColiderTop:
                    case FxStickMode.TStickMode.UserBoneNoFixedLocalScale:
                    case FxStickMode.TStickMode.FollowFixedLocalScale:
                        string tmp_fxName = fx.FX.PSName;
                        for (int j = 0; j < tfNum; ++j) {
                            if (tfs[j] != null && tmp_fxName.Equals(tfs[j].name, System.StringComparison.OrdinalIgnoreCase)) {
                                // DestroyImmediate removes the child at once, so it is already
                                // gone when this ghost is posed or later cloned. Destroyed entries
                                // then compare equal to null, which the null check in the loop
                                // relies on.
                                GameObject.DestroyImmediate(tfs[j].gameObject);
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }

    // 移除绑定的GameObject，比如武器
    private void RemoveBindGameObject(GameObject obj, Transform[] tfs) {
        int tfNum = tfs.Length;
        // Only the first transform matching each name in CommonConst.ModelBindBone is removed.
        foreach (string name in CommonConst.ModelBindBone) {
            for (int i = 0; i < tfNum; ++i) {
                if (tfs[i] != null && name.Equals(tfs[i].name, System.StringComparison.OrdinalIgnoreCase)) {
                    GameObject.DestroyImmediate(tfs[i].gameObject);
                    break;
                }
            }
        }
    }

    public void SetArg(ModelData m, float alpha, int maxCount, float lifeTime, float fadeOutTime, float intervalTime, float intervalDis)
    {
        mModel = m;
        mAlpha = alpha;
        mMaxCntGhostObj = maxCount;
        mLifeTime = lifeTime;
        mFadeOutTime = fadeOutTime;
        // The per-call fade step uses the frame time at this call. Example: fadeOutTime 1 at 0.02
        // s per frame gives 0.02 alpha per call. A fadeOutTime of 0 gives infinity, but then the
        // fade branch is never reached because the run closes at the same time.
        mFadeOutDeltaAlpha = 1.0f / (fadeOutTime / Time.deltaTime);
        mCreateIntervalTime = intervalTime;
        mDeltaDis = intervalDis;
    }

    private void InitSomeArg()
    {
        mAniName = mModel.GetCurrentAnimationName();

        GameObject obj = mModel.GetInstanceObj();
        if (obj != null)
        {
            Transform tfOrg = obj.transform;
            // Transform.Rotate works in local space by default. The 2D tilt is undone only to read
            // an untilted forward direction and is restored before position and rotation are
            // copied, so the ghosts keep the tilt.
            tfOrg.Rotate(Vector3.right, -ModelData.AdjustAngleFor2D);
            mRawForward = tfOrg.forward;
            tfOrg.Rotate(Vector3.right, ModelData.AdjustAngleFor2D);

            mRawPosition = tfOrg.position;
            mRawRotation = tfOrg.rotation;
        }        
    }

    public void Open()
    {
        // Ghosts from a previous run are moved to the cache first so this run can reuse them.
        CacheGameObject();
        if (mModel != null)
        {
            enabled = true;
            mOpen = true;
            mCurLifeTime = 0f;
            mCurIndex = 0;
            InitSomeArg();
        }
        else
        {
            Close();
        }
    }
    public void Close()
    {
        mOpen = false;
        enabled = false;
        // Close clears the model, so SetArg must be called again before the next Open or Open
        // closes immediately.
        mModel = null;
        mAniName = string.Empty;
        CacheGameObject();
    }
}
