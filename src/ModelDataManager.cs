// Description: Entity3D&2D.cs ( 本功能主要应用于主界面的模型显示 )
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通用模型数据管理器
/// </summary>
public class ModelDataManager : Singleton<ModelDataManager>
{
    /// <summary>
    /// Live models keyed by the id from GetNextId, not by sceneKey. OnUpdate ticks every entry, and
    /// RemoveModelData moves entries back into mModelDataPool.
    /// </summary>
    private Dictionary<int, ModelData> mModelMap;

    /// <summary>
    /// Model ids queued by AddDelayCallBackModel. OnLateUpdate fires their success callbacks once
    /// and then drops them.
    /// </summary>
    private List<int> mDelayCallBackModel;

    /// <summary>
    /// [Key: GameObject -> value: ModelID]
    /// 记录 BackObjectPool 中 GameObject 的代码对象索引
    /// </summary>
    private Dictionary<int, int> mObject2Model;

    /// <summary>
    /// Model数据 回收池
    /// </summary>
    private ObjectPool<ModelData> mModelDataPool;

    /// <summary>
    /// Reusable scratch lists for GetHitEntitysByScreenPos, so each call does not allocate new
    /// lists. The capacity of 3 is only the starting size.
    /// </summary>
    private List<int> mFilterLayers;

    private List<int> mHitResults; 

    /// <summary>
    /// Maps a texture name to the (model id, templateKey) pairs registered by AddAsyncTexture.
    /// GetTextureUsedModelType reads it to find which kind of model uses a texture.
    /// </summary>
    private Dictionary<string, List<KeyValuePair<int, string>>> mAsyncMaterialDic;

    /// <summary>
    /// Filled by ReadModelDataSkinQuality, keyed by the string keys of the Lua config table.
    /// </summary>
    [LuaInterface.DoNotToLua]
    public Dictionary<string, SkinQuality> mSkinQualityConfig;

    /// <summary>
    /// Holds the Lua traceback taken when each model was created, only while
    /// CommonConst.CheckAvatarLeak is set. Entries are removed in RemoveModelData and read through
    /// GetLuaCreateTracee.
    /// </summary>
    private Dictionary<int, string> mCreateLuaTrace = new Dictionary<int, string>();

    public ModelDataManager():base()
    {
        Init();
    }

    ~ModelDataManager()
    {
    }

    public Dictionary<int, ModelData> GetModelMap()
    {
        return mModelMap;
    }

    /// <summary>
    /// Replaces every container. Calling it again drops all live models and links without giving
    /// them back to the pool.
    /// </summary>
    public void Init()
    {
        mModelMap = new Dictionary<int, ModelData>();

        mDelayCallBackModel = new List<int>();

        mObject2Model = new Dictionary<int, int>();

        mModelDataPool = new ObjectPool<ModelData>();
        mModelDataPool.Initialize(typeof(ModelData), null, 5, 50);
        mFilterLayers = new List<int>(3);
        mHitResults = new List<int>(3);
        mAsyncMaterialDic = new Dictionary<string, List<KeyValuePair<int, string>>>();
        mSkinQualityConfig = new Dictionary<string, SkinQuality>();
    }

    [LuaInterface.DoNotToLua]
    public void ReadModelDataSkinQuality()
    {
        try
        {
            // Each Lua entry must have a string key and a value that Convert.ToInt16 accepts,
            // which is then cast to SkinQuality. A later entry with the same key overwrites the
            // earlier one.
            LuaInterface.LuaTable _configTable = Singleton<LuaScriptMgr>.Instance.GetLuaTable("SkinQualityConfig");
            LuaInterface.LuaDictTable _dictTable = _configTable.ToDictTable();
            foreach (DictionaryEntry _entry in _dictTable)
            {
                string _key = (string)_entry.Key;
                SkinQuality _quality = (SkinQuality)Convert.ToInt16(_entry.Value);
                mSkinQualityConfig[_key] = _quality;
            }

            _dictTable.Dispose();
            _dictTable = null;
            _configTable.Dispose();
            _configTable = null;
        }
        catch (Exception ex)
        {
            // Any exception lands here, whether the table is missing or an entry has a bad type.
            // The five defaults are written over whatever was already stored. Entries read before
            // the failure stay, and the Dispose calls above are skipped.
            mSkinQualityConfig["MainRole"] = SkinQuality.Bones2;
            mSkinQualityConfig["OtherRole"] = SkinQuality.Bone1;
            mSkinQualityConfig["NPC"] = SkinQuality.Bone1;
            mSkinQualityConfig["Monster"] = SkinQuality.Bone1;
            mSkinQualityConfig["Mount"] = SkinQuality.Bone1;
            QLog.LogWarning(" ReadModelDataSkinQuality error , {0} ", ex);
        }
    }

    public static ModelDataManager GetInstance()
    {
        return Singleton<ModelDataManager>.GetInstance();
    }

    public void Clear()
    {
        mModelMap.Clear();
    }

    public void OnUpdate()
    {
        // ModelData.Update must not add or remove models. Changing a Dictionary while it is being
        // enumerated makes MoveNext throw.
        Dictionary<int, ModelData>.Enumerator mmEnumerator = mModelMap.GetEnumerator();
        while (mmEnumerator.MoveNext())
        {
            mmEnumerator.Current.Value.Update();
        }

        mmEnumerator.Dispose();
    }

    public void OnLateUpdate()
    {
        // The count is taken before any callback runs. Ids queued during a callback sit after
        // _count, survive RemoveRange and fire next frame. Ids whose model was already removed are
        // skipped. An id queued twice fires twice.
        int _count = mDelayCallBackModel.Count;
        if (_count > 0)
        {
            for (int _i = 0; _i < _count; _i++)
            {
                ModelData _md = GetModelData(mDelayCallBackModel[_i]);
                if (_md != null)
                {
                    _md.DoSucCallBack();
                }
            }

            mDelayCallBackModel.RemoveRange(0, _count);
        }
    }
    private int mIdCount;

    private int GetNextId()
    {
        // Ids run from 1 to int.MaxValue. At int.MaxValue the counter resets to 0, then the
        // increment makes it 1. So after wrapping, a new id can match a model that still lives.
        if (mIdCount >= int.MaxValue)
        {
            mIdCount = 0;
        }

        mIdCount++;

        return mIdCount; 
    }

    /// <summary>
    /// 创建模型数据 SceneKey的区间段划分：[-111,032,767至100,000,000] 为负区间段，均为Avatar相关的特效; ( -100,000,000至-100,100,000 ) 为3d模型使用的区间段; ( -100,100,000 至 直到负无穷 ) 为2d模型使用的区间段，是特效系统需要使用的;
    /// </summary>
    public ModelData CreateModelData(int sceneKey, EntityType eType, LuaInterface.LuaFunction sucCallBack, VisualPropertyInfo vpi)
    {
        return CreateModelData(sceneKey, eType, sucCallBack, vpi, false, null);
    }

    public ModelData CreateModelData(int sceneKey, EntityType eType, LuaInterface.LuaFunction sucCallBack, VisualPropertyInfo vpi, bool useDummyRes)
    {
        return CreateModelData(sceneKey, eType, sucCallBack, vpi, useDummyRes, null);    
    }


    public ModelData CreateModelData(int sceneKey, EntityType eType, LuaInterface.LuaFunction sucCallBack
        , VisualPropertyInfo vpi, bool useDummyRes, LuaInterface.LuaFunction dummyResSucCallBack)
    {
        if (vpi == null)
        {
            QLog.LogWarning("Create ModelData Failed, VisualPropertyInfo is Null !!!");
            return null;
        }

        int _id = GetNextId();
        ModelData _md = GetModelData(_id);
        // A taken id only happens after wraparound. The counter has already moved on, so the next
        // call tries the next id.
        if (_md == null)
        {
            _md = mModelDataPool.RentObject() as ModelData;
            mModelMap.Add(_id, _md);

            _md.SetInitData(_id, sceneKey, eType, sucCallBack, vpi, useDummyRes, dummyResSucCallBack);

            if (CommonConst.CheckAvatarLeak)
            {
                // Calls the Lua traceback function and stores its first return value as a string
                // against the new id.
                object[] _results = LuaScriptMgr.Instance.CallLuaFunction("traceback", new object[] { string.Empty });
                string _trace = (string)_results[0];
                mCreateLuaTrace[_id] = _trace;
            }

            return _md;
        }

        QLog.LogWarning("A same id model already exist, please check it!!!, id={0},scenekey={1}, eType={2}, new:{3}, old:{4}"
            , _id, sceneKey, eType, vpi.GetInfo(), _md.GetVisualInfo());

        return null;
    }

    public void AddDelayCallBackModel(int id)
    {
        mDelayCallBackModel.Add(id);
    }

    public bool RemoveModelData(int id)
    {
        if (CommonConst.CheckAvatarLeak && mCreateLuaTrace.ContainsKey(id))
        {
            mCreateLuaTrace.Remove(id);
        }

        if (mModelMap.ContainsKey(id))
        {
            ModelData _md = mModelMap[id];

            // Breaks the GameObject link before the id leaves the map, so hit tests no longer
            // resolve to a removed model.
            UnLinkGameObject2Model(_md.GetInstance().InstanceObject);

            mModelMap.Remove(id);
            // The pool gets the object back by its hash code, not by the object itself.
            mModelDataPool.GiveBackObject(_md.GetHashCode());
            return true;
        }
        return false;
    }

    [LuaInterface.DoNotToLua]
    public string GetLuaCreateTracee(int id)
    {
        string _trace;
        if (!mCreateLuaTrace.TryGetValue(id, out _trace))
        {
            _trace = string.Empty;
        }
        return _trace;
    }

    public ModelData GetModelData(int id)
    {
        ModelData modelData = null;

        if (mModelMap.TryGetValue(id, out modelData))
        {
          return modelData;
        }

        return null;
    }

    public void LinkGameObject2Model(GameObject go, int id)
    {
        // Keyed by GameObject.GetHashCode(). The first link wins: relinking the same object to
        // another id is ignored until UnLinkGameObject2Model runs.
        if (!mObject2Model.ContainsKey(go.GetHashCode()))
        {
           mObject2Model.Add(go.GetHashCode(), id);
        }
    }

    public void UnLinkGameObject2Model(GameObject go)
    {
        if (go != null)
        {
            mObject2Model.Remove(go.GetHashCode());
        }
    }

    public bool GetSceneKeyByObject(GameObject go, out int sceneKey)
    {
        if (go != null)
        {
            int _id = -1;
            if (mObject2Model.TryGetValue(go.GetHashCode(), out _id))
            {
                var data = GetModelData(_id);
                if (data != null)
                {
                    sceneKey = data.GetSceneKey();
                    return true;
                }
            }
        }

        // On any miss (null object, no link, or a model already removed) sceneKey is set to this
        // value and false is returned. Callers should check the return value.
        sceneKey = -100100000;
        return false;
    }

    public ModelData GetModelDataByObject(GameObject go)
    {
        ModelData md = null;
        if (go != null)
        {
            int _id = -1;
            if (mObject2Model.TryGetValue(go.GetHashCode(), out _id))
            {
                md = GetModelData(_id);
            }
        }

        return md;
    }

    public int GetModelDataCount()
    {
        if (mModelMap != null)
        {
            return mModelMap.Count;
        }

        return 0;
    }

    public int[] GetHitEntitysByScreenPos(Vector3 pos, int[] layers)
    {
        // The same list is reused on every call, but ToArray gives each caller its own copy. With
        // no main camera the result is an empty array.
        mHitResults.Clear();

        if (ImageEffectManager.GetMainCamera() == null)
        {
            return mHitResults.ToArray();
        }

        mFilterLayers.Clear();
        mFilterLayers.AddRange(layers);

        Ray _ray = ImageEffectManager.GetMainCamera().ScreenPointToRay(pos);

        RaycastHit[] _rhs = Physics.RaycastAll(_ray, float.PositiveInfinity);
        for (int _i = 0; _i < _rhs.Length; _i++)
        {
            if (_rhs[_i].collider == null || _rhs[_i].collider.gameObject == null)
            {
                continue;
            }

            GameObject _go = _rhs[_i].collider.gameObject;
            int _sceneKey;
            // layers lists layers to exclude. Hits on unlinked objects are dropped. A model with
            // several hit colliders adds its sceneKey more than once.
            if (!mFilterLayers.Contains(_go.layer) && GetSceneKeyByObject(_go, out _sceneKey))
            {
                mHitResults.Add(_sceneKey);
            }
        }

        return mHitResults.ToArray();
    }

    public void SetModelDefaultResPath(EntityType etype, string path)
    {
        ObjectSpawn.SetDefaultDummyResPath(etype, path);
    }

    public void SetModelResPath(EntityType etype, string path)
    {
        ObjectSpawn.SetResPath(etype, path);
    }

    /// <summary>
    /// id list save key name into a dictionary
    /// </summary>
    /// <param name="matName"></param>
    /// <param name="textureName"></param>
    /// <param name="id"></param>
    /// <param name="templateKey"></param>
    /// <returns></returns>
    [LuaInterface.DoNotToLua]
    public bool AddAsyncTexture(string matName,string textureName, int id,string templateKey)
    {
        List<KeyValuePair<int,string>> lmt;
        // A key that maps to null is replaced by a fresh list as well.
        if (!mAsyncMaterialDic.TryGetValue(textureName,out lmt) || lmt == null)
        { 
            lmt = new List<KeyValuePair<int,string>>(3);
            mAsyncMaterialDic[textureName] = lmt;
        }
        for (int i = 0; i < lmt.Count; i++)
        {
            var pair = lmt[i];
            // Returns false when the same id and templateKey pair is already registered for this
            // texture. For example, adding (5, "a") twice gives true, then false.
            if (id == pair.Key && templateKey == pair.Value)
                return false;
        }
        lmt.Add(new KeyValuePair<int, string>(id, templateKey));
        return true;
    }

    [LuaInterface.DoNotToLua]
    public void AsyncTextureBack(string keyName)
    {
    }

    [LuaInterface.DoNotToLua]
    public EntityType GetTextureUsedModelType(string keyName)
    {
        List<KeyValuePair<int, string>> lmt;
        // Returns the entity type of the first registered model that is still live. An unknown
        // key, or one with no live model, falls back to Monster.
        if (mAsyncMaterialDic.TryGetValue(keyName, out lmt) && lmt != null)
        {
            for (int i = 0; i < lmt.Count; i++)
            {
                int _id = lmt[i].Key;
                ModelData _md = GetInstance().GetModelData(_id);
                if (_md != null)
                {
                    return _md.GetEntityType();
                }
            }
        }

        return EntityType.Monster;
    }

    [LuaInterface.DoNotToLua]
    public void ClearAllAsyncMat()
    {
        mAsyncMaterialDic.Clear();
    }
}
