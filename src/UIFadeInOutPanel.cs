/*
 * Covers the UI with a one-color overlay whose alpha rises from 0 to 1 and falls back over a set
 * duration, then runs a Lua callback once and removes itself. Init must follow BeginFade before
 * the first Update, or Update finds no texture and tears everything down at once.
 */
using LuaInterface;
using UnityEngine;

/// <summary>
/// 2D UI淡入淡出效果
/// </summary>
public class UIFadeInOutPanel : MonoBehaviour
{
    private UIPanel mPanelRoot;
    private UITexture mTexture;
    private float mDuration;
    private float mSpeed;
    private float mPastTime;
    private Color mColor;
    private LuaFunction mEndCallBack;

    public static UIFadeInOutPanel BeginFade()
    {
        GameObject go = new GameObject("UIFadeInOutPanel");
        return go.AddComponent<UIFadeInOutPanel>();
    }

    public void Init(float _duration, Color _color, LuaFunction _callBack)
    {
        this.mDuration = _duration;
        // Speed is the inverse of the duration, so speed times elapsed time runs from 0 to 1 over
        // the fade.
        this.mSpeed = 1 / this.mDuration;
        this.mPastTime = 0;
        this.mColor = _color;
        this.mEndCallBack = _callBack;

        CreatePanel();
    }

    private void CreatePanel()
    {
        mPanelRoot = NGUITools.AddChild<UIPanel>(GameUIManager.instance.uiRoot);
        mPanelRoot.name = "FadeInOutPanel";
        mPanelRoot.depth = 600000;

        mTexture = NGUITools.AddChild<UITexture>(mPanelRoot.gameObject);
        // The collider lets the overlay catch input aimed at widgets beneath it while it is shown.
        NGUITools.AddWidgetCollider(mTexture.gameObject);
        mTexture.gameObject.layer = LayerMask.NameToLayer("UI_UP");

        Texture2D _tex = new Texture2D(1, 1, TextureFormat.ARGB32, false);
        _tex.SetPixel(0, 0, mColor);
        _tex.Apply(false, true);

        mTexture.mainTexture = _tex;
        mTexture.type = UIBasicSprite.Type.Sliced;
        mTexture.alpha = 0;
        mTexture.anchorType = UIRect.AnchorType.Unified;
        mTexture.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
        mTexture.leftAnchor.target = mPanelRoot.gameObject.transform;
        mTexture.rightAnchor.target = mPanelRoot.gameObject.transform;
        mTexture.topAnchor.target = mPanelRoot.gameObject.transform;
        mTexture.bottomAnchor.target = mPanelRoot.gameObject.transform;
    }

    private void DoCallBack()
    {
        if (this.mEndCallBack != null)
        {
            this.mEndCallBack.Call();
            // Disposing and clearing the reference after the call means any later call does
            // nothing.
            if (this.mEndCallBack != null)
            {
                this.mEndCallBack.Dispose();
                this.mEndCallBack = null;
            }
        }
    }

    public void Destroy()
    {
        if (mPanelRoot != null)
        {
            // The panel is parented under the UI root, not under this object, so it has to be
            // destroyed separately.
            Destroy(mPanelRoot.gameObject);
            mPanelRoot = null;
        }

        mTexture = null;
        Destroy(this.gameObject);
    }

    private void Update()
    {
        if (mTexture != null && mPastTime <= mDuration)
        {
            this.mPastTime += Time.deltaTime;
            // Sin of pi times progress goes 0 to 1 to 0; for example, with a 2 s duration, alpha
            // is 1 at 1 s and 0 at 2 s.
            var _alpha = Mathf.Lerp(0, 1, Mathf.Sin(this.mSpeed * this.mPastTime * Mathf.PI));
            mTexture.alpha = _alpha;
        }
        else
        {
            DoCallBack();
            Destroy();
        }
    }
}
