/*
 * Streams looping scene effects in and out on area-of-interest events. RegistSceneEffect destroys
 * existing effects, hooks the enter and leave callbacks into Aoi and adds one Aoi entity per
 * effect record of the scene, keyed by the record's hashkey. When Aoi reports an entity entering,
 * onSceneEffectEnter looks the record up in mCurrentEffectInfoList, so SetCurrentEffectInfoList
 * has to be called for the same scene before any entity enters. The enter callback builds a
 * SceneFx and stores it in SceneFxMap under that key. Leaving destroys and removes it, and
 * ClearSceneEffect destroys every stored effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneEffectLoadManager : Singleton<SceneEffectLoadManager>
{
    /// <summary>
    /// Counts effects created by the enter callback; the leave callback lowers it but never below
    /// zero.
    /// </summary>
    public static int SceneEffectCount = 0;

    /// <summary>
    /// Effect records per scene key, read by RegistSceneEffect to add Aoi entities and by
    /// SetCurrentEffectInfoList to pick the records that enter callbacks search.
    /// </summary>
    public Dictionary<string, List<PrefabTransformInfoProto>> SceneEffectInfoList = new Dictionary<string, List<PrefabTransformInfoProto>>();
    /// <summary>
    /// Live effects keyed by the record hashkey that Aoi passes back as type_id, with at most one
    /// effect per key.
    /// </summary>
    private Dictionary<int, SceneFx> SceneFxMap = new Dictionary<int, SceneFx>();

    public List<PrefabTransformInfoProto> mCurrentEffectInfoList;
    /// <summary>
    /// Shared static scratch values, overwritten from a record's transform on each enter call.
    /// </summary>
    private static Vector3 mPosition;
    private static Quaternion mRotation;
    private static Vector3 mScale;

    private string nowSceneKey = null;
    private static Vector2 aoiPos;

    public Aoi.aoiDelegate SceneEffectEnterAoi;
    public Aoi.aoiDelegate SceneEffectLeaveAoi;

    public void RegistSceneEffect(string scenekey)
    {
        // Effects of the previous scene are destroyed first, so none stay in the map under keys
        // that the new scene may reuse.
        ClearSceneEffect();
        nowSceneKey = scenekey;

        SceneEffectEnterAoi = onSceneEffectEnter;
        SceneEffectLeaveAoi = onSceneEffectLeave;

        Aoi.GetInstance().RegisterEnterCallBackDelegate(AoiType.SceneEffect, SceneEffectEnterAoi);
        Aoi.GetInstance().RegisterLeaveCallBackDelegate(AoiType.SceneEffect, SceneEffectLeaveAoi);

        // The x and y of the quality setting become the two radius values passed to SetRadis for
        // scene effects.
        Vector2 SceneEffectAoiRadis = HardWareQuality.GetQualityInfo().mSceneEffectAoiRadis;
        Aoi.GetInstance().SetRadis(AoiType.SceneEffect, SceneEffectAoiRadis.x, SceneEffectAoiRadis.y);

        List<PrefabTransformInfoProto> list;
        if (((SceneEffectInfoList.TryGetValue(scenekey, out list))) && list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                PrefabTransformInfoProto ptfi = list[i];
                // The Aoi plane takes the record's z and x, each doubled: px 3 and pz 5 give
                // aoiPos (10, 6). aoiPos is a static Vector2 struct, so each AddEntity call
                // receives its own copy of the value.
                aoiPos.Set(ptfi.pz*2,ptfi.px*2);
                int key = ptfi.hashkey;
                Aoi.GetInstance().AddEntity(false, AoiType.SceneEffect, key, aoiPos);
            }
        }
    }

    public void SetCurrentEffectInfoList(string sceneKey)
    {
        SceneEffectInfoList.TryGetValue(sceneKey, out mCurrentEffectInfoList);
    }

    public void ClearSceneEffect()
    {
        Dictionary<int, SceneFx>.Enumerator SceneFxMapIter = SceneFxMap.GetEnumerator();
        while (SceneFxMapIter.MoveNext())
        {
            SceneFx fx;
            if ((SceneFxMap.TryGetValue(SceneFxMapIter.Current.Key, out fx)))
            {
                fx.Destroy();
            }
        }
        this.SceneFxMap.Clear();
    }

    public static bool FindId(int id, int type_id)
    {
        return (id == type_id);
    }

    public void onSceneEffectEnter(AoiType type, int type_id)
    {
        if (type == AoiType.SceneEffect)
        {
            // A repeated enter for a key that already has an effect returns here, which keeps one
            // effect per key and stops Add below from throwing on a duplicate key.
            if (this.SceneFxMap.ContainsKey(type_id))
            {
                return;
            }

            SceneEffectCount++;
            // Find returns the first record with a matching hashkey from the list chosen by
            // SetCurrentEffectInfoList.
            PrefabTransformInfoProto ptfi = mCurrentEffectInfoList.Find(info => info.hashkey == type_id);
            SceneFx fx = CSceneFxManager.GetInstance().CreateSceneFx();
            mPosition.Set(ptfi.px, ptfi.py, ptfi.pz);
            mRotation.Set(ptfi.rx, ptfi.ry, ptfi.rz, ptfi.rw);
            mScale.Set(ptfi.sx, ptfi.sy, ptfi.sz);
            // CommonConst.StringBuffer is a shared builder, so its length is reset before the
            // asset path is formatted; name "fire" gives "SceneEffect/fire".
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("SceneEffect/{0}", ptfi.name);
            // mSceneBuildInfo is one static build description used by every creation, so it is
            // reset and fully filled again before each Create call.
            SceneFx.mSceneBuildInfo.Reset();
            SceneFx.mSceneBuildInfo.fxName = CommonConst.StringBuffer.ToString();
            SceneFx.mSceneBuildInfo.spawnPos = mPosition;
            SceneFx.mSceneBuildInfo.fxType = SceneFx.SceneFxType.PlayLoop;
            SceneFx.mSceneBuildInfo.fxWeight = FxWeight.DestroyOnLoad;
            SceneFx.mSceneBuildInfo.mSuccessCallBack = SceneEffectCreateSuccessCallBack;
            fx.Create(SceneFx.mSceneBuildInfo);
            Transform sceneFxTran = fx.GetGameObject().transform;
            sceneFxTran.localRotation = mRotation;
            sceneFxTran.localScale = mScale;
            sceneFxTran.parent = TerrainHelper.GetInstance().SceneEffectRootTransform;
            this.SceneFxMap.Add(type_id, fx);
        }
    }

    public void SceneEffectCreateSuccessCallBack(SceneFx fx)
    {
    }

    private void SetMonoHelper(GameObject go)
    {
        // Adds a MonoHelper and a MeshRenderer when they are missing; Unity sends visibility
        // messages only to objects that have a renderer.
        MonoHelper monoHelp = go.GetComponent("MonoHelper") as MonoHelper;

        if (monoHelp == null)
        {
            monoHelp = go.AddComponent(typeof(MonoHelper)) as MonoHelper;
        }

        MeshRenderer mr = (MeshRenderer)go.GetComponent<MeshRenderer>();

        if (mr == null)
        {
            go.AddComponent(typeof(MeshRenderer));
        }

        // Children start hidden; the two callbacks hooked below turn them on or off when
        // MonoHelper reports a visibility change.
        if (go.transform.childCount != 0)
        {
            for (int i = 0; i < go.transform.childCount; ++i)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    child.SetActive(false);
                }
            }
        }

        monoHelp.enabled = true;
        monoHelp.OnBecameVisibleDelete = SceneEffectBecameVisible;
        monoHelp.OnBecameInvisibleDelete = SceneEffectBecameInvisible;
    }

    private void SceneEffectBecameVisible(GameObject go)
    {
        if (go.transform.childCount != 0)
        {
            for (int i = 0; i < go.transform.childCount; ++i)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                if (!child.activeSelf)
                {
                    child.SetActive(true);
                }
            }
        }
    }

    private void SceneEffectBecameInvisible(GameObject go)
    {
        if (go.transform.childCount != 0)
        {
            for (int i = 0; i < go.transform.childCount; ++i)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    child.SetActive(false);
                }
            }
        }
    }

    public void onSceneEffectLeave(AoiType type, int type_id)
    {
        // Only keys with an entry are handled; an unknown key leaves the map and the counter
        // unchanged.
        if (type == AoiType.SceneEffect && this.SceneFxMap.ContainsKey(type_id))
        {
            SceneFx fx;
            if ((SceneFxMap.TryGetValue(type_id, out fx)) && fx != null)
            {
                fx.Destroy();
            }
            this.SceneFxMap.Remove(type_id);
            // The counter is kept from going below zero.
            if (SceneEffectCount == 0)
            {
                return;
            }
            SceneEffectCount--;
        }
    }
}
