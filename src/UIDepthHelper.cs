using UnityEngine;

/// <summary>
/// Gives a non-widget object (a particle effect under the UI) a widget depth, so it sorts
/// among the widgets of its panel. Begin adds it, End removes it.
/// </summary>
public class UIDepthHelper : UIWidget
{
    public bool isRefreshDrawCall = false;
    bool mEnable = true;

    public static UIDepthHelper Begin(GameObject go, bool refreshDrawCall)
    {
        if (go == null) return null;
        UIDepthHelper helper = go.GetComponent<UIDepthHelper>();
        if (helper == null) helper = go.AddComponent<UIDepthHelper>();
        helper.isRefreshDrawCall = refreshDrawCall;
        helper.SetEnable(true);
        return helper;
    }

    public static void End(GameObject go)
    {
        if (go == null) return;
        UIDepthHelper helper = go.GetComponent<UIDepthHelper>();
        if (helper != null)
        {
            helper.RemoveFromPanel();
            Object.Destroy(helper);
        }
    }

    public void SetEnable(bool enable)
    {
        mEnable = enable;
        if (enable) CreatePanel();
        else RemoveFromPanel();
    }

    public void SetRefreshDrawCall(bool refresh)
    {
        isRefreshDrawCall = refresh;
        if (refresh && panel != null) panel.RebuildAllDrawCalls();
    }

    public override int depth
    {
        get { return base.depth; }
        set
        {
            base.depth = value;
            if (isRefreshDrawCall && panel != null) panel.RebuildAllDrawCalls();
        }
    }

    protected override void OnUpdate()
    {
        if (mEnable) base.OnUpdate();
    }
}
