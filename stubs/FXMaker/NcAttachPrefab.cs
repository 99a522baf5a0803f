// Replacement for FX Maker's NcAttachPrefab (called members only), with the studio's hide-mode extension.
using UnityEngine;

/// <summary>
/// Attaches an instance of a prefab under this effect node, after m_fDelayTime seconds when set.
/// A hide mode set before a delayed creation is applied to the instance when it is made.
/// </summary>
public class NcAttachPrefab : MonoBehaviour
{
    public enum FxHideStrategy
    {
        HideHighLevel = 0,
        HideMiddleLevel = 1,
        NotHide = 2,
        NotPlay = 3
    }

    public GameObject m_AttachPrefab;
    public float m_fDelayTime;

    private FxHideStrategy mHideMode = FxHideStrategy.NotHide;
    private GameObject mCreated;
    private float mElapsed;

    /// <summary>True while the attachment waits for its delay and is not made yet.</summary>
    public bool IsDealyCreate()
    {
        return m_fDelayTime > 0f && mCreated == null;
    }

    public void SetHideMode(FxHideStrategy mode)
    {
        mHideMode = mode;
        ApplyHideMode();
    }

    void OnEnable()
    {
        mElapsed = 0f;
    }

    void Update()
    {
        if (mCreated != null || m_AttachPrefab == null)
        {
            return;
        }
        mElapsed += Time.deltaTime;
        if (mElapsed < m_fDelayTime)
        {
            return;
        }
        mCreated = Instantiate(m_AttachPrefab) as GameObject;
        if (mCreated != null)
        {
            mCreated.transform.parent = transform;
            mCreated.transform.localPosition = Vector3.zero;
            mCreated.transform.localRotation = Quaternion.identity;
            ApplyHideMode();
        }
    }

    private void ApplyHideMode()
    {
        if (mCreated == null)
        {
            return;
        }
        if (mHideMode == FxHideStrategy.HideHighLevel)
        {
            ParticleInstance.HideHighLevelEffect(mCreated);
        }
        else if (mHideMode == FxHideStrategy.HideMiddleLevel)
        {
            ParticleInstance.HideMiddleLevelEffect(mCreated);
        }
    }
}
