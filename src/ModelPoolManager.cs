/*
 * Pools small objects that pair one material with one mesh holder, and routes per-frame pool
 * upkeep and cache clearing to other managers. PartElement instances come from one static pool
 * that the static constructor builds. They go back to that pool through InPool or Release, keyed
 * by hash code. Reset clears both references, so a rented object starts empty.
 * GetSkinnedMeshRenderer clones the holder's mesh content and applies the stored material. The
 * PoolManager singleton drives the template-factory and effect pools each frame, and its cache
 * clearing reaches only the effect manager.
 */
using UnityEngine;

public class PartElement : IPooledObjSupporter
{
    private static ObjectPool<PartElement> ElementPool;

    public Material material;        // 材质
    public MeshHolder meshHolder;    // MeshAsset对象

    public PartElement()
    {
        Reset();
    }

    /// <summary>
    /// 初始化配置
    /// </summary>
    static PartElement()
    {
        ElementPool = new ObjectPool<PartElement>();
        // Runs once for the type, so every Create and InPool call shares this single pool.
        ElementPool.Initialize(typeof(PartElement), null, 5, 30);
    }

    /// <summary>
    /// 创建一个PartElement对象
    /// 1.代替之前的new，如果对象池为空，则会new新对象。主要是让PartElement对象可以方便的调用Release方法
    /// 2.对象使用完毕后，最好Release。如果没有调用，会影响Pool的效率，增加额外的时间做清理
    /// </summary>
    public static PartElement Create()
    {
        // The pool's result is cast with as, so a rented object that is not a PartElement comes
        // back as null instead of throwing.
        return ElementPool.RentObject() as PartElement;
    }

    /// <summary>
    /// 把对象放入池中
    /// </summary>
    public static void InPool(PartElement element)
    {
        if (element != null)
        {
            // The give-back is keyed by hash code, so the element has to have come from this same
            // pool for the pool to recognise it; a null element is ignored.
            ElementPool.GiveBackObject(element.GetHashCode());
        }
    }

    /// <summary>
    /// 返还对象到池中
    /// </summary>
    public void Release()
    {
        InPool(this);
    }

    /// <summary>
    /// 重置状态
    /// 1.设置了Pool后，会根据清除策略，GiveBackObject后的两种操作
    ///     a.如果噶时调用Reset()方法，会在Pool中复用
    ///     b.如果过了一段时间没有被复用，则会遵循清除策略清除对象，会走析构逻辑，避免内存泄露
    /// 2.GiveBackObject的对象，务必保证安全性
    /// </summary>
    public void Reset()
    {
        material = null;
        meshHolder = null;
    }

    public void ClearMeshHolder()
    {
        meshHolder = null;
    }

    public void ClearMaterial()
    {
        material = null;
    }

    public void SetMeshAsset(UnityEngine.Object mesh)
    {
        //raw is Mesh by .fbx.mesh else is Mesh by .mesh.mesh
        meshHolder = mesh as MeshHolder;
    }

    public void SetMaterial(Material mat)
    {
        // A null material leaves the current one in place; ClearMaterial is the way to empty it.
        if (mat != null)
        {
            material = mat;
        }
    }

    /// <summary>
    /// 根据MeshAsset创建一个Object，其中会设定材质信息
    /// </summary>
    /// <returns></returns>
    public SkinnedMeshRenderer GetSkinnedMeshRenderer()
    {
        // Without a mesh holder there is nothing to instantiate, so a warning is logged and null
        // returned.
        if (meshHolder == null)
        {
            QLog.LogWarning("GetSkinnedMeshRenderer null");
            return null;
        }
        GameObject go = GameObject.Instantiate(meshHolder.MeshContent) as GameObject;
        SkinnedMeshRenderer smr = go.GetComponent<SkinnedMeshRenderer>() as SkinnedMeshRenderer;
        // sharedMaterial assigns the stored material itself, so every renderer made from this
        // element uses one shared material instance.
        smr.sharedMaterial = material;
        return smr;
    }
    /// <summary>
    /// 获取Bone（骨骼）的名称
    /// </summary>
    public string[] GetBoneNames()
    {
        return meshHolder.BoneContent;
    }
}

//负责所有对象池的管理
public class PoolManager : Singleton<PoolManager>
{
    public PoolManager() { }

    public static PoolManager instance { get { return Singleton<PoolManager>.Instance; } }

    public static new PoolManager GetInstance()
    {
        return Singleton<PoolManager>.GetInstance();
    }

    /// <summary>
    /// 每帧遍历
    /// </summary>
    [LuaInterface.DoNotToLua]
    public void OnUpdate()
    {
        TemplateFactoryManager.GetInstance().PoolUpdate();      // 依次执行每个ObjPool中对象的方法--GC清理、销毁等

        Singleton<FxManager>.GetInstance().PoolUpdate();
    }

    /// <summary>
    /// Passes true, so effect resources marked high-weight are cleared too, unlike the default
    /// ClearAllCache call, which passes false.
    /// </summary>
    private void Destroy()
    {
        ClearAllCache(true);
    }

    /// <summary>
    /// 清理缓存中的对象
    /// </summary>
    public void ClearAllCache(bool clearHighWeightResource = false)
    {
        Singleton<FxManager>.GetInstance().ClearAllCache(clearHighWeightResource);
    }
}
