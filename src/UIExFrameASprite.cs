/*
 * Animates an NGUI sprite by cycling its spriteName through a list of frame names at a fixed
 * interval, and loads its atlas by name instead of by reference. Setting AtlasName marks the
 * sprite dirty, so the next OnUpdate reruns OnStart. OnStart either loads the atlas at once
 * through InitAtlas (in edit mode or with ignoreBatch) or queues the sprite with ResCommon. Once
 * an atlas is assigned, InitAfterLoadAtlas applies the gray material, resumes playback and fires
 * the C# and Lua load callbacks. Clear reports the released atlas through the static
 * ReduceAtlasCountHandler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class UIExFrameASprite : UISprite
{
    /// <summary>
    /// Once stops on the last frame, Loop wraps back to frame 0, and None keeps OnUpdate from
    /// advancing frames at all.
    /// </summary>
    public enum PlayStyle
    {
        Once,
        Loop,
        None
    }
    public delegate void ReduceAtlasCountDelegate(UIExFrameASprite sprite, string name);
    /// <summary>
    /// Static hook that Clear calls with the atlas name just before the sprite drops its atlas
    /// reference.
    /// </summary>
    public static ReduceAtlasCountDelegate ReduceAtlasCountHandler;

    [DoNotToLua]
    public voidDelegate ResLoadCallback = null;
    /// <summary>
    /// Lua function called after each atlas load; Clear disposes it and sets it to null.
    /// </summary>
    public LuaFunction resLoadCallback = null;

    /// <summary>
    /// Frame names in play order; index 0 is the frame that SpriteName overwrites.
    /// </summary>
    public List<string> mSprites = new List<string>();
    int currentFrame = 0;
    int delTime = 0;
    float mSecTime = 0;
    /// <summary>
    /// Cached frame count that OnUpdate uses to decide whether to animate; AddSprite, RemoveSprite
    /// and OnStart refresh it from mSprites.
    /// </summary>
    int mSpriteCount = 0;

    [SerializeField]
    private PlayStyle mPlayStyle = PlayStyle.Loop;

    /// <summary>
    /// Seconds each frame stays on screen; the default gives about three frames per second.
    /// </summary>
    public float mIntervalSec = 0.3333f;
    /// <summary>
    /// Starts true, so nothing animates until Play runs, which OnInit does once both frames and an
    /// atlas exist.
    /// </summary>
    private bool mStopPlaying = true;

    [NonSerialized]
    public bool dirty = true;
    bool mGray = false;

    [SerializeField]
    string mAtlasName = string.Empty;
    [NonSerialized]
    public bool ignoreBatch = false;

    public UIExFrameASprite()
        : base()
    {

    }

    public bool Gray
    {
        get
        {
            return mGray;
        }
        set
        {
            // Returning early on an unchanged value avoids rebinding the panel for nothing.
            if (value == mGray)
            {
                return;
            }
            mGray = value;
            InitGray();
        }
    }

    void InitGray()
    {
        // Nothing happens until the atlas is loaded; InitAfterLoadAtlas calls this again after
        // loading if Gray is set.
        if (atlas == null || atlas.texture == null || atlas.spriteMaterial == null)
        {
            return;
        }
        if (atlas.grayMaterial == null)
        {
            // The gray material is created once and cached on the atlas, so every sprite using
            // that atlas shares it. Its shader is looked up by the sprite shader's name with
            // "_Gray" appended.
            atlas.grayMaterial = new UnityEngine.Material(ResCommon.instance.findShader(atlas.spriteMaterial.shader.name+"_Gray", true));
            if (atlas.grayMaterial == null)
            {
                return;
            }
            atlas.grayMaterial.mainTexture = atlas.texture;

            if (Application.isPlaying)
            {
                // This shader variant samples separate alpha textures, so they are copied over
                // from the normal sprite material, at play time only.
                if (atlas.grayMaterial.shader.name.Contains("Transparent_Colored_ETC_Alpha_using_R_channel"))
                {
                    atlas.grayMaterial.SetTexture("_AlphaTex", atlas.spriteMaterial.GetTexture("_AlphaTex"));
                    atlas.grayMaterial.SetTexture("_AlphaTex2", atlas.spriteMaterial.GetTexture("_AlphaTex2"));
                }
            }
        }
        // Rebinding makes the panel pick up the material that the material getter now returns.
        RebindPanel();
    }

    public override Material material
    {
        get
        {
            if (mGray)
            {
                return atlas != null ? atlas.grayMaterial : null;
            }
            else
            {
                return atlas != null ? atlas.spriteMaterial : null;
            }
        }
    }

    public PlayStyle playStyle
    {
        get
        {
            return mPlayStyle;
        }
        set
        {
            mPlayStyle = value;
            // Any assignment resumes playback, but None still never advances frames.
            Play();
        }
    }

    public int spriteCount
    {
        get
        {
            return mSprites.Count;
        }
    }

    public string AtlasName
    {
        get
        {
            return mAtlasName;
        }
        set
        {
            if (mAtlasName != value)
            {
                // Clear runs before the name changes, so the handler is told about the old atlas
                // and the old frame list is discarded.
                Clear();
                atlas = null;
                mAtlasName = value;
                spriteName = string.Empty;
                dirty = true;
                MarkAsChanged();
            }
        }
    }

    public string SpriteName
    {
        get
        {
            return spriteName;
        }
        set
        {
            spriteName = value;
            // Only frame 0 is replaced; any later frames stay in the list.
            if (mSprites.Count > 0)
            {
                mSprites[0] = value;
            }
            else
            {
                mSprites.Add(value);
                mSpriteCount = 1;
            }
        }
    }

    public static UIExFrameASprite Create(string name, GameObject parent)
    {
        GameObject go = new GameObject();
        // This name is temporary, because setting sprite.name below renames the GameObject.
        go.name = "Label";
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }

        UIExFrameASprite sprite = go.AddComponent<UIExFrameASprite>();
        sprite.name = name;
        sprite.PerfectAfterLoad = true;
        return sprite;
    }

    protected override void OnRelease()
    {
        this.Clear();
    }

    public static UIExFrameASprite Create(string name, GameObject parent, string atlas, string sprite)
    {
        // The pooled path needs a parent to attach to, so it returns null without one.
        if (parent == null)
        {
            return null;
        }
        UIExFrameASprite exSprite = ResCommon.instance.getSpriteFromPool();
        if (exSprite != null)
        {
            Transform t = exSprite.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            // AtlasName is set before SpriteName because changing the atlas clears the frame list,
            // which SpriteName then refills with the single frame.
            exSprite.AtlasName = atlas;
            exSprite.name = name;
            exSprite.SpriteName = sprite;
            exSprite.PerfectAfterLoad = true;
            exSprite.depth = NGUITools.CalculateNextDepth(parent);
            exSprite.panel = null;
            return exSprite;
        }
        else
        {
            exSprite = Create(name, parent);
            exSprite.AtlasName = atlas;
            exSprite.depth = NGUITools.CalculateNextDepth(parent);
            // With an empty list and an empty spriteName, AddSprite makes this name both the
            // displayed sprite and the only frame.
            exSprite.AddSprite(sprite);
            return exSprite;
        }
    }

    public void Clear()
    {
        if (ReduceAtlasCountHandler != null && this.atlas != null)
        {
            ReduceAtlasCountHandler(this, atlas.name);
        }
        this.atlas = null;
        if (this.resLoadCallback != null)
        {
            this.resLoadCallback.Dispose();
            this.resLoadCallback = null;
        }
        this.mSprites.Clear();
    }

    public void OnInit()
    {
        // Playback resumes only when there is something to show and an atlas to draw it from.
        if (mSprites.Count > 0 && atlas != null)
        {
            Play();
        }
    }

    public void ChangeSprite(int index, string spriteName)
    {
        if(index >= mSprites.Count || index < 0)
        {
            return;
        }
        mSprites[index] = spriteName;
        // A single-frame sprite shows the change at once. With more frames, the new name appears
        // when the animation reaches that index.
        if (mSprites.Count == 1)
        {
            this.spriteName = spriteName;
        }
    }

    public void AddSprite(string sp)
    {
        // On the first add, a spriteName that is already set becomes frame 0. For example,
        // spriteName "a" followed by AddSprite("b") gives ["a","b"] and a count of 2. With no
        // spriteName, sp becomes the displayed name and the only frame.
        if (mSprites.Count == 0)
        {
            if (!string.IsNullOrEmpty(spriteName))
            {
                mSprites.Add(spriteName);
            }
            else
            {
                spriteName = sp;
            }
        }
        mSprites.Add(sp);
        mSpriteCount = mSprites.Count;
    }

    public void RemoveSprite(string spriteName)
    {
        // List.Remove drops only the first matching name.
        mSprites.Remove(spriteName);
        mSpriteCount = mSprites.Count;
        if (mSprites.Count == 0)
        {
            this.spriteName = string.Empty;
        }
    }

    public void SetIntervalSec(float sec)
    {
        this.mIntervalSec = sec;
    }

    public void Play()
    {
        mStopPlaying = false;
    }

    public void Stop()
    {
        mStopPlaying = true;
    }

    protected override void Awake()
    {
        // Clearing the atlas before base.Awake means it is always resolved by name through
        // InitAtlas.
        atlas = null;
        base.Awake();
    }

    /// <summary>
    /// For example, with cnt 3 and currentFrame 2, the frame becomes 3. Loop then resets it to 0.
    /// Once stops playback and leaves it at 3, so the bounds check returns and the last frame stays
    /// on screen.
    /// </summary>
    void PlayNextFrame(int cnt)
    {
        ++currentFrame;
        if (currentFrame >= cnt)
        {
            if (mPlayStyle == PlayStyle.Once)
            {
                Stop();
            }
            else
            {
                currentFrame = 0;
            }
        }
        // Guards against mSpriteCount being larger than the list.
        if (mSprites.Count <= currentFrame)
        {
            return;
        }
        spriteName = mSprites[currentFrame];
    }

    [DoNotToLua]
    public void InitAfterLoadAtlas()
    {
        MarkAsChanged();
        if (Gray)
        {
            InitGray();
        }
        OnInit();
        // Both callbacks fire on every atlas load, not only the first.
        if (ResLoadCallback != null)
        {
            ResLoadCallback();
        }
        if (resLoadCallback != null)
        {
            resLoadCallback.Call();
        }
    }

    [DoNotToLua]
    public void InitAtlas()
    {
        // Loading happens only when an atlas name is set and either no atlas is held or the sprite
        // is dirty.
        if (!string.IsNullOrEmpty(mAtlasName) && (atlas == null || dirty))
        {
            UIAtlas newAtlas = null;
            if (Application.isPlaying)
            {
                // The delegate returns if the object has been destroyed. Otherwise it fetches the
                // atlas again only while atlas is still null, so InitAfterLoadAtlas is not
                // repeated when the direct return below already assigned one.
                newAtlas = ResCommon.instance.getAtlas(this.gameObject, mAtlasName, delegate ()
                {
                        //some logic code may have destroyed this object.
                        if (this == null || this.gameObject == null)
                {
                    return;
                        }
                {
                        //below code can't be remove, because some logic code may make the atlas is null again in first step load.
                        if (atlas == null)
                    {
                            atlas = ResCommon.instance.getAtlas(this.gameObject, mAtlasName, null);
                            if (atlas == null)
                        {
                                UIHelper.Log("Can't find Atlas {0}", AtlasName);
                                return;
                            }
                            this.InitAfterLoadAtlas();
                        }
                    }
                });
            }
            else
            {
                newAtlas = UILoader.instance.GetResource<UIAtlas>(mAtlasName);
            }
            // An atlas returned directly is applied and initialized right away.
            if (newAtlas != null)
            {
                atlas = newAtlas;
            this.InitAfterLoadAtlas();
        }
    }
    }
    protected override void OnStart()
    {
        // OnInit runs first, so a sprite that already has an atlas and frames resumes playing
        // before any reload.
        OnInit();
        if (!Application.isPlaying)
        {
            InitAtlas();
        }
        if (ignoreBatch)
        {
            InitAtlas();
        }
        else if(dirty && !string.IsNullOrEmpty(AtlasName))
        {
            // Unless ignoreBatch is set, a dirty play-mode sprite has its atlas load deferred to
            // ResCommon's queue instead of loading here.
            ResCommon.instance.pushSpriteIntoCreateContentList(this);
        }
        mSpriteCount = mSprites.Count;
        // Clearing dirty stops OnUpdate from rerunning OnStart each frame.
        dirty = false;
        base.OnStart();
    }

    public void ResetToBegin()
    {
        currentFrame = 0;
    }
    protected override void OnUpdate()
    {
        if (dirty)
        {
            OnStart();
        }
        base.OnUpdate();

        if (mSprites == null)
        {
            return;
        }
        if (!mStopPlaying && mPlayStyle != PlayStyle.None && mSpriteCount > 1)
        {
            // For example, with an interval of 0.3333 and a deltaTime of 0.1, the fourth update
            // reaches 0.4 and advances one frame. The timer then resets to 0, and the 0.0667
            // overshoot is discarded.
            mSecTime += Time.deltaTime;
            if (mSecTime > mIntervalSec)
            {
                mSecTime = 0;
                PlayNextFrame(mSpriteCount);
            }
        }
    }
}
