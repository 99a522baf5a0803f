/**
 * Description: 模型结构的日志记录器
 **/
using UnityEngine;

/// <summary>
/// Singleton that owns five root GameObjects, made once in the constructor. It reparents model
/// instances, pooled objects, templates and temporary objects under them.
/// </summary>
public class ModelHierarchyManager : Singleton<ModelHierarchyManager>
{
    #region ModelInstance Root
    /// <summary>
    /// InstanceRootNode 是存放所有模型实例的父节点
    /// </summary>
    private GameObject mInstanceRootNode = null;

    /// <summary>
    /// InstancePoolNode 是存放模型实例对象池
    /// </summary>
    private GameObject mInstancePoolNode = null;
    
    /// <summary>
    /// BoneTemplatePoolNode 骨骼模板池节点
    /// </summary>
    private GameObject mBoneTemplatePoolNode = null;

    /// <summary>
    /// ModelTemplatePoolNode 是存放模型模板对象的父节点
    /// </summary>
    private GameObject mObjectTemplatePoolNode = null;

    /// <summary>
    /// GameObjectRoot 是存放临时的GameObject 的父节点
    /// </summary>
    private GameObject mTempGameObjectRootNode = null;

    /// <summary>
    /// Cached transforms of the roots, so each Add call reparents without going through the root's
    /// .transform again.
    /// </summary>
    private Transform mInstanceRootTransform = null;

    private Transform mInstancePoolTransform = null;

    private Transform mBoneTemplatePoolTransform = null;

    private Transform mObjectTemplatePoolTransform = null;

    private Transform mTempGameObjectRootTransform = null;

    #endregion

    #region 框架构建推荐取消 取消输出框架结构

    /// <summary>
    /// 框架构建推荐取消 取消输出框架结构
    /// </summary>
    public ModelHierarchyManager()
        : base()
    {
        // Building the singleton creates scene objects, so it has to happen where Unity's API may
        // be called.
        mInstanceRootNode = new GameObject("ModelInstanceRoot");
        mInstancePoolNode = new GameObject("ModelInstancePool");
        mBoneTemplatePoolNode = new GameObject("BoneTemplatePool");
        mObjectTemplatePoolNode = new GameObject("ModelTemplatePool");
        mTempGameObjectRootNode = new GameObject("TempGameObjectRoot");

        mInstanceRootTransform = mInstanceRootNode.transform;
        mInstancePoolTransform = mInstancePoolNode.transform;
        mBoneTemplatePoolTransform = mBoneTemplatePoolNode.transform;
        mObjectTemplatePoolTransform = mObjectTemplatePoolNode.transform;
        mTempGameObjectRootTransform = mTempGameObjectRootNode.transform;

        // Keeps all five roots, and everything parented under them, alive across scene loads.
        MonoBehaviour.DontDestroyOnLoad(mBoneTemplatePoolNode);
        MonoBehaviour.DontDestroyOnLoad(mInstanceRootNode);
        MonoBehaviour.DontDestroyOnLoad(mInstancePoolNode);
        MonoBehaviour.DontDestroyOnLoad(mObjectTemplatePoolNode);
        MonoBehaviour.DontDestroyOnLoad(mTempGameObjectRootNode);
    }

    #endregion

    #region Add Operate

    public void AddToInstanceRoot(GameObject go)
    {
        if (go != null)
        {
            // Setting transform.parent keeps the object's world position and its active state
            // unchanged.
            go.transform.parent = mInstanceRootTransform;
        }
    }

    public void AddToInstancePoolRoot(GameObject go)
    {
        if (go != null)
        {
            // The object is deactivated before reparenting. It is then moved to a far-off local
            // position under the pool root, overwriting the world position the parent setter kept.
            go.SetActive(false);
            go.transform.parent = mInstancePoolTransform;
            go.transform.localPosition = new Vector3(-10000, -10000, -10000);
        }
    }

    public void AddToObjectTemplateRoot(GameObject go)
    {
        if (go != null)
        {
            go.SetActive(false);
            // Same steps as AddToInstancePoolRoot: deactivate, reparent, move far away under the
            // template root.
            go.transform.parent = mObjectTemplatePoolTransform;
            go.transform.localPosition = new Vector3(-10000, -10000, -10000);
        }
    }

    public void AddToBoneTemplateRoot(GameObject go)
    {
        if (go != null)
        {
            go.SetActive(false);
            // Same steps again for the bone template root.
            go.transform.parent = mBoneTemplatePoolTransform;
            go.transform.localPosition = new Vector3(-10000, -10000, -10000);
        }
    }

    public void AddtoTempGameObjectRoot(GameObject go)
    {
        if (go != null)
        {
            // Unlike the pool roots, this one leaves the object active and at its world position.
            go.transform.parent = mTempGameObjectRootTransform;
        }
    }
    #endregion

    #region 框架构建推荐取消 输出框架结构

    /// <summary>
    /// 框架构建推荐取消 输出框架结构
    /// </summary>
    public void GetModelRootAllInfo(GameObject root)
    {
        // Looks only at direct children, not grandchildren. An empty root logs nothing.
        int _childCount = root.transform.childCount;

        if (_childCount != 0)
        {
            for (int _i = 0; _i < _childCount; _i++)
            {
                GameObject _child =  root.transform.GetChild(_i).gameObject;

                MeshRenderer _mr = _child.GetComponent<MeshRenderer>();
                SkinnedMeshRenderer _smr = _child.GetComponent<SkinnedMeshRenderer>();
                Animation _ai = _child.GetComponent<Animation>();

                string goName = _child.name;
                bool meshRendererExist = false;
                bool skinnedMeshRendererExist = false;
                // Set when either the MeshRenderer or the SkinnedMeshRenderer has a shared
                // material.
                bool materialExist = false;
                bool animationExist = false;

                if (_mr != null)
                {
                    meshRendererExist = true;

                    Material _m = _mr.sharedMaterial;
                    if (_m != null)
                    {
                        materialExist = true;
                    }
                }

                if (_smr != null)
                {
                    skinnedMeshRendererExist = true;

                    Material _m = _smr.sharedMaterial;
                    if (_m != null)
                    {
                        materialExist = true;
                    }
                }

                if (_ai != null)
                {
                    animationExist = true;
                }

                // Writes one right-aligned row per child: name padded to 20 characters, then the
                // four flags padded to 8. This matches the header rows written by the two callers
                // below.
                QLog.LogDebug("{0, 20}  {1,8}    {2,8}  {3,8}   {4,8}", goName, meshRendererExist, skinnedMeshRendererExist, materialExist, animationExist);
            }
        }
    }

    /// <summary>
    /// 框架构建推荐取消 输出模板池的信息
    /// </summary>
    public void GetModelTemplatePoolNodeAllInfo()
    {
        QLog.LogDebug("------------------------------------------------------");
        QLog.LogDebug("-----------ModelTemplatePoolNode All Info ------------");
        QLog.LogDebug("------------------------------------------------------");
        QLog.LogDebug("modelName    meshRenderExist    skinnedMeshRenderExist    matExist    animationExits");
        // Header lines first, then one row per object directly under the template pool root.
        GetModelRootAllInfo(mObjectTemplatePoolNode);
    }

    /// <summary>
    /// 框架构建推荐取消 输出RootNode 的信息
    /// </summary>
    public void GetModelRootNodeAllInfo()
    {
        QLog.LogDebug("------------------------------------------------------");
        QLog.LogDebug("---------------ModelRootNode All Info ----------------");
        QLog.LogDebug("------------------------------------------------------");
        QLog.LogDebug("modelName    meshRenderExist    skinnedMeshRenderExist    matExist    animationExits");
        // Same report for objects parented directly under the instance root.
        GetModelRootAllInfo(mInstanceRootNode);
    }

    #endregion

    /// <summary>
    /// Returns the cached transform of the root that AddToInstanceRoot parents objects under.
    /// </summary>
    public Transform GetModelInstanceRoot()
    {
        return mInstanceRootTransform;
    }
}
