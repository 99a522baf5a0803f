using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Wave dissolve of a model: drives the wave power down to 0 over duration at the given
/// frequency on the model's skinned materials, then calls Lua back and turns itself off.
/// </summary>
public class WaveFadeObject : MonoBehaviour
{
    private static int sWavePowerId = Shader.PropertyToID("_WavePower");
    private static int sWaveFreqId = Shader.PropertyToID("_WaveFreq");

    public float mWavePower;
    public float mWaveFreq;
    public float mDuration;
    private float mCurDuration;
    private ModelData mModel;
    private LuaFunction mCallBack;

    public void SetArg(ModelData model, float wavePower, float waveFreq, float duration, LuaFunction callBack)
    {
        // Only the latest call's callback can fire.
        if (mCallBack != null)
        {
            mCallBack.Dispose();
        }
        mModel = model;
        mWavePower = wavePower;
        mWaveFreq = waveFreq;
        mDuration = duration;
        mCurDuration = 0f;
        mCallBack = callBack;
        this.enabled = true;
        Apply(wavePower);
    }

    public void Update()
    {
        if (mModel == null)
        {
            this.enabled = false;
            return;
        }
        mCurDuration += Time.deltaTime;
        if (mCurDuration < mDuration)
        {
            Apply(mWavePower * (1f - mCurDuration / mDuration));
            return;
        }
        Apply(0f);
        LuaFunction cb = mCallBack;
        mCallBack = null;
        if (cb != null)
        {
            cb.Call();
            cb.Dispose();
        }
        this.enabled = false;
    }

    private void Apply(float power)
    {
        Instance inst = mModel != null ? mModel.GetInstance() : null;
        SkinnedMeshRenderer smr = inst != null ? inst.Renderer : null;
        if (smr == null)
        {
            return;
        }
        Material[] mats = smr.sharedMaterials;
        for (int i = 0; i < mats.Length; i++)
        {
            if (mats[i] != null)
            {
                mats[i].SetFloat(sWavePowerId, power);
                mats[i].SetFloat(sWaveFreqId, mWaveFreq);
            }
        }
    }

    public void OnDisable()
    {
        mModel = null;
        if (mCallBack != null)
        {
            mCallBack.Dispose();
            mCallBack = null;
        }
    }
}

/// <summary>Fixed life time of an effect prefab, used instead of measuring its particle systems.</summary>
public class ParticleTimeout : MonoBehaviour
{
    public float Timeout = 1f;
}

/// <summary>Effect that fires in several directions; DirectionWay is the number of ways.</summary>
public class EffectNWayMotion : MonoBehaviour
{
    public int DirectionWay = 1;
}

/// <summary>
/// A positional one-shot sound: loads "sound/{clip}.unity3d", plays it from an object at the
/// position under the shared root and removes the object when the clip ends.
/// </summary>
public class Audio3D
{
    public static GameObject root;

    private readonly string mClipName;
    private readonly Vector3 mPosition;
    private readonly float mMaxDistance;
    private readonly float mMinDistance;

    public Audio3D(string clipName, Vector3 pos, float maxDistance, float minDistance)
    {
        mClipName = clipName;
        mPosition = pos;
        mMaxDistance = maxDistance;
        mMinDistance = minDistance;
    }

    public void Play()
    {
        if (string.IsNullOrEmpty(mClipName))
        {
            return;
        }
        string url = Util.GetAssetPath(string.Format("sound/{0}.unity3d", mClipName));
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(OnLoaded, url, null);
        BatchManager.instance.AddDependentLoaderToBatch(batch, url, null, null, AssetPRI.DownloadPRI_Common);
        batch.CmpInsertElementToBatch();
    }

    private void OnLoaded(WWWLoaderBatch batch)
    {
        if (!WWWLoaderBatch.CheckBatchValid(batch))
        {
            return;
        }
        if (batch.dependentLoaderQueue.Count > 0)
        {
            // Bundle assets are named by the last path segment of the sound name.
            string assetName = mClipName.Substring(mClipName.LastIndexOf('/') + 1);
            AudioClip clip = batch.dependentLoaderQueue[0].MainLoader.Load(assetName) as AudioClip;
            if (clip != null)
            {
                if (root == null)
                {
                    root = new GameObject("Audio3DRoot");
                }
                GameObject go = new GameObject(mClipName);
                go.transform.parent = root.transform;
                go.transform.position = mPosition;
                AudioSource source = go.AddComponent<AudioSource>();
                source.clip = clip;
                source.spatialBlend = 1f;
                source.rolloffMode = AudioRolloffMode.Linear;
                source.minDistance = mMinDistance;
                source.maxDistance = mMaxDistance;
                source.loop = false;
                source.Play();
                Object.Destroy(go, clip.length);
            }
            else
            {
                QLog.LogWarning("Audio3D: clip {0} not found", mClipName);
            }
        }
        batch.BatchRefCount--;
    }
}

/// <summary>Child lookup and layer helpers for GameObjects.</summary>
public static class ObjectCommon
{
    /// <summary>
    /// The child called name (a path with '/' for direct lookups); with recursive the whole
    /// subtree is searched breadth first.
    /// </summary>
    public static GameObject GetChild(GameObject root, string name, bool recursive = true)
    {
        if (root == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        Transform t = root.transform.Find(name);
        if (t != null)
        {
            return t.gameObject;
        }
        if (!recursive)
        {
            return null;
        }
        Queue<Transform> queue = new Queue<Transform>();
        queue.Enqueue(root.transform);
        while (queue.Count > 0)
        {
            Transform cur = queue.Dequeue();
            for (int i = 0; i < cur.childCount; i++)
            {
                Transform child = cur.GetChild(i);
                if (child.name == name)
                {
                    return child.gameObject;
                }
                queue.Enqueue(child);
            }
        }
        return null;
    }

    public static T GetChildComponent<T>(GameObject root, string name) where T : Component
    {
        GameObject child = GetChild(root, name, true);
        return child != null ? child.GetComponent<T>() : null;
    }

    /// <summary>Sets the layer on obj and its subtree, leaving objects already on exceptLayer.</summary>
    public static void SetObjectAndChildrenLayer(GameObject obj, int layer, int exceptLayer = -1)
    {
        if (obj == null)
        {
            return;
        }
        Transform[] all = obj.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; i++)
        {
            GameObject go = all[i].gameObject;
            if (exceptLayer < 0 || go.layer != exceptLayer)
            {
                go.layer = layer;
            }
        }
    }
}

/// <summary>Shader property ids of the highlighting passes.</summary>
public static class ShaderPropertyID
{
    public static int _MainTex;
    public static int _Intensity;
    public static int _OffsetScale;
    public static int _Outline;

    private static bool sInited;

    public static void Initialize()
    {
        if (sInited)
        {
            return;
        }
        sInited = true;
        _MainTex = Shader.PropertyToID("_MainTex");
        _Intensity = Shader.PropertyToID("_Intensity");
        _OffsetScale = Shader.PropertyToID("_OffsetScale");
        _Outline = Shader.PropertyToID("_Outline");
    }
}
