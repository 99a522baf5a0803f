/*
 * Attaches particle effects to a progress bar and switches them as the bar's fill value changes.
 * BindUIProgressBar installs a static hook that adds this component to any bar with isShowEffect
 * set. Awake then builds an empty anchor object for each effect name the bar has and subscribes
 * OnChange to the bar's onChange list. The first OnChange records depth, value and state and shows
 * the matching looping effect. Later changes swap between the normal and full loops when the state
 * changes, and replay a one-shot update effect. Effects are spawned lazily through the scene
 * effect manager, parented under the anchors, and torn down in OnDestroy.
 */
using UnityEngine;

public class UIProgressBarEffect : MonoBehaviour {
    [Header("常态特效节点")]
    public GameObject normalEffectRoot;

    [Header("满额特效节点")]
    public GameObject fullEffectRoot;

    [Header("更新特效节点")]
    public GameObject updateEffectRoot;

    private UIProgressBar m_progressBar;
    /// <summary>
    /// Render depth given to every spawned effect: one above the bar's foreground widget, set in
    /// InitData before any effect is spawned.
    /// </summary>
    private int m_depth = 0;

    /// <summary>
    /// Stays false until an OnChange passes CheckIsShow; until then OnChange initializes instead of
    /// comparing values.
    /// </summary>
    private bool m_isInitShow = false;
    /// <summary>
    /// Refreshed only when the state changes, so it holds the value seen at the last state
    /// transition, not the last value.
    /// </summary>
    private float m_currValue = 0f;
    private EffectState m_currState = EffectState.Zero;

    private SceneFx m_normalEffectFx;
    private SceneFx m_fullEffectFx;
    private SceneFx m_updateEffectFx;

    private enum EffectState
    {
        Zero,   //零值
        Normal, //常态
        Full    //满值
    }

    /// <summary>
    /// Passed to IsOnceTimeOut to decide whether the update effect may replay; defaults to zero.
    /// </summary>
    public static float UpdateWaitInterval = 0f;

    [LuaInterface.DoNotToLua]
    public static void BindUIProgressBar()
    {
        // Plain assignment, so any callback assigned earlier is replaced.
        UIProgressBar.OnEffectInitFunc = CheckUIProgressBarEffect;
    }
    
    private static void CheckUIProgressBarEffect(UIProgressBar progressBar)
    {
        if(!progressBar.isShowEffect)
        {
            return;
        }

        // Checking first keeps one component per bar, which also prevents a second OnChange
        // subscription.
        if (progressBar.gameObject.GetComponent<UIProgressBarEffect>() == null)
        {
            progressBar.gameObject.AddComponent<UIProgressBarEffect>();
        }
    }

    private void Awake()
    {
        m_progressBar = GetComponent<UIProgressBar>();
        // With no bar or isShowEffect off, no anchors are built and nothing subscribes, so the
        // component stays inert.
        if (!CheckIsShow())
        {
            return;
        }
        CreateAllRoot();
        EventDelegate.Add(m_progressBar.onChange, OnChange);
    }

    private void OnDestroy()
    {
        if (m_progressBar)
        {
            EventDelegate.Remove(m_progressBar.onChange, OnChange);
        }
        if(normalEffectRoot)
        {
            Destroy(normalEffectRoot);
            normalEffectRoot = null;
        }
        if (fullEffectRoot)
        {
            Destroy(fullEffectRoot);
            fullEffectRoot = null;
        }
        if (updateEffectRoot)
        {
            Destroy(updateEffectRoot);
            updateEffectRoot = null;
        }
        // The SceneFx objects are released after their anchor roots; the effect objects were
        // parented under those roots.
        if (m_normalEffectFx != null)
        {
            m_normalEffectFx.Destroy();
        }
        if (m_fullEffectFx != null)
        {
            m_fullEffectFx.Destroy();
        }
        if (m_updateEffectFx != null)
        {
            m_updateEffectFx.Destroy();
        }
    }

    /// <summary>
    /// 设置thumb节点常态特效
    /// </summary>
    public void SetCustomThumb(GameObject customThumb)
    {
        // normalEffectRoot must already exist, which needs a non-empty normalEffect name and Awake
        // to have run; otherwise this throws.
        normalEffectRoot.transform.SetParent(customThumb.transform, false);
    }

    private void CreateAllRoot()
    {
        // A root is only built when its effect name is set and no root was assigned in the
        // inspector; a preassigned root keeps its own position.
        if (!string.IsNullOrEmpty(m_progressBar.normalEffect) && !normalEffectRoot)
        {
            // A bar without a thumb gets an empty thumbRoot assigned as its thumb, so the normal
            // effect always hangs under the thumb.
            if (!m_progressBar.thumb)
            {
                GameObject thumbRoot = new GameObject("thumbRoot");
                thumbRoot.layer = m_progressBar.gameObject.layer;
                thumbRoot.transform.SetParent(m_progressBar.transform, false);
                m_progressBar.thumb = thumbRoot.transform;
            }

            normalEffectRoot = CreateEffectRoot("normalEffectRoot");
            normalEffectRoot.transform.SetParent(m_progressBar.thumb.transform, false);
            normalEffectRoot.transform.localPosition = m_progressBar.nEffectPos;
        }

        if (!string.IsNullOrEmpty(m_progressBar.fullEffect) && !fullEffectRoot)
        {
            fullEffectRoot = CreateEffectRoot("fullEffectRoot");
            fullEffectRoot.transform.SetParent(m_progressBar.transform, false);
            fullEffectRoot.transform.localPosition = m_progressBar.fEffectPos;
        }

        if (!string.IsNullOrEmpty(m_progressBar.updateEffect) && !updateEffectRoot)
        {
            updateEffectRoot = CreateEffectRoot("updateEffectRoot");
            updateEffectRoot.transform.SetParent(m_progressBar.transform, false);
            updateEffectRoot.transform.localPosition = m_progressBar.uEffectPos;
        }
    }

    private GameObject CreateEffectRoot(string name)
    {
        GameObject effectRoot = new GameObject(name);
        // Copying the bar's layer keeps the anchor on the same layer as the UI it belongs to.
        effectRoot.layer = m_progressBar.gameObject.layer;
        return effectRoot;
    }

    #region 逻辑方法

    private bool CheckIsShow()
    {
        if (!m_progressBar)
        {
            return false;
        }

        if (!m_progressBar.isShowEffect)
        {
            return false;
        }
        return true;
    }

    private void OnChange()
    {
        if (!CheckIsShow())
        {
            // If the first event already fails the check, the handler unsubscribes for good; after
            // initialization it only ignores events.
            if (!m_isInitShow)
            {
                EventDelegate.Remove(m_progressBar.onChange, OnChange);
            }
            return;
        }

        if (!m_isInitShow)
        {
            InitData();
            SetStaticEffect();
            m_isInitShow = true;
        }
        else
        {
            // Only a value equal to the one recorded at the last state change is skipped; other
            // changes within the same state go on to the update effect.
            if (m_currValue == m_progressBar.value)
            {
                return;
            }

            // Example: the value moves from 0.4 to 1.0, so Normal becomes Full, the normal root is
            // hidden, the full loop is shown, and the update effect then plays.
            EffectState tmpState = GetProgressBarState();
            if (m_currState != tmpState)
            {
                m_currValue = m_progressBar.value;
                m_currState = tmpState;
                SetStaticEffect();
            }

            PlayUpdateEffect();
        }
    }

    private void InitData()
    {
        // foregroundWidget must be set on the bar, or this throws on the first change.
        m_depth = m_progressBar.foregroundWidget.depth + 1;
        m_currValue = m_progressBar.value;
        m_currState = GetProgressBarState();
    }

    private EffectState GetProgressBarState()
    {
        float value = m_progressBar.value;
        // Example ranges: -0.1 and 0 give Zero, 0.5 gives Normal, and 1 or above gives Full.
        if (value <= 0f)
        {
            return EffectState.Zero;
        }
        if (m_progressBar.value < 1f)
        {
            return EffectState.Normal;
        }
        return EffectState.Full;
    }

    /// <summary>
    /// 隐藏 不需要 的静态特效
    /// </summary>
    private void SetEffectHide()
    {
        // Loops are hidden by deactivating their roots rather than destroyed, so returning to a
        // state reuses the existing effect.
        if (m_currState == UIProgressBarEffect.EffectState.Zero)
        {
            if (fullEffectRoot != null && fullEffectRoot.activeSelf)
            {
                fullEffectRoot.SetActive(false);
            }
            if (normalEffectRoot != null && normalEffectRoot.activeSelf)
            {
                normalEffectRoot.SetActive(false);
            }
        }
        else if (m_currState == EffectState.Normal)
        {
            if (fullEffectRoot != null && fullEffectRoot.activeSelf)
            {
                fullEffectRoot.SetActive(false);
            }
        }
        else if (m_currState == EffectState.Full)
        {
            if (normalEffectRoot != null && normalEffectRoot.activeSelf)
            {
                normalEffectRoot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置常态特效
    /// </summary>
    private void SetStaticEffect()
    {
        SetEffectHide();
        if (m_currState == UIProgressBarEffect.EffectState.Normal)
        {
            if (normalEffectRoot == null) return;

            // Each loop is spawned once; later entries into the state only reactivate its root.
            if (m_normalEffectFx == null)
            {
                m_normalEffectFx = PlayUIEffect(m_progressBar.normalEffect, SceneFx.SceneFxType.PlayLoop);
                Transform tmpTransform = m_normalEffectFx.GetGameObject().transform;
                tmpTransform.SetParent(normalEffectRoot.transform, false);
            }

            if (!normalEffectRoot.activeSelf) 
                normalEffectRoot.SetActive(true);

            return;
        }

        if (m_currState == UIProgressBarEffect.EffectState.Full)
        {
            if (fullEffectRoot == null) return;

            if (m_fullEffectFx == null)
            {
                m_fullEffectFx = PlayUIEffect(m_progressBar.fullEffect, SceneFx.SceneFxType.PlayLoop);
                Transform tmpTransform = m_fullEffectFx.GetGameObject().transform;
                tmpTransform.SetParent(fullEffectRoot.transform, false);
            }

            if (!fullEffectRoot.activeSelf)
                fullEffectRoot.SetActive(true);

            return;
        }
    }

    /// <summary>
    /// 设置更新特效
    /// </summary>
    private void PlayUpdateEffect()
    {
        // No root means no updateEffect name was configured.
        if (updateEffectRoot == null)
        {
            return;
        }

        if (m_updateEffectFx == null)
        {
            m_updateEffectFx = PlayUIEffect(m_progressBar.updateEffect, SceneFx.SceneFxType.PlayOnceHide);
            Transform tmpTransform = m_updateEffectFx.GetGameObject().transform;
            tmpTransform.SetParent(updateEffectRoot.transform, false);
        }
        else
        {
            // The first call spawns and plays the effect. Later calls replay it only when
            // IsOnceTimeOut reports true for UpdateWaitInterval, so changes arriving otherwise get
            // no replay.
            if (m_updateEffectFx.IsOnceTimeOut(UpdateWaitInterval))
            {
                m_updateEffectFx.Play();
            }
        }
    }

    private SceneFx PlayUIEffect(string effectName, SceneFx.SceneFxType playType)
    {
        // The build info is a shared static object, so it is reset before being filled for this
        // effect.
        SceneFxBuildInfo sceneBuildInfo = SceneFx.mSceneBuildInfo;
        sceneBuildInfo.Reset();

        sceneBuildInfo.fxName = "UIEffectEx/" + effectName;
        sceneBuildInfo.spawnPos = Vector3.zero;
        sceneBuildInfo.fxType = playType;
        sceneBuildInfo.fxWeight = FxWeight.UI;
        sceneBuildInfo.hideFxStrategy = FxHideStrategy.NotHide;
        sceneBuildInfo.sucCallBack = null;
        sceneBuildInfo.destroyCallBack = null;

        // Pushes the layer to all children and applies m_depth. This is why InitData must run
        // before the first spawn.
        sceneBuildInfo.mSuccessCallBack = (fx) =>
        {
            GameObject tmpObj = fx.GetGameObject();
            NGUITools.SetChildLayer(tmpObj.transform, tmpObj.layer);
            var depth = UIDepthHelper.Begin(tmpObj, false);
            depth.depth = m_depth;
        };

        SceneFx tmpFx = Singleton<CSceneFxManager>.Instance.CreateSceneFx();
        tmpFx.Create(sceneBuildInfo);

        GameObject spawnFxPrefab = tmpFx.GetGameObject();
        // The caller reparents with worldPositionStays false, so this zero position and unit scale
        // carry over as local values under the anchor.
        spawnFxPrefab.layer = m_progressBar.gameObject.layer;

        Transform spawnFxTransform = spawnFxPrefab.transform;
        spawnFxTransform.localPosition = Vector3.zero;
        spawnFxTransform.localScale = Vector3.one;

        return tmpFx;
    }
    #endregion 逻辑方法
}
