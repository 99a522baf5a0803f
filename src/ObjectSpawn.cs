/*
 * Turns an entity's template key and visual configuration into a GameObject, and falls back to a
 * placeholder when assets cannot be loaded. SetTemplateKey binds a spawn to a shared
 * TemplateFactory. Subclasses load assets, feed the template through SetTemplateGameObject and
 * mark it with SetTemplateFactoryReady. Generate then returns the dummy, combines a fresh object,
 * or takes an instance from the factory. Resource reference counts taken in AddDependResKey are
 * held by the factory, or by the spawn's own list after an element change or without a factory,
 * and Destroy returns the list's counts. Completion events fire once and are then cleared, except
 * the load-complete event while a dummy is in use.
 */
using Battle;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using DataModel;

/// <summary>
/// 用于模型资源加载的基类。
/// 不同场景的模型可以区分为不同类型，例如
/// </summary>
public class ObjectSpawn
{
    protected string mTemplateKey;                  // 模板Key
    protected TemplateFactory mTemplateFactory;     // 模板工厂
    protected int mId;
    protected int mSceneKey;
    protected EntityType mEntityType;
    protected GameObject mGameObject;
    protected bool mUseAbsolutePath;                // 是否使用绝对路径
    protected int mTotalThreadTextureCount;
    protected int mCompleteThreadTextureCount;
    protected bool mAlreadyDestroyed;               // 对象是否已销毁
    /// <summary>
    /// Resource keys whose reference counts this spawn holds itself rather than through the
    /// factory; Destroy releases each one and empties the list.
    /// </summary>
    protected List<ModelResourceManager.ResKey> mDependResKeyList;
    protected bool mIsChangedElement;
    protected bool mFinishedLoadAsset;
    protected bool mRapidCreate;
    protected static List<string> mTmpAllBonesName = new List<string>(200);
    protected static string RawFormatPostFixName = "_rawformat";
    protected Dictionary<string, int> mCompleteSyncTextureName = new Dictionary<string, int>(3);

    public ObjectSpawn()
    {
        LoadCompleteEvent = null;
        LoadPartCompleteEvent = null;
        // The list is created only here, and Reset does not touch it, so the same list lives for
        // the whole object.
        mDependResKeyList = new List<ModelResourceManager.ResKey>(5);
    }

    /// <summary>
    /// 重置状态
    /// </summary>
    public virtual void Reset()
    {
        // Returns the spawn to an unbound state for reuse; mId, mSceneKey, mEntityType, the dummy
        // and changed-element flags, the events and the dependency list keep their values.
        mTotalThreadTextureCount = 0;
        mCompleteThreadTextureCount = 0;
        mTemplateKey = string.Empty;
        mTemplateFactory = null;
        mGameObject = null;
        mAlreadyDestroyed = false;
        mUseAbsolutePath = false;
        mFinishedLoadAsset = false;
        mRapidCreate = false;
        mCompleteSyncTextureName = null;
    }

    public void ResetObject()
    {
        mGameObject = null;
    }

    /// <summary>
    /// 销毁模型，释放依赖资源的引用计数
    /// </summary>
    public virtual void Destroy()
    {
        // Set first so that loads still in flight stop when they check CheckAlreadyDestroyed, and
        // AddDependResKey takes no new counts after this point.
        mAlreadyDestroyed = true;
        // Gives up this spawn's hold on the shared template factory, keyed by mId.
        if (mTemplateFactory != null)
            mTemplateFactory.SubRefCount(mId);

        for (int i = 0; i < mDependResKeyList.Count; i++)
        {
            ModelResourceManager.ResKey tResKey = mDependResKeyList[i];
            // Each key in the list was counted once in AddDependResKey and is released once here
            // before the list is cleared.
            ModelResourceManager.GetInstance().SubResRefCount(ref tResKey);
        }
        mDependResKeyList.Clear();

        if (mGameObject != null)
        {
            // Unity's Destroy is deferred to the end of the frame, so the field is nulled at once
            // to stop further use of the dying object.
            GameObject.Destroy(mGameObject);
            mGameObject = null;
        }
    }

    /// <summary>
    /// 复制当前模型
    /// </summary>
    public GameObject GetCurrentGameObjectCopy()
    {
        if (mGameObject == null)
            return null;

        GameObject go = GameObject.Instantiate<GameObject>(mGameObject);
        // The copy's rotation is reset so it does not inherit the current object's facing.
        go.transform.rotation = Quaternion.identity;
        return go;
    }

    /// <summary>
    /// 复制原始模型（换装时复制当前模型）
    /// </summary>
    public GameObject GetRawGameObjectCopy(out bool isRealRaw)
    {
        // isRealRaw becomes true only when the copy comes fresh from the template factory; after
        // an element change the current, modified object is copied as it stands.
        isRealRaw = false;
        if (mGameObject == null)
            return null;

        if (mIsChangedElement)
            return GetCurrentGameObjectCopy();

        if (mTemplateFactory != null)
        {
            isRealRaw = true;
            return mTemplateFactory.Produce();
        }
        return null;
    }

    #region 基础加载流程
    public enum AssetType
    {
        BoneAsset = 0,      // 骨骼
        MeshAsset = 1,      // 网格
        TextureAsset = 2,   // 贴图
        AnimationAsset = 3, // 动画
    };

    public delegate void LoadCompleteHandle();          // 模型资源加载完成事件
    protected event LoadCompleteHandle LoadCompleteEvent;

    public delegate void LoadPartCompleteHandle();      // 部分资源加载完成事件（用于换装）
    protected event LoadPartCompleteHandle LoadPartCompleteEvent;

    /// <summary> 
    /// 创建场景模型接口（使用场景配置中的信息）
    /// </summary>
    public virtual void CreateWithConfig(VisualPropertyInfo partList)
    {
    }

    public virtual void ChangeElement(VisualPropertyInfo vpi)
    {
    }

    public virtual bool ChangeMaterial(string materialAsset)
    {
        return false;
    }

    /// <summary>
    /// 获取模型。
    /// </summary>
    public GameObject GetObject()
    {
        return mGameObject;
    }

    /// <summary>
    /// 生成一个Unity Object，添加必要的Component
    /// </summary>
    public GameObject Generate(bool notFromTemplate = false)
    {
        // The dummy flag takes priority, then an element change rebuilds from the current object;
        // only otherwise is the shared template path used.
        if (mIsUseDummyRes)
            return GenerateDummy();

        // 角色换装，需要重新加载Asset
        if (notFromTemplate)
            return CombineGameObject(mGameObject, true);

        // 这里考虑不同实体的模型是否可以复用
        return GetObjectFromTemplateFactory();
    }

    /// <summary>
    /// The base version returns root unchanged, so without an override a null root stays null.
    /// </summary>
    public virtual GameObject CombineGameObject(GameObject root, bool changeElement = false)
    {
        // （换装的情况下）由 ModelCombination 类重写，默认不继续处理
        return root;
    }

    ///<summary>
    /// 创建临时对象，默认使用空白的球型体
    /// public 当资源读取失败时创建空白对象
    /// </summary>
    public GameObject GenerateDummy()
    {
        // An existing object, possibly a dummy that is already loaded, is reused after being
        // tilted on X by ModelData.AdjustAngleFor2D; a bare object with an empty
        // SkinnedMeshRenderer is built only when none exists.
        if (mGameObject != null)
        {
            mGameObject.transform.eulerAngles = new Vector3(ModelData.AdjustAngleFor2D, 0, 0);
            return mGameObject;
        }

        GameObject go = new GameObject();
        go.AddComponent<SkinnedMeshRenderer>();
        return go;
    }

    /// <summary> 设置 SceneKey </summary>
    public void SetSceneKey(int sceneKey)
    {
        mSceneKey = sceneKey;
    }

    /// <summary> 设置模板Key </summary>
    public void SetTemplateKey(string templateKey)
    {
        mTemplateKey = templateKey;
        // Key and factory are replaced together, so the key has to be set before the generating
        // calls for them to reach the shared template.
        mTemplateFactory = TemplateFactoryManager.GetInstance().GetTemplateFactory(templateKey);
    }

    /// <summary>
    /// 注册模型资源加载完成事件
    /// </summary>
    public void RegisterLoadCompleteEvent(LoadCompleteHandle eve)
    {
        // Plain assignment replaces any earlier handler instead of adding to it, so only the
        // latest registration is called.
        LoadCompleteEvent = eve;
    }

    public void RegisterPartCompleteEvent(LoadPartCompleteHandle eve)
    {
        LoadPartCompleteEvent = eve;
    }

    /// <summary>
    /// 触发模型资源加载完成事件
    /// </summary>
    public void CallLoadCompleteEvent()
    {
        try
        {
            if (LoadCompleteEvent != null)
            {
                // While a dummy is in use the handler is kept, so a later real load can call it
                // again. Otherwise it fires once. If it throws, the exception is logged and
                // swallowed and the handler stays set.
                LoadCompleteEvent();
                // notice：帧同步模式下会有2次，1次等待加载完成，一次上下马请求，上下马不用回调
                //除非dummy，
                if (!mIsUseDummyRes)
                    LoadCompleteEvent = null;
            }
        }
        catch (Exception ex)
        {
            QLog.LogWarning(ex.ToString());
        }
    }

    public void CallLoadPartCompleteEvent()
    {
        try
        {
            if (LoadPartCompleteEvent != null)
            {
                // Cleared after a successful call, which also ends IsChangingElement; if the
                // handler throws, it stays set and the change still counts as in progress.
                LoadPartCompleteEvent();
                LoadPartCompleteEvent = null;
            }
        }
        catch (Exception ex)
        {
            QLog.LogWarning(ex.ToString());
        }
    }

    /// <summary>
    /// 模型是否正在换装
    /// </summary>
    /// <returns></returns>
    public bool IsChangingElement()
    {
        // A pending part-complete handler is what marks an element change, so registering one
        // switches the failure and readiness paths to their change-mode branches.
        return LoadPartCompleteEvent != null;
    }

    ////<summary>
    /// 当Asset读取失败时的相关处理
    /// mEntityType确定后tempGo才确定，Dummy对象可能由不同的初始化接口调用，所以需要判断tempGo是否已设置模板
    /// 1.创建成功，通知加载完成
    /// 2.创建失败，是否resdown，否则使用dummy
    /// 3.服务器加载成功，根据scenekey去获取最新的tempgo
    /// </summary>
    public void MatTexturesNotFoundHandle(WWWLoaderBatch batch, string url)
    {
        // notice:新框架遗留的触发问题，defaultMat没有找到，导致建筑的贴图无法加载，甚至使用了DummyAsset
        if (!string.IsNullOrEmpty(url))
            QLog.Log("ObjectSpawn MatTexture not found {0}, using dummy asset instead !!! scenekey = {1}", url, mSceneKey);
        // During an element change a missing texture is only logged and the current model kept;
        // otherwise the spawn switches to a placeholder.
        if (!IsChangingElement())
        {
            mIsUseDummyRes = true;
            LoadDummyAsset(); //tempgo官方给的占位球
        }
    }

    /// <summary>
    /// 当Asset读取失败时的相关处理
    /// mEntityType确定后tempGo才确定，Dummy对象可能由不同的初始化接口调用，所以需要判断tempGo是否已设置模板
    /// 1.创建成功，通知加载完成
    /// 2.创建失败，是否resdown，否则使用dummy
    /// 3.服务器加载成功，根据scenekey去获取最新的tempgo
    /// </summary>
    public void AssetNotFoundHandle(WWWLoaderBatch batch, string url)
    {
        if (!string.IsNullOrEmpty(url))
            QLog.Log("ObjectSpawn Asset not found {0}, using dummy asset instead !!! scenekey = {1}", url, mSceneKey);
        // Same rule as the texture handler: the placeholder is used only when no element change is
        // pending.
        if (!IsChangingElement())
        {
            mIsUseDummyRes = true;
            LoadDummyAsset();
        }
    }
    ////<summary>Asset读取失败，响应函数
    /// 1.换装时使用
    /// 2.将资源下载到本地，进入场景后再换装，不需要在实时下了
    /// </summary>
    /// <param name="batch"></param>
    /// <param name="url"></param>
    protected void AssetNotFoundHandle2(WWWLoaderBatch batch, string url)
    {
        QLog.Log("ChangeElement Resource not found !!! Wait for download!! {0}, {1}", batch.GetBatchName(), url);
    }

    ////<summary>
    /// 载入一个占位的球
    /// </summary>
    protected void LoadDummyAsset()
    {
        // 使用共同的空对象
        string dummyResPath = GetDefaultDummyResPath(mEntityType);
        // The shared factory for the dummy path is tried first. Only when it yields nothing is the
        // bundle loaded synchronously, and that step creates the factory for later calls.
        mGameObject = TemplateFactoryManager.GetInstance().ProduceFromFactory(dummyResPath);
        if (mGameObject != null)
            CallLoadCompleteEvent();
        else
            SyncLoadingDummyAsset();
    }

    ////<summary>
    /// 载入一个占位的球(同步方式)
    /// </summary>
    protected void SyncLoadingDummyAsset()
    {
        try
        {
            //本地化阴影，圆形占位符 考虑没有attach出来
            string dummyResPath = GetDefaultDummyResPath(mEntityType);
            // A null bundle result falls through to an empty named object below, so the complete
            // event still fires.
            GameObject dummy = CommonProxy.LoadGameObjectFromBundle(dummyResPath);
            if (dummy != null)
            {
                mGameObject = GameObject.Instantiate(dummy) as GameObject;
                // For other players whose dummy is not the circle-shadow prefab, the first such
                // path is remembered. When a later path differs, the remembered template's
                // material replaces this instance's material, and the remembered path is reset.
                if (mEntityType == EntityType.OtherRole && !dummyResPath.Contains("circleshadow"))
                {
                    //说明没有阴影的shader了
                    if (string.IsNullOrEmpty(mPrePlayerDefaultRes))
                    {
                        mPrePlayerDefaultRes = dummyResPath;
                    }
                    else if (!mPrePlayerDefaultRes.Equals(dummyResPath))
                    {
                        GameObject tDefaultGo = TemplateFactoryManager.GetInstance().GetTemplateGameObject(mPrePlayerDefaultRes);
                        if (tDefaultGo != null)
                        {
                            MeshRenderer srcMat = tDefaultGo.GetComponent<MeshRenderer>();
                            MeshRenderer dstMat = mGameObject.GetComponent<MeshRenderer>();
                            if (srcMat != null && dstMat != null)
                            {
                                //释放掉默认颜色，默认场景环境构建，确保可用
                                Material destroyMat = dstMat.sharedMaterial;
                                dstMat.sharedMaterial = srcMat.sharedMaterial;
                                // The swap happens first because DestroyImmediate with
                                // allowDestroyingAssets true removes the old material outright,
                                // asset or not.
                                GameObject.DestroyImmediate(destroyMat, true);
                            }
                        }
                        //用完则销毁指针恢复状态
                        mPrePlayerDefaultRes = string.Empty;

                    }
                }

                // 使用template创建
                TemplateFactory tTemplateFactory = TemplateFactoryManager.GetInstance().CreateTemplateFactory(dummyResPath);
                tTemplateFactory.SetTemplateGameObject(mGameObject);
                tTemplateFactory.AddRefCount(0);
                // The loaded instance becomes the template, and mGameObject holds a product of the
                // factory instead of the loaded instance.
                mGameObject = tTemplateFactory.Produce();
            }
            else
            {
                mGameObject = new GameObject("Empty_DummyObj");
            }
            CallLoadCompleteEvent();
        }
        catch (Exception e)
        {
            // An exception skips CallLoadCompleteEvent, so no completion is reported on this path.
            QLog.LogWarning("SyncDummyAssetLoading Exception: {0}", e.ToString());
        }
    }

    ////<summary>
    /// 构造GameObject资源路径，通过EntityType与resName构造出完整的资源下载URL
    /// </summary>
    /// <param name="resName">资源名称（不需要后缀）</param>
    public string GetResPath(string resName)
    {
        // Uses the shared global buffer, so it is emptied first and read out before returning. For
        // example, a Monster named goblin gives model/monster/goblin.unity3d before
        // CommonProxy.GetAssetPath maps it. An unmapped type yields UnknowEntityType.unity3d. With
        // an absolute path, resName itself is the format string.
        CommonConst.StringBuffer.Length = 0;
        if (!mUseAbsolutePath)
        {
            //注意string不能==empty,map
            string path = string.Empty;
            // 根据实体类型下载资源
            if (mResPath.TryGetValue(mEntityType, out path))
                CommonConst.StringBuffer.AppendFormat(path, resName);
            else
                CommonConst.StringBuffer.AppendFormat("UnknowEntityType.unity3d");
        }
        else
        {
            // 绝对路径：无需添加ResDown路径
            CommonConst.StringBuffer.AppendFormat(resName);
        }
        string finalPath = CommonProxy.GetAssetPath(CommonConst.StringBuffer.ToString());
        return finalPath;
    }
    #endregion

    #region 模型资源类型
    /// <summary>
    /// 获取EntityType对应的Asset（3D模型）资源路径
    /// </summary>
    protected static Dictionary<EntityType, string> mResPath = new Dictionary<EntityType, string>()
    {
        { EntityType.OtherRole, "model/characters/{0}.unity3d" },
        { EntityType.MainRole, "model/characters/{0}.unity3d" },
        { EntityType.Monster, "model/monster/{0}.unity3d" },
        { EntityType.NPC, "model/npc/{0}.unity3d" },
        { EntityType.Mount, "model/mount/{0}.unity3d" },
        { EntityType.Yujian, "model/yujian/{0}.unity3d" },
        { EntityType.AnimItem, "model/item/{0}.unity3d" },  //加入动作交互物品类型，动作交互物品加载时依赖模型资源
        { EntityType.Item, "model/item/{0}.unity3d" },
        { EntityType.Wing, "model/wing/{0}.unity3d" },
        { EntityType.Weapon, "model/characters/{0}.unity3d" },
        { EntityType.Pet, "model/pet/{0}.unity3d" },
        { EntityType.Sprite,"model/sprite/{0}.unity3d"},
    };

    /// <summary> 设置实体类型对应的路径 </summary>
    public static void SetResPath(EntityType etype, string path)
    {
        mResPath[etype] = path;
    }

    // 前一个使用圆地球的玩家对象
    static string mPrePlayerDefaultRes = string.Empty;

    /// <summary>
    /// 本地化阴影。引用全局的资源
    /// </summary>
    public static string CircleShadowResPath = "model/prefab/circleshadow_prefab.unity3d";

    /// <summary> 
    /// 获取EntityType对应的Dummy（虚拟模型）资源路径
    /// </summary>
    protected static Dictionary<EntityType, string> mDefaultResPath = 
        new Dictionary<EntityType, string>()
    {
        { EntityType.OtherRole, CircleShadowResPath},
        { EntityType.MainRole, CircleShadowResPath },
        { EntityType.Monster, CircleShadowResPath   },
        { EntityType.NPC, CircleShadowResPath  },
        { EntityType.Mount,CircleShadowResPath},
        { EntityType.Yujian, CircleShadowResPath},
        { EntityType.AnimItem, CircleShadowResPath},  //加入动作交互物品类型，动作交互物品加载时依赖模型资源
        { EntityType.Item, CircleShadowResPath},
        { EntityType.Wing, CircleShadowResPath},
        { EntityType.Weapon, CircleShadowResPath },
        { EntityType.Pet, CircleShadowResPath },
        { EntityType.Sprite,CircleShadowResPath},


    };

    /// <summary> 设置实体类型对应的Dummy路径 </summary>
    public static void SetDefaultDummyResPath(EntityType etype, string path)
    {
        mDefaultResPath[etype] = path;
    }

    /// <summary> 获取默认的Dummy Res路径 </summary>
    public static string GetDefaultDummyResPath(EntityType etype)
    {
        // A missing or empty entry falls back to the circle-shadow prefab, so a non-empty path is
        // always returned.
        string path = string.Empty;
        if (mDefaultResPath.TryGetValue(etype, out path) &&
            !string.IsNullOrEmpty(path))
            return path;
        return CircleShadowResPath;
    }
    #endregion

    #region Dummy相关
    /// <summary>
    /// Dummy 对象。
    /// </summary>
    protected bool mIsUseDummyRes;                  // 是否使用空的球体作为占位对象
    public bool IsUsingDummy()
    {
        return mIsUseDummyRes;
    }
    public void SetUsingDummy(bool flag) { mIsUseDummyRes = flag; }

    // 尝试切换至Dummy
    protected bool TryUseDummyRes(VisualPropertyInfo vpi)
    {
        // The absolute-path flag is taken from the config even when no dummy is used, so later
        // GetResPath calls follow it.
        mUseAbsolutePath = vpi.getUseAbsolutePath();

        // 异常状态。当开始读取配置的时候，预先判断是否是符合规定的配置
        if (mIsUseDummyRes)
        {
            // 载入空球对象
            LoadDummyAsset();
            return true;
        }
        return false;
    }
    #endregion

    #region 消息处理
    public bool IsMaterialEqual(Material lhs, Material rhs)
    {
        // Same reference means equal. Otherwise name, shader name and main texture must all match,
        // and other material properties are not compared.
        if (lhs == rhs)
        {
            return true;
        }
        if (lhs == null || rhs == null)
        {
            return false;
        }
        if (lhs.name != rhs.name)
        {
            return false;
        }
        if (lhs.shader.name != rhs.shader.name)
        {
            return false;
        }
        if (lhs.mainTexture != rhs.mainTexture)
        {
            return false;
        }
        return true;
    }

    public void LoadMaterialFromBundle(ref Material material, WWWLoader mainAssetLoader, string matPath)
    {
        try
        {
            // Example: a path ending in body_mat.mat gives body_mat without the extension, then
            // body once every _mat is removed.
            string matName = System.IO.Path.GetFileNameWithoutExtension(matPath).Replace("_mat", string.Empty);
            material = mainAssetLoader.Load(matName, typeof(UnityEngine.Material)) as Material;

            // A null load only warns and leaves material null; a default-shader material is
            // created only when the load throws.
            if (material == null)
            {
                QLog.LogWarning("Model materil is null ! matPath = {0}, matName = {1}", matPath, matName);
            }
        }
        catch (Exception ex)
        {
            QLog.LogError(ex.ToString());
            material = new UnityEngine.Material(ShaderManager.GetInstance().GetDefaultShader());
        }
    }
    #endregion

    #region 新框架相关接口

    /// <summary>
    /// 设置WWWLoader的加载状态
    /// </summary>
    protected void SetFinishedLoadAsset(bool flag)
    {
        // 如果在换装过程中，每次都会重新加载Asset
        if (IsChangingElement())
            mFinishedLoadAsset = flag;
        else if (mTemplateFactory != null)
            mTemplateFactory.SetFinishedLoadAsset(flag);
    }

    public void TrySetUseDummyRes()
    {
        // Clears the dummy flag only once the factory reports every dependent asset ready, and
        // never sets it.
        if (mTemplateFactory != null && mTemplateFactory.AllDependAssetAreReady())
            mIsUseDummyRes = false;
    }

    protected void SetTemplateFactoryReady()
    {
        // 设置依赖后续创建的条件
        // 如果正在换装，则无需设置
        if (!IsChangingElement())
        {
            // Outside an element change, a factory is asked to become ready. Without a factory
            // nothing else would report completion, so the event is fired here instead.
            if (mTemplateFactory != null)
            {
                TrySetUseDummyRes();
                mTemplateFactory.TrySetFactoryReady();
            }
            else
                CallLoadCompleteEvent(); //无Factory，直接callback
        }
    }

    /// <summary>
    /// 添加依赖的资源并增加引用计数，
    /// checkTemplate 弱参数，某些资源提前添加CacheType，可在工厂类已创建的保证
    /// </summary>
    protected void AddDependResKey(ModelResourceManager.ResCacheType type,
                    string resName, bool checkTemplate = true)
    {
        // Takes nothing after Destroy, since Destroy has already emptied the list and would never
        // release a later key.
        if (mAlreadyDestroyed)
            return;

        if (string.IsNullOrEmpty(resName))
            return;

        ModelResourceManager.ResKey tResKey;
        ModelResourceManager.CreateKey(type, resName, out tResKey);
        bool ret = ModelResourceManager.GetInstance().AddResRefCount(ref tResKey);
        // Only a key whose count was actually added is recorded, so only counted keys are ever
        // released.
        if (ret)
        {
            // An unchanged spawn hands the key to the shared factory. After an element change, or
            // without a factory, the spawn keeps the key and Destroy releases it.
            if (!mIsChangedElement && mTemplateFactory != null)
            {
                mTemplateFactory.AddDependResKey(ref tResKey);
            }
            else
            //mGameObject增加了一个状态
            {
                mDependResKeyList.Add(tResKey);
            }
        }
    }

    private GameObject GetObjectFromTemplateFactory()
    {
        GameObject go = null;
        if (mTemplateFactory != null)
        {
            // A created factory serves pooled instances. A ready factory is combined once into its
            // template and marked Created or EMPTY. Any other state only warns. In every case
            // Produce is the fallback when no pooled instance came back.
            if (mTemplateFactory.IsCreated())
            {
                // 从对象池中获得
                go = TemplateFactoryManager.GetInstance().GetInstaceFromPool(mTemplateKey);
            }
            else if (mTemplateFactory.IsReady()) //依赖的Asset已下载
            {
                GameObject obj = CombineGameObject(mTemplateFactory.GetTemplateGameObject());
                if (obj != null)
                    mTemplateFactory.SetFactoryStatus(TemplateFactory.FactoryStatus.Created);
                else
                {
                    mTemplateFactory.SetFactoryStatus(TemplateFactory.FactoryStatus.EMPTY);
                    QLog.LogWarning("TemplateFactory create template failed, templateKey = {0}, templateObject = {1}", mTemplateKey, mTemplateFactory.GetTemplateGameObject());
                }
             }
            else
            {
                QLog.LogWarning("TemplateFactory status invalid, status = {0}, templateKey = {1}", mTemplateFactory.GetFactoryStatus(), mTemplateKey);
            }
            if (go == null)
                go = mTemplateFactory.Produce();

            // Names the instance templateKey_sceneKey; for example, key tree with scene key 12
            // gives tree_12.
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("{0}_{1}", mTemplateKey, mSceneKey);
            go.name = CommonConst.StringBuffer.ToString();

            mGameObject = go;
        }
        else
        {
            //角色换装 对mGameobject组装
            go = CombineGameObject(mGameObject);
            // Without a factory the current object is combined as it stands and replaces
            // mGameObject.
            mGameObject = go;
        }
        return mGameObject;
    }

    /// <summary>
    /// 向TemplateFactory中载入一个预制体
    /// </summary>
    protected bool SetTemplateGameObject(GameObject go)
    {
        // Returns false without touching the factory when elements have changed, no factory is set
        // or go is null; otherwise returns the factory's own result.
        return !mIsChangedElement && mTemplateFactory != null && 
        go != null && mTemplateFactory.SetTemplateGameObject(go);
    }

    /// <summary>
    /// 在对象被销毁的情况下及时终止异步加载
    /// </summary>
    protected bool CheckAlreadyDestroyed(WWWLoaderBatch batch)
    {
        if (mAlreadyDestroyed)
        {
            // 以下两种情况中，TemplateFactory的引用计数已经被清除，所以此时不需要重新计算
            // 1.TemplateFactory可以为空（换装）
            // 2.TemplateFactory出现异常，引用已被清理
            if (mTemplateFactory == null || mTemplateFactory.IsReadyOrCreated())
            {
                if (batch != null)
                    batch.BatchRefCount--; // 依赖此批次的对象已经被销毁
                return true;
            }
        }
        return false;
    }
    #endregion
}
