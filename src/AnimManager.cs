/*
 * Drives a Unity Animator for one model. OnInit takes the Animator from the entity's instance and
 * caches each controller clip's length by name, and CheckAnimation, GetAnimateLength and
 * RegisterAnimCallback test names against that cache. PlayAnimation fills a shared scratch
 * AnimationData, ChangeAnimation decides whether the request changes anything, and
 * PlayAnimationImpl plays or cross-fades it and records it in mCurAnimData before the entity is
 * told of the change. Callback objects are grouped per animation name, and the group for the
 * animation just played becomes the current list. Update, called each frame, fires callbacks from
 * that list by normalized time.
 */
using System;
using System.Collections.Generic;
using Foundation;
using UnityEngine;

/// <summary>
/// Describes one play request or the state last played; methods take it by ref so they read and
/// write the caller's instance in place.
/// </summary>
public struct AnimationData
{
    public String AnimationName;
    public float AnimationSpeed;
    public WrapMode AnimWrapMode;
    public bool IsCrossFade;
    public float StartTime;
    public float FadeTime;
    public int layer;
    public float CurrentFrame;

    public void Reset()
    {
        AnimationName = null;
        AnimationSpeed = 1;
        AnimWrapMode = WrapMode.Default;
        IsCrossFade = false;
        StartTime = 0;
        FadeTime = 0;
        layer = 0;
        // -1 never equals Time.frameCount, so after Reset IsPlayingState is not blocked by a stale
        // start frame.
        CurrentFrame = -1;
    }
}

public class AnimManager
{
    // Current Animations' information
    private AnimationData mCurAnimData = new AnimationData();

    /// <summary>
    /// Scratch request reused by every PlayAnimation call across all instances; ChangeAnimation
    /// receives it by ref and only copies fields out of it.
    /// </summary>
    private static AnimationData msTmpAnimationData = new AnimationData();

    /// <summary>
    /// Null until OnInit gets a non-null entity; ChangeAnimation refuses to play while it is null.
    /// </summary>
    private ModelData mEntity;

    private Animator mAnimation;
    /// <summary>
    /// Callbacks per animation name; created on first registration and discarded by Reset, with
    /// each object released.
    /// </summary>
    private Dictionary<string, List<ModelData.AnimCBObject>> mAnimCallBackDic;
    /// <summary>
    /// The list in mAnimCallBackDic for the animation last played, shared by reference, or null
    /// when that animation has none.
    /// </summary>
    private List<ModelData.AnimCBObject> mCurAnimCallBackList;
    /// <summary>
    /// Clip name to length in seconds, taken from the controller; stays null when OnInit finds no
    /// Animator or controller.
    /// </summary>
    private Dictionary<string, float> mClipList;
    public AnimManager()
    {
    }

    /// <summary>
    /// Hash of the Animator bool parameter "loopPlay", which PlayAnimationImpl sets true for
    /// looping requests and false otherwise.
    /// </summary>
    static int _loopPlay = Animator.StringToHash("loopPlay");
    /// <summary>
    /// Clears the current list before releasing the callback objects, so Update no longer walks
    /// released entries; OnInit must run again before playback works.
    /// </summary>
    public void Reset()
    {
        mCurAnimData.Reset();
        mAnimation = null;
        mEntity = null;
        mCurAnimCallBackList = null;
        ClearAllAnimCallBack();
        mClipList = null;
    }

    /// <summary>
    /// Releases every callback object in every list, then drops the dictionary; Update checks for
    /// this null to stop iterating when a callback triggered it.
    /// </summary>
    void ClearAllAnimCallBack()
    {
        if (mAnimCallBackDic != null)
        {
            var iter = mAnimCallBackDic.GetEnumerator();
            while (iter.MoveNext())
            {
                var list = iter.Current.Value;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; ++i)
                    {
                        list[i].Release();
                    }
                }
            }
            iter.Dispose();
        }
        mAnimCallBackDic = null;
    }
    public void OnInit(ModelData entity)
    {
        if(entity != null)
        {
            mEntity = entity;
            mAnimation = entity.GetInstance().ObjAnimation;
            if(mAnimation != null && mAnimation.runtimeAnimatorController != null)
            {
                // CullUpdateTransforms lets the Animator skip writing transforms while the
                // renderers are not visible.
                mAnimation.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
                mClipList = new Dictionary<string, float>();
                // When a clip name appears twice, the first clip's length is kept.
                foreach (AnimationClip clip in mAnimation.runtimeAnimatorController.animationClips)
                { 
                    if(clip != null && !mClipList.ContainsKey(clip.name))
                    {
                        mClipList.Add(clip.name, clip.length);
                    }
                }
            }
        }
    }

    /// <summary>
    /// True only for the name last played, and not in the frame it was started. PlayAnimationImpl
    /// stores that frame in CurrentFrame, and in it the Animator's state info may still describe
    /// the previous state.
    /// </summary>
    bool IsPlayingState(string name)
    {
        return (mAnimation != null && mCurAnimData.AnimationName == name && mCurAnimData.CurrentFrame != Time.frameCount);
    }
    /// <summary>
    /// Walks backwards so RemoveAt does not shift unvisited entries. A callback fires once
    /// normalized time reaches its anim_time; for example, anim_time 0.5 fires on the first frame
    /// the time is at least 0.5. One-shot callbacks, and any without a script callback, are then
    /// disposed, released and removed. AnimCBLoop callbacks stay in the list but are blocked by
    /// have_already_called until their animation is played again.
    /// </summary>
    public void Update()
    {
        if (mCurAnimCallBackList != null && mCurAnimCallBackList.Count > 0)
        {
            var list = mCurAnimCallBackList;
            for (int i = list.Count - 1; i >= 0; --i)
            {
                var cb = list[i];
                if (!cb.have_already_called && IsPlayingState(cb.anim_name))
                {
                    if (GetCurrentAnimationNormalizedTime() >= cb.anim_time)
                    {
                        cb.have_already_called = true;
                        if (cb.lua_callback != null)
                        {
                            cb.lua_callback.Call();
                        }
                        // A callback may have caused Reset, which released every object, so stop
                        // before touching the list again.
                        if (mAnimCallBackDic == null) 
                        {
                            break;
                        }
                        else if(cb.lua_callback == null || cb.anim_mode != ModelData.AnimCBMode.AnimCBLoop)
                        {
                            if (cb.lua_callback != null)
                            {
                                cb.lua_callback.Dispose();
                                cb.lua_callback = null;
                            }
                            cb.Release();
                            list.RemoveAt(i);
                        }
                    }
                }
                // A callback that started another animation swaps the current list, so the old
                // index no longer applies.
                if (list != mCurAnimCallBackList)
                {
                    break;
                }
            }
        }
    }

    public string GetCurrenAnimationName()
    {
        return CurrentAnimName;
    }

    /// <summary>
    /// During a transition on layer 0 the target state's time is reported, so callbacks for the
    /// incoming animation can fire before the blend ends. Normalized time counts whole loops; for
    /// example, it reads 1.25 a quarter into a looping clip's second cycle.
    /// </summary>
    public float GetCurrentAnimationNormalizedTime()
    {
        if (mAnimation != null)
        {
            if (mAnimation.IsInTransition(0))
            {
                return mAnimation.GetNextAnimatorStateInfo(0).normalizedTime;
            }
            else
            {
                return mAnimation.GetCurrentAnimatorStateInfo(0).normalizedTime;
            }
        }
        else
        {
            QLog.LogError("[AnimManager] GetNormalize Failed!");
        }
        return 0;
    }

    public bool IsInPlayingState(String animName)
    {
        // Ordinal comparison against the recorded name; it reflects what was last requested, not
        // what the Animator reports.
        return String.Equals(CurrentAnimName, animName, StringComparison.Ordinal);
    }

    /// <summary>
    /// Refuses only a repeat of the same looping animation: both wrap modes are Loop, the names
    /// match and loopPlay is still true. Example: with "run" Loop playing, a new "run" Loop request
    /// gives false; if loopPlay has been cleared it gives true and the loop restarts.
    /// </summary>
    private bool CheckCanPlayNext(ref AnimationData curAnim, ref AnimationData nextAnim)
    {
        bool canPlay = (curAnim.AnimWrapMode != nextAnim.AnimWrapMode
             || curAnim.AnimWrapMode != WrapMode.Loop || !curAnim.AnimationName.Equals(nextAnim.AnimationName, StringComparison.Ordinal));
        if(!canPlay && mAnimation != null)
        {
            canPlay = (nextAnim.AnimWrapMode == WrapMode.Loop && !mAnimation.GetBool(_loopPlay));
        }
        return canPlay;
    }

    /// <summary>
    /// WrapMode.Default becomes ClampForever, and both the Default and True fade types cross-fade;
    /// any other fade type plays immediately. Returns false for an empty name or when
    /// ChangeAnimation declines.
    /// </summary>
    public bool PlayAnimation(String animName, float speedMultifer,float startTime = 0, WrapMode animWrapMode = WrapMode.Default,
        EAnimCrossFadeType fadeType = EAnimCrossFadeType.Default, float fadeTime = 0.3f, int layer = 0)
    {
        if (String.IsNullOrEmpty(animName))
            return false;

        msTmpAnimationData.AnimationName = animName;
        msTmpAnimationData.AnimationSpeed = speedMultifer;
        msTmpAnimationData.StartTime = startTime;
        msTmpAnimationData.FadeTime = fadeTime;
        msTmpAnimationData.layer = layer;

        if (animWrapMode != WrapMode.Default)
        {
            msTmpAnimationData.AnimWrapMode = animWrapMode;
        }
        else
        {
            msTmpAnimationData.AnimWrapMode = WrapMode.ClampForever;
        }
        
        if (fadeType == EAnimCrossFadeType.Default)
        {
            msTmpAnimationData.IsCrossFade = true;
        }
        else if (fadeType == EAnimCrossFadeType.True)
        {
            msTmpAnimationData.IsCrossFade = true;
        }
        else
        {
            msTmpAnimationData.IsCrossFade = false;
        }
        return ChangeAnimation(ref msTmpAnimationData);
    }

    /// <summary>
    /// Returns true whenever the entity exists and CheckCanPlayNext allows the change, even if
    /// PlayAnimationImpl could not find the clip; the entity is told of the previous and new names
    /// in either case.
    /// </summary>
    private bool ChangeAnimation(ref AnimationData nextAnim)
    {
        if (mEntity != null && CheckCanPlayNext(ref mCurAnimData, ref nextAnim))
        {
            String prevAnim = CurrentAnimName;

            PlayAnimationImpl(ref nextAnim);

            mEntity.OnAnimationChanged(prevAnim, nextAnim.AnimationName);

            return true;
        }
        return false;
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    private void WarningLogForNoAnim(String animName)
    {
        if (!mEntity.IsUsingDummy() && mAnimation == null)
        {
        }
    }
    /// <summary>
    /// mCurAnimData is updated even when the clip check fails, so the requested name becomes
    /// current.
    /// </summary>
    private bool PlayAnimationImpl(ref AnimationData nextAnimData)
    {
        bool isPlaySucceed = true;
        if (!CheckAnimation(nextAnimData.AnimationName))
        {
            isPlaySucceed = false;
        }
        else
        {
            // loopPlay is only written when the wrap mode changes, or when a Loop is requested
            // while the bool is false.
            if (mCurAnimData.AnimWrapMode != nextAnimData.AnimWrapMode || (nextAnimData.AnimWrapMode == WrapMode.Loop && !mAnimation.GetBool(_loopPlay)))
            {
                if (nextAnimData.AnimWrapMode == WrapMode.Loop)
                {
                    mAnimation.SetBool(_loopPlay,true);
                }
                else
                {
                    mAnimation.SetBool(_loopPlay,false);
                }
            }
            mAnimation.speed = nextAnimData.AnimationSpeed;
            // With nothing played before, there is no state to fade from, so the first animation
            // always starts with a hard Play.
            if (String.IsNullOrEmpty(mCurAnimData.AnimationName))
            {
                mAnimation.Play(nextAnimData.AnimationName,nextAnimData.layer,nextAnimData.StartTime);
            }
            else if (!nextAnimData.IsCrossFade)
            {
                mAnimation.Play(nextAnimData.AnimationName, nextAnimData.layer, nextAnimData.StartTime);
            }
            else
            {
                mAnimation.CrossFade(nextAnimData.AnimationName, nextAnimData.FadeTime, nextAnimData.layer, nextAnimData.StartTime);
            }
            // Selecting the list resets its flags, so AnimCBLoop callbacks can fire again during
            // this play.
            SetCurCallBackList(nextAnimData.AnimationName);
        }

        // Only wrap mode, name, speed and frame are copied; IsCrossFade, StartTime, FadeTime and
        // layer in mCurAnimData keep their earlier values.
        mCurAnimData.AnimWrapMode = nextAnimData.AnimWrapMode;
        mCurAnimData.AnimationName = nextAnimData.AnimationName;
        mCurAnimData.AnimationSpeed = nextAnimData.AnimationSpeed;
        mCurAnimData.CurrentFrame = Time.frameCount;
        return isPlaySucceed;
    }
    /// <summary>
    /// Plays on layer 0 from the start. It skips the CheckCanPlayNext test, the loopPlay update,
    /// the speed change and the entity notification, and leaves CurrentFrame unchanged.
    /// </summary>
    public void PlayAnimation(String animName)
    {
        if (String.IsNullOrEmpty(animName))
            return;


        if (CheckAnimation(animName))
        {
            mCurAnimData.AnimationName = animName;
            // mCurAnimData.IsCrossFade picks between a hard Play and a 0.3 second cross-fade;
            // PlayAnimationImpl does not copy this field, so it keeps the value Reset gave it.
            if (!mCurAnimData.IsCrossFade)
                mAnimation.Play(animName, 0, 0.0f);
            else
                mAnimation.CrossFade(animName, 0.3f, 0);
            SetCurCallBackList(animName);
        }
    }

    /// <summary>
    /// When the name has no entry, TryGetValue sets the current list to null, so Update has nothing
    /// to check.
    /// </summary>
    void SetCurCallBackList(string animName)
    {
        if (mAnimCallBackDic != null && mAnimCallBackDic.TryGetValue(animName, out mCurAnimCallBackList) && mCurAnimCallBackList != null)
        {
            for (int i = 0; i < mCurAnimCallBackList.Count; ++i)
            {
                mCurAnimCallBackList[i].have_already_called = false;
            }
        }
    }
    public void RestoreCurAnimation()
    {
        PlayAnimation(mCurAnimData.AnimationName);
    }

    /// <summary>
    /// Length in seconds of the cached clip. Returns 0 for unknown names, for "null" unless a clip
    /// has that name, and before OnInit.
    /// </summary>
    public float GetAnimateLength(string anim_name)
    {
        if (!CheckAnimation(anim_name))
        {
            return 0;
        }
        if(mClipList == null || !mClipList.ContainsKey(anim_name))
        {
            return 0;
        }
        return mClipList[anim_name];
    }

    /// <summary>
    /// Cross-fades layer 0 over length seconds without updating mCurAnimData or the callback list.
    /// </summary>
    public void SetAnimateCrossFade(string anim_name, float length)
    {
        if (!CheckAnimation(anim_name))
        {
            return;
        }
        mAnimation.CrossFade(anim_name, length, 0);
    }

    /// <summary>
    /// Only names with a cached clip are accepted. A list created here for the animation that is
    /// playing is not seen by Update until that animation is played again, because
    /// mCurAnimCallBackList still holds the earlier reference. With remove_all_old_same_animname,
    /// earlier callbacks for the same name are released and dropped first.
    /// </summary>
    public bool RegisterAnimCallback(ModelData.AnimCBObject anim_cb, bool remove_all_old_same_animname)
    {
        if (!CheckAnimation(anim_cb.anim_name))
        {
            return false;
        }
        if (mClipList == null || !mClipList.ContainsKey(anim_cb.anim_name))
        {
            return false;
        }
        if(mAnimCallBackDic == null)
        {
            mAnimCallBackDic = new Dictionary<string, List<ModelData.AnimCBObject>>();
        }
        List<ModelData.AnimCBObject> list;
        if (!mAnimCallBackDic.TryGetValue(anim_cb.anim_name, out list) || list == null)
        {
            list = new List<ModelData.AnimCBObject>();
            mAnimCallBackDic[anim_cb.anim_name] = list;
        }
        else if (remove_all_old_same_animname)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                list[i].Release();
            }
            list.Clear();
        }
        list.Add(anim_cb);
        return true;
    }

    /// <summary>
    /// Removes and releases only the first callback whose key matches ordinally, searching the
    /// lists in dictionary order. Lists are shared, so a match is also gone from the current list.
    /// </summary>
    public void UnRegisterAnimCallback(string key)
    {
        if (mAnimCallBackDic != null)
        {
            var iter = mAnimCallBackDic.GetEnumerator();
            while (iter.MoveNext())
            {
                var list = iter.Current.Value;
                if(list != null)
                {
                    bool break_out = false;
                    for (int i = 0; i < list.Count; ++i )
                    {
                        if (list[i].key.Equals(key, StringComparison.Ordinal))
                        {
                            list[i].Release();
                            list.RemoveAt(i);
                            break_out = true;
                            break;
                        }
                    }
                    if (break_out)
                    {
                        break;
                    }
                }
            }
            iter.Dispose();
        }
    }

    /// <summary>
    /// Stops the Animator without touching the stored speed, so ResumeAnimation can restore it.
    /// </summary>
    public void PauseAnimation()
    {
        if (mAnimation == null)
        {
            return;
        }
        mAnimation.speed = 0;
    }

    public void ResumeAnimation()
    {
        if (mAnimation == null)
        {
            return;
        }
        mAnimation.speed = mCurAnimData.AnimationSpeed;
    }

    public void SetAnimationSpeed(float speed)
    {
        if (mAnimation == null)
        {
            return;
        }

        mAnimation.speed = speed;
        // Storing the speed means a later ResumeAnimation keeps it.
        mCurAnimData.AnimationSpeed = speed;
    }
    public bool IsPalying()
    {
        return true;
    }

    public bool CheckAnimation(String animName)
    {
        // The name "null" passes without a cached clip as long as an Animator exists; any other
        // name must be in mClipList.
        return !String.IsNullOrEmpty(animName) && mAnimation != null && (animName == "null" || (mClipList != null && mClipList.ContainsKey(animName)));
    }

    private String CurrentAnimName
    {
        get { return mCurAnimData.AnimationName; }
    }
}
