/*
 * Shows a chain of points on named bones of a model. Each point carries an effect that matches its
 * state (unactive, prepare or active), and line effects join each point to the one before it.
 * SetArg stores the effect names and levels, then builds the chain from a '#'-separated bone list.
 * LightenByLevel raises the level: it activates the newly reached points, plays a light effect on
 * each, and sets the next point to prepare. Line effects report back through a callback, and
 * Update moves the lines only after every line has been registered.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenGuLightFx : MonoBehaviour
{
    private ModelData modelData;
    private string m_unactiveFxName;            //未激活fx
    private string m_activeFxName;              //激活fx
    private string m_prepareFxname;             //到达后激活前fx
    private string m_lightFxname;               //完成激活后的爆炸fx
    private string m_lineFx;

    private int m_maxLevel;                   //最大等级
    private int m_currentLevel;               //玩家当前等级

    private float m_lineWidth = 0.5f;
    /// <summary>
    /// Counts line effects whose LineRenderer has not yet been registered; InitGenGuSystem
    /// increments it and InitLineFxSuccessCallback decrements it.
    /// </summary>
    private int m_uninitLineRenderCount;

    /// <summary>
    /// Filled only for points after the first, since only those get a line; the callback uses it to
    /// find a point from the line effect's parent name.
    /// </summary>
    private Dictionary<string, int> BoneIndexDic;                      //boneName -> GenguDic.key
    /// <summary>
    /// Keyed by position in the bone list, not by a running count, so a bone that was not found
    /// leaves a gap.
    /// </summary>
    private Dictionary<int, GenguPoint> GenguDic;

    public class GenguPoint
    {
        public Transform transform;                      //驹骨位置变换
        public string boneName;
        public GenguPointState state;                   //当前驹谷状态
        public AttachedFX fx;
        public LineRenderer lineRender;                   //节点的特效连线
    }
    public enum GenguPointState
    {
        unactive,
        prepare,
        active,
    }

    private void Awake()
    {
        GenguDic = new Dictionary<int, GenGuLightFx.GenguPoint>();
        BoneIndexDic = new Dictionary<string, int>();
    }

    void Update()
    {
        //needs to update linerender to keep match with the bone.
        if (m_uninitLineRenderCount == 0)
        {
            for (int i = 1; i <= m_currentLevel; i++)
            {
                GenguPoint cur, prev;
                if (!GenguDic.TryGetValue(i, out cur) || !GenguDic.TryGetValue(i - 1, out prev))
                    continue;
                LineRenderer lr = cur.lineRender;
                if (lr != null)
                {
                    lr.SetPosition(0, cur.transform.position);
                    lr.SetPosition(1, prev.transform.position);
                }
            }
        }
    }
    /// <summary>
    /// Returns early when the model is null, any name is null, level is -1 or maxLevel is 0; in the
    /// second case modelData has already been stored.
    /// </summary>
    public void SetArg(ModelData model, string BoneNameListStr, string unactiveFx, string activeFx, string prepareFx, string lightFx, string lineFx, float lineWidth = 0.5f, int level = -1, int maxLevel = 0)
    {
        if (model == null)
        {
            QLog.LogWarning("InitGenGuSystem : The modelData should not be null");
            return;
        }
        modelData = model;
        if (unactiveFx == null || activeFx == null || prepareFx == null || lineFx == null || lightFx == null || level == -1 || maxLevel == 0)
        {
            QLog.LogWarning("InitGenGuSystem : some param is null or invalid， please check it");
            return;
        }
        this.m_unactiveFxName = unactiveFx;
        this.m_prepareFxname = prepareFx;
        this.m_activeFxName = activeFx;
        this.m_lineFx = lineFx;
        this.m_lightFxname = lightFx;
        this.m_currentLevel = level;
        this.m_maxLevel = maxLevel;
        this.m_lineWidth = lineWidth;
        // Initial point states depend on m_currentLevel, so the fields above must be set before
        // this call.
        if (!InitGenGuSystem(BoneNameListStr))
        {
            QLog.LogWarning("InitGenGuSystem : The BoneNameList is empty, Init error");
            return;
        }
    }

    public void LightenByLevel(int level)
    {
        // Levels only go up: a lower level is refused with a warning and an equal level does
        // nothing.
        if (m_currentLevel > level)
        {
            QLog.LogWarning("[KeyPath] GenguLightFx the Lighten level can't less than current level");
            return;
        }
        if (level == m_currentLevel)
            return;

        // Every point below the new level becomes active, and points already active are skipped;
        // going from level 1 to 3, point 1 (prepare) and point 2 (unactive) light up and point 0
        // is left alone.
        for (int i = 0; i < level; i++)
        {
            // Keys are the positions in the bone list. A bone that was not found leaves a gap, and
            // that key is skipped.
            GenguPoint ggp;
            if (GenguDic.TryGetValue(i, out ggp) && ggp.state != GenguPointState.active)
            {
                showLightenFx(ggp.boneName);
                ChangeFx(ggp, GenguPointState.active);
            }
        }
        // The point at the new level is set to prepare, unless the level has reached the cap or
        // the chain has no point there.
        GenguPoint next;
        if (level < m_maxLevel && GenguDic.TryGetValue(level, out next))
            ChangeFx(next, GenguPointState.prepare);
        m_currentLevel = level;
    }

    /// <summary>
    /// 初始化驹谷系统
    /// </summary>
    /// <param name="BoneNameListStr">"DG_1#DG_2#DG_3"</param>
    private bool InitGenGuSystem(string BoneNameListStr)
    {
        if (string.IsNullOrEmpty(BoneNameListStr))
        {
            QLog.LogWarning("The BoneNameList string should not be null or empty");
            return false;
        }
        // With "DG_1#DG_2#DG_3" and level 1, index 0 starts active, index 1 prepare and index 2
        // unactive.
        string[] BoneNameList = BoneNameListStr.Split(new char[] { '#' });
        for (int i = 0; i < BoneNameList.Length; i++)
        {
            //check if the bone is exsit
            string bName = BoneNameList[i];
            // A bone missing on the model gets no point, but its index is still used up, so later
            // points keep their list position.
            Transform tf = modelData.GetBoneByName(bName, false);
            if (tf)
            {
                GenguPoint point = new GenguPoint();
                point.boneName = bName;
                point.transform = tf;
                if (i < m_currentLevel)
                {
                    point.state = GenguPointState.active;
                }
                else if (i == m_currentLevel)
                {
                    point.state = GenguPointState.prepare;
                }
                else
                {
                    point.state = GenguPointState.unactive;
                }

                point.fx = InitPointFx(bName, point.state, i);

                GenguDic.Add(i, point);
                // The first point has no predecessor, so it gets no line and no reverse lookup
                // entry; a bone name repeated at a later position makes Dictionary.Add throw.
                if (i > 0)
                {
                    BoneIndexDic.Add(bName, i);
                    InitLineFx(bName);
                    m_uninitLineRenderCount++;
                }
            }
        }
        return GenguDic.Count > 0;
    }

    private AttachedFX InitPointFx(string boneName, GenguPointState state, int index)
    {
        // The shared build info is reset before it is filled, so no values from an earlier request
        // carry over.
        AttachFxBuildInfo buildInfo = AttachedFX.mStaticBuildInfo;
        buildInfo.Reset();
        buildInfo.StickMode.Set(FxStickMode.TStickMode.UserBone, boneName, Vector3.zero);
        // The delay grows by 0.1 s per index, so index 3 starts 0.3 s after index 0.
        buildInfo.PlayDelay = 0.1f * index;
        buildInfo.PSName = getFxNameByState(state);
        buildInfo.FxType = AttachedFX.TAttachedFxType.StaticFx;
        buildInfo.ForceCreate = true;

        return modelData.AttachFx(buildInfo);
    }
    private void showLightenFx(string boneName)
    {
        AttachFxBuildInfo buildInfo = AttachedFX.mStaticBuildInfo;
        buildInfo.Reset();
        buildInfo.StickMode.Set(FxStickMode.TStickMode.UserBone, boneName, Vector3.zero);
        buildInfo.PSName = m_lightFxname;
        // The returned effect is not stored, unlike the state effects.
        buildInfo.FxType = AttachedFX.TAttachedFxType.PlayOnceFx;
        buildInfo.ForceCreate = true;

        modelData.AttachFx(buildInfo);
    }
    /// <summary>
    /// Replaces rather than edits the point's effect: the old one is cleared and destroyed through
    /// CAttachedFxManager, then a static effect for the new state is attached and saved with the
    /// state.
    /// </summary>
    private void ChangeFx(GenguPoint ggp, GenguPointState state)
    {
        if (ggp.fx != null)
        {
            ggp.fx.Clear();
            Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(ggp.fx);
            ggp.fx = null;
        }

        AttachFxBuildInfo buildInfo = AttachedFX.mStaticBuildInfo;
        buildInfo.Reset();
        buildInfo.StickMode.Set(FxStickMode.TStickMode.UserBone, ggp.boneName, Vector3.zero);
        buildInfo.PSName = getFxNameByState(state);
        buildInfo.FxType = AttachedFX.TAttachedFxType.StaticFx;
        buildInfo.ForceCreate = true;
        AttachedFX af = modelData.AttachFx(buildInfo);
        ggp.fx = af;
        ggp.state = state;
    }
    /// <summary>
    /// Returns null after a warning for any state other than the three handled.
    /// </summary>
    private string getFxNameByState(GenguPointState state)
    {
        string fxName = null;
        if (state == GenguPointState.unactive)
            fxName = m_unactiveFxName;
        else if (state == GenguPointState.active)
            fxName = m_activeFxName;
        else if (state == GenguPointState.prepare)
            fxName = m_prepareFxname;
        else
        {
            QLog.LogWarning("[key-path] GengulihgtFx.InitPointFx : the state is undefined");
        }

        return fxName;
    }

    private void InitLineFx(string boneName)
    {
        AttachFxBuildInfo buildInfo = AttachedFX.mStaticBuildInfo;
        buildInfo.Reset();
        buildInfo.StickMode.Set(FxStickMode.TStickMode.UserBone, boneName, Vector3.zero);
        buildInfo.PSName = m_lineFx;
        buildInfo.FxType = AttachedFX.TAttachedFxType.StaticFx;
        buildInfo.ForceCreate = true;
        AttachedFX af = modelData.AttachFx(buildInfo);

        // The LineRenderer is set up in InitLineFxSuccessCallback, which is assigned here rather
        // than called.
        af.mSuccCallBack = InitLineFxSuccessCallback;

    }
    /// <summary>
    /// 线条成功实例化后回调
    /// </summary>
    public void InitLineFxSuccessCallback(AttachedFX fx)
    {
        GameObject go = fx.GetGameobject();
        LineRenderer lineRender = go.GetComponent<LineRenderer>();
        if (lineRender != null)
        {
            lineRender.useWorldSpace = true;
            // Two vertices: this point's bone and the previous point's bone, as Update sets them.
            lineRender.SetVertexCount(2);
            lineRender.SetWidth(m_lineWidth, m_lineWidth);
            // The point is found by the name of the effect object's parent; a name missing from
            // BoneIndexDic makes the indexer throw KeyNotFoundException.
            string boneKey = go.transform.parent.name;

            int index = BoneIndexDic[boneKey];
            GenguPoint ggp = GenguDic[index];
            ggp.lineRender = lineRender;

            m_uninitLineRenderCount--;
        }
        else
        {
            QLog.LogWarning("InitLineFx ：Can't find LineRender");
        }
    }

    /// <summary>
    /// Removes the model's attached effects, then clears every field; setting the level to 0 keeps
    /// Update's loop from running once the dictionaries are null.
    /// </summary>
    private void Destroy()
    {
        modelData.RemoveAllAttachedFX();
        modelData = null;
        m_lineFx = null;
        m_lineWidth = 0;
        m_maxLevel = 0;
        m_activeFxName = null;
        m_unactiveFxName = null;
        m_prepareFxname = null;
        m_lightFxname = null;
        m_currentLevel = 0;
        BoneIndexDic.Clear();
        BoneIndexDic = null;
        GenguDic.Clear();
        GenguDic = null;
    }
}
