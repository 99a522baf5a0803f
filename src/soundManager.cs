/*
 * Plays background music, pooled UI sounds and sounds on game objects, loading clips from asset
 * bundles and caching them by name. Constructing the singleton builds a persistent "Sound" root
 * with an AudioListener, one looping background source and ten UI sources indexed 0–9. On a cache
 * miss, GetClip starts an asynchronous batch load of "sound/{name}.unity3d", passing the name,
 * sound type, loop flag and target source as loader parameters. SoundCompleted reads those
 * parameters back, caches the clip where the type allows and plays it. Stop methods clear the
 * source's clip, and the resume methods only unpause sources that still hold a clip.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class soundManager : Singleton<soundManager> {
	public enum SoundType
	{
		SOUND_DEFAULT,
		SOUND_BG,
		SOUND_OBJECT,
	}

	/// <summary>
	/// Static, so every method reaches the one background source created by Init.
	/// </summary>
	static AudioSource BackGroundSource;

    //保存ui播放声音的AudioSource列表
    static int UISourceNum = 10;

    //清理缓存声音
    float mLastClearAudioClipTime = 0;
    float cacheTime = 60.0f;    //60s清理一次

    /// <summary>
    /// Keyed by the name exactly as callers pass it, folders included; cache hits skip the asset
    /// load and play at once.
    /// </summary>
    Dictionary<string, AudioClip> SoundCacheList = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Per-name counters that TryClearOutDataClip reads and decrements to decide which cached clips
    /// to drop.
    /// </summary>
    Dictionary<string, int> SoundUsedCount = new Dictionary<string, int>();
    /// <summary>
    /// Keys 0 to UISourceNum - 1, matching the sourceIndex callers may pass to the UI methods.
    /// </summary>
    Dictionary<int, AudioSource> UISourceList = new Dictionary<int, AudioSource>();

    float BGvolume = 1f;
    float BGpitch = 1f;
    float volume = 1f;
    float pitch = 1f;

    public soundManager()
    {
        // Init runs inside the constructor, so each constructed instance creates its own set of
        // audio GameObjects.
        Init();
    }

    public static soundManager GetInstance()
    {
        return Singleton<soundManager>.GetInstance();
    }

    private void Init()
    {
        GameObject SourceRoot = new GameObject("Sound");
        SourceRoot.AddComponent<AudioListener>();
        Object.DontDestroyOnLoad(SourceRoot);

        GameObject bgsrc = new GameObject("BackGroundMusic");
        BackGroundSource = bgsrc.AddComponent<AudioSource>() as AudioSource;
        BackGroundSource.volume = BGvolume;
        BackGroundSource.pitch = BGpitch;
        // Looping by default, but PlayBGMusic sets loop from its isloop argument when the clip
        // arrives.
        BackGroundSource.loop = true;
        bgsrc.transform.parent = SourceRoot.transform;

        GameObject uisrc = new GameObject("UISound");
        // All pooled sources are components on the single "UISound" object; their fixed dictionary
        // index is what lets callers target one by number.
        for (int i = 0; i < UISourceNum; i++)
        {
            AudioSource source = uisrc.AddComponent<AudioSource>() as AudioSource;
            source.volume = volume;
            source.pitch = pitch;
            source.loop = false;
            source.transform.parent = SourceRoot.transform;

            UISourceList.Add(i, source);
        }

        // Starts the timer that TryClearOutDataClip compares against cacheTime.
        mLastClearAudioClipTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 设置背景乐音量
    /// </summary>
    public void SetBGMusicVolume(float value)
    {
        // Sets only the live source; BGvolume is not updated.
        BackGroundSource.volume = value;
    }

    /// <summary>
    /// 设置音效音量
    /// </summary>
    public void SetSoundVolume(float value)
    {
        for (int i = 0; i < UISourceNum; i++)
        {
            // Changes the pooled UI sources. Object sounds take this.volume, which is stored
            // below.
            UISourceList[i].volume = value;
        }
        volume = value;
    }

    /// <summary>
    /// 停止游戏背景音乐
    /// </summary>
    public void StopBgSound()
    {
        BackGroundSource.Stop();
    }

    /// <summary>
    /// 停止所有声音
    /// </summary>
    public void StopAllSound()
    {
        // Clearing each clip after stopping keeps ResumeAllSound from restarting these sources.
        for (int i = 0; i < UISourceNum; i++)
        {
            UISourceList[i].Stop();
            UISourceList[i].clip = null;
        }
        BackGroundSource.Stop();
        BackGroundSource.clip = null;
    }

    /// <summary>
    /// 暂停播放所有声音
    /// </summary>
    public void PauseAllSound()
    {
        for (int i = 0; i < UISourceNum; i++)
        {
            if (UISourceList[i].isPlaying)
            {
                UISourceList[i].Pause();
            }
        }
        // Paused without an isPlaying check, unlike the UI sources.
        BackGroundSource.Pause();
    }

    /// <summary>
    /// 恢复播放暂停的所有声音
    /// </summary>
    public void ResumeAllSound()
    {
        for (int i = 0; i < UISourceNum; i++)
        {
            // Resumes any paused UI source that still holds a clip. A source that was stopped (clip
            // cleared) is skipped, and a finished non-looping clip still assigned is not unpaused.
            if (UISourceList[i].clip)
            {
                UISourceList[i].UnPause();
            }
        }

        if (BackGroundSource.clip)
        {
            BackGroundSource.UnPause();
        }
    }

    /// <summary>
    /// 清空缓存区
    /// </summary>
    public void CleanupCache()
    {
        SoundCacheList.Clear();
    }

    public void SwitchSound( bool isActive )
    {
        for (int i = 0; i < UISourceNum; i++)
        {
            // A disabled source fails isActiveAndEnabled, so getSource skips it while sounds are
            // switched off.
            UISourceList[i].enabled = isActive;
            // Clearing the clip keeps ResumeAllSound from resuming these sources after a switch.
            UISourceList[i].clip = null;
        }
    }

    public void SwitchMusic( bool isActive )
    {
        BackGroundSource.enabled = isActive;
    }

    /// <summary>
    /// 播放UI声音
    /// </summary>
    /// <param name="audioname">音频路径</param>
    /// <param name="isloop">是否循环</param>
    /// <param name="sourceIndex">若传-1,则按照优先级自动查找空闲的AudioSource</param>
    public void PlayUISound(string audioname, bool isloop, int sourceIndex = -1)
    {
        if(string.IsNullOrEmpty(audioname)) return;

        AudioClip clip = null;
        AudioSource source = null;

        //查找用于播放UI声音的AudioSource
        if (sourceIndex < UISourceNum && sourceIndex >= 0)
        {
            source = UISourceList[sourceIndex];
        }
        else
        {
            source = getSource();
        }

        // When all ten sources are busy or disabled the sound is dropped silently.
        if (source == null)
        {
            return;
        }

        //是否存在缓存
        if (SoundCacheList.ContainsKey(audioname))
        {
            clip = SoundCacheList[audioname];
            source.clip = clip;
            source.loop = isloop;
            source.Play();
        }
        else
        {
            GetClip(audioname, SoundType.SOUND_DEFAULT, source, isloop);
        }
    }

    /// <summary>
    /// 暂停播放UI声音
    /// </summary>
    /// <param name="sourceIndex">指定AudioSource index指定</param>
    public void PauseUISound(int sourceIndex)
    {
        if (sourceIndex < UISourceNum && sourceIndex >= 0)
        {
            AudioSource source = UISourceList[sourceIndex];
            //停止当前播放的声音
            if (source.isPlaying)
            {
                source.Pause();
            }
        }
    }

    /// <summary>
    /// 停止播放UI声音
    /// </summary>
    /// <param name="sourceIndex">指定AudioSource index指定</param>
    public void StopUISound(int sourceIndex)
    {
        if(sourceIndex < UISourceNum && sourceIndex >= 0)
        {
            AudioSource source = UISourceList[sourceIndex];
            //停止当前播放的声音
            if (source.isPlaying)
            {
                // Only a playing source is stopped and cleared; a paused one keeps its clip and
                // can still be resumed.
                source.Stop();
                source.clip = null;
            }
        }
    }

    /// <summary>
    /// 获取可用的音频源
    /// </summary>
    /// <returns></returns>
    private AudioSource getSource()
    {
        // Scans in index order, so the lowest-numbered enabled, idle source wins.
        for (int i = 0; i < UISourceNum; i++ )
        {
            AudioSource source = UISourceList[i];
            if (source.isActiveAndEnabled && !source.isPlaying)
            {
                return source;
            }
        }

        return null;
    }

    /// <summary>
    /// 游戏背景音乐
    /// </summary>
    /// <param name="audioname">音频名称</param>
    /// <param name="isloop">是否循环</param>
    public void PlayBGMusic(string audioname, bool isloop)
    {
        // Background music is never cached, so each call loads its bundle again.
        GetClip(audioname, SoundType.SOUND_BG, BackGroundSource, isloop);
    }

    /// <summary>
    /// 暂停背景音乐播放
    /// </summary>
    public void PauseBGMusic()
    {
        if (BackGroundSource.isPlaying)
        {
            BackGroundSource.Pause();
        }
    }

    /// <summary>
    /// 停止背景音乐播放
    /// </summary>
    public void StopBGMusic()
    {
        if (BackGroundSource)
        {
            BackGroundSource.Stop();
            BackGroundSource.clip = null;
        }
    }

    /// <summary>
    /// 恢复播放背景音乐
    /// </summary>
    public void ResumeBGMusic()
    {
        if (BackGroundSource.clip)
        {
            BackGroundSource.Play();
        }
    }

    /// <summary>
    /// 播放音乐
    /// </summary>
    /// <param name="clip"></param>
    /// <param name="isloop"></param>
    /// <param name="source"></param>
    void Play(AudioClip clip, bool isloop, AudioSource source)
    {
        if (clip == null || source == null)
        {
            return;
        }
        source.clip = clip;
        source.loop = isloop;
        source.Play();
    }

    /// <summary>
    /// 游戏Object上播放音效
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="audioname"></param>
    /// <param name="isloop"></param>
    public void PlayObjectSound(GameObject obj, string audioname, bool isloop)
    {
        // An empty name passes this check, but GetClip returns early for it, so on a cache miss
        // nothing plays, though an AudioSource may already have been added to obj.
        if (null == obj || null == audioname)
            return;

        AudioSource source = obj.GetComponent<AudioSource>();
        AudioClip clip = null;

        if (null == source)
        {
            source = obj.AddComponent<AudioSource>();
        }

        if (SoundCacheList.ContainsKey(audioname))
        {
            clip = SoundCacheList[audioname];
            source.clip = clip;
            source.loop = isloop;
            // Object sources get the shared effect volume each time they play, so SetSoundVolume
            // takes effect on their next sound.
            source.volume = this.volume;
            source.Play();
        }
        else
        {
            GetClip(audioname, SoundType.SOUND_OBJECT, source, isloop);
        }
    }

    /// <summary>
    /// 游戏Object上停止播放音效
    /// </summary>
    /// <param name="obj"></param>
    public void StopObjectSound(GameObject obj)
    {
        AudioSource source = obj.GetComponent<AudioSource>();
        
        if (null == source)
            return;

        if (source.isPlaying)
        {
            source.Stop();
            source.clip = null;
        }
    }

    /// <summary>
    /// 游戏Object上暂停播放音效
    /// </summary>
    /// <param name="obj"></param>
    public void PauseObjectSound(GameObject obj)
    {
        AudioSource source = obj.GetComponent<AudioSource>();

        if (null == source)
            return;

        if (source.isPlaying)
        {
            source.Pause();
        }
    }

    /// <summary>
    /// Object上重新播放音效
    /// </summary>
    /// <param name="obj"></param>
    public void ResumeObjectSound(GameObject obj)
    {
        AudioSource source = obj.GetComponent<AudioSource>();

        if (null == source)
            return;

        if (source.clip)
        {
            source.UnPause();
        }
    }

    /// <summary>
    /// Used for SOUND_OBJECT loads so the asynchronously played clip also picks up the current
    /// effect volume.
    /// </summary>
    private void PlayObjectSound(AudioClip clip, bool isloop, AudioSource source)
    {
        source.clip = clip;
        source.loop = isloop;
        source.volume = this.volume;
        source.Play();
    }

    public void UnLoadSoundCache()
    {
        if (SoundCacheList.Count == 0)
        {
            return;
        }

        foreach (KeyValuePair<string, AudioClip> pair in SoundCacheList)
        {
            // allowDestroyingAssets true destroys the clip assets themselves, so any source still
            // holding one loses its clip.
            Object.DestroyImmediate(pair.Value, true);
        }

        SoundCacheList.Clear();
    }

    //----------------------------LuaPublic-------------------
    [NoToLuaAttribute]
    public void ClearSoundCache()
    {
        QLog.Log("[key-path] SoundManager to ClearSoundCache");
        // Stopping first clears the pooled and background sources before their clips are destroyed
        // below.
        StopAllSound();
        UnLoadSoundCache();
    }

    private void GetClip(string audioname, SoundType type, AudioSource source, bool isloop = false)
    {
        if (string.IsNullOrEmpty(audioname))
            return;

        // Reuses a shared StringBuilder, so it must be emptied first. Example: "ui/click" becomes
        // "sound/ui/click.unity3d" before Util.GetAssetPath maps it.
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("sound/{0}.unity3d", audioname);
        string assetName = Util.GetAssetPath(CommonConst.StringBuffer.ToString());

        WWWLoaderBatch.BatchComplete batchComplete = SoundCompleted;
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(batchComplete, assetName, null);
        DependentWWWAssetLoader loader = BatchManager.instance.AddDependentLoaderToBatch(batch, assetName, null, null, AssetPRI.DownloadPRI_Common);
        // SoundCompleted reads these parameters by position: 0 name, 1 type, 2 loop flag, 3
        // source, so the order here must match.
        loader.MainLoader.assetParams.Clear();
        loader.MainLoader.assetParams.Add(audioname);
        loader.MainLoader.assetParams.Add(type);
        loader.MainLoader.assetParams.Add(isloop);
        loader.MainLoader.assetParams.Add(source);

        batch.CmpInsertElementToBatch();
    }

    private void SoundCompleted(WWWLoaderBatch batch)
    {
        if (!WWWLoaderBatch.CheckBatchValid(batch))
            return;

        // Only single-loader batches are handled; others return without playing or lowering
        // BatchRefCount.
        if (batch.dependentLoaderQueue.Count > 1)
        {
            return;
        }

        DependentWWWAssetLoader loader = batch.dependentLoaderQueue[0];

        SoundType type = (SoundType)loader.MainLoader.assetParams[1];
        string audioName = loader.MainLoader.assetParams[0].ToString();
        string subAudioName = string.Empty;
        // The asset inside the bundle is named by the last path segment only, e.g. "ui/click"
        // loads "click".
        if (!audioName.Contains("/"))
        {
            subAudioName = audioName;
        }
        else
        {
            subAudioName = audioName.Substring(audioName.LastIndexOf('/') + 1);
        }

        AudioClip clip = loader.MainLoader.Load(subAudioName) as AudioClip;
        bool isloop = (bool)loader.MainLoader.assetParams[2];
        AudioSource source = loader.MainLoader.assetParams[3] as AudioSource;
        // This return also skips the BatchRefCount decrement at the end.
        if (null == source)
        {
            QLog.LogWarning("Audio Source param is null");
            return;
        }

        switch (type)
        {
            case SoundType.SOUND_DEFAULT:
                if (!SoundCacheList.ContainsKey(audioName))
                {
                    SoundCacheList.Add(audioName, clip);
                }
                Play(clip, isloop, source);
                break;
            case SoundType.SOUND_OBJECT:
                // Looping object sounds are not cached, so replaying one loads its bundle again.
                if (!isloop && !SoundCacheList.ContainsKey(audioName))
                {
                    SoundCacheList.Add(audioName, clip);
                }
                PlayObjectSound(clip, isloop, source);
                break;
            case SoundType.SOUND_BG:
                Play(clip, isloop, source);
                break;
            default:
                QLog.LogWarning("Sound Type is error");
                break;
        }

        // Lowered only after a clip was handled; the early returns above leave the count
        // unchanged.
        batch.BatchRefCount--;
    }

    /// <summary>
    /// Runs at most once per cacheTime seconds. A name whose counter is at or below zero is dropped
    /// from both dictionaries; others lose one. Example: a counter of 2 becomes 1, then 0, and is
    /// removed on the third sweep. Cached clips with no counter entry are never touched.
    /// </summary>
    private void TryClearOutDataClip()
    {
        float nowTime = Time.realtimeSinceStartup;
        if ((nowTime - mLastClearAudioClipTime) > cacheTime)
        {
            mLastClearAudioClipTime = nowTime;

            if (SoundCacheList.Count <= 0)
            {
                return;
            }

            List<string> removeList = new List<string>();
            List<string> priorityList = new List<string>();
            //销毁没有引用的数据
            Dictionary<string, int>.Enumerator enumer = SoundUsedCount.GetEnumerator();
            while (enumer.MoveNext())
            {
                string key = enumer.Current.Key;
                int value = enumer.Current.Value;

                if (value <= 0)
                {
                    removeList.Add(key);
                    SoundCacheList.Remove(key);
                }
                else
                {
                    priorityList.Add(key);
                }
            }
            enumer.Dispose();

            //优先减一
            foreach (string s in removeList)
            {
                SoundUsedCount.Remove(s);
            }

            for (int i = 0; i < priorityList.Count; i++)
            {
                SoundUsedCount[priorityList[i]] -= 1;
            }
        }
    }

    public void Play3DSound(string clipName, Vector3 pos, float maxDistance, float minDistance)
    {
        Audio3D audio3D = new Audio3D(clipName, pos, maxDistance, minDistance);
        audio3D.Play();
    }

    public void CleanAll3DSound()
    {
        if (Audio3D.root)
        {
            // Object.Destroy takes effect only at the end of the frame, so the static field is set
            // to null right away instead of waiting for Unity's null check to report it destroyed.
            Object.Destroy(Audio3D.root);
            Audio3D.root = null;
        }
    }
}
