/*
 * Keeps MonoBehaviour components, each on its own GameObject, for reuse, keyed by the component's
 * hash code. Initialize stores the settings and pre-creates minObjCount idle objects. RentObject
 * pops an idle key or makes a new object, and GiveBackObject pushes the key back. Returning
 * objects can shrink the idle set once it grows past shrinkPoint. objMap holds every live object,
 * idle or rented, and idleKeyStack holds only the keys of idle ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MonoBehaviourPool : IObjectPool
{
    Dictionary<int, object> 
        objMap = new Dictionary<int, object>();
    Stack<int> 
        idleKeyStack = new Stack<int>();

    bool inited = false;
    System.Type destType;
    int minObjCount;
    int shrinkPoint;
    bool supportReset;
    GameObject mParent;
    string mName = string.Empty;

    public event CallBackObjPool PoolShrinked;
    public event CallBackObjPool MemoryUseOut;
    #region IObjectPool
    public int curObjCount 
    {
        get { return this.objMap.Count; }
    }
    public int idleObjCount
    {
        get { return this.idleKeyStack.Count; }
    }

    #region Interface
    //
    // 摘要:
    //     初始化接口
    //
    // 参数:
    //   objType:
    //     对象池中物件类型
    //
    //   cArgs:
    //     构造函数参数
    //
    //   minNum:
    //     最小对象数量
    //
    //   shrinkPoint:
    //     收缩触发点
    //
    // 返回结果:
    //     初始化结果true:成功 false失败(objType不是MonoBehaviour类型); 
    public bool Initialize(System.Type objType, object[] cArgs, int minNum, int shrinkPoint)
    {
        // cArgs is not used; the object gets the default parent and name.
        return this.Initialize(objType, minNum, shrinkPoint);
    }

    //
    // 摘要:
    //     初始化接口
    //
    // 参数:
    //   objType:
    //     对象池中物件类型
    //
    //   minNum:
    //     最小对象数量
    //
    //   shrinkPoint:
    //     收缩触发点
    //
    //   parent:
    //     父物体
    //
    // 返回结果:
    //     初始化结果成功返回true; 失败返回false(objType不是MonoBehaviour类型);
    public bool Initialize(System.Type objType, int minNum, int shrinkPoint, GameObject parent = null, string name = "GameObj")
    {
        // A second call is refused, so type and limits are fixed after the first call.
        if (this.inited)
        {
            return false;
        }

        this.inited = true;

        // Both limits are raised to at least 1, so a pool always pre-creates one object.
        if (minNum < 1)
        {
            minNum = 1;
        }
        if (shrinkPoint < 1)
        {
            shrinkPoint = 1;
        }

        this.destType = objType;
        this.minObjCount = minNum;
        this.shrinkPoint = shrinkPoint;

        Type iPoolObjSupportType = typeof(IPooledObjSupporter);
        // Types that implement IPooledObjSupporter get Reset called on each return.
        if (iPoolObjSupportType.IsAssignableFrom(objType))
        {
            this.supportReset = true;
        }
        this.mParent = parent;
        this.mName = name;     
        this.InitIdleObjects();

        return true;
    }

    //
    // 摘要:
    //     从对象池中获取一个对象
    //
    // 返回结果:
    //     对象池中获取对象
    public object RentObject()
    {
        object retObj = null;
        // Keys whose object is gone or null are thrown away, and the next key is tried.
        while (this.idleKeyStack.Count > 0)
        {
            int key = this.idleKeyStack.Pop();
            if (this.objMap.TryGetValue(key, out retObj) && retObj != null)
            {
                break;
            }
        }

        if (retObj == null)
        {
            // A new object is added to objMap but not to the idle stack, since it leaves rented.
            retObj = this.CreateOneObject();
        }

        if (retObj != null)
        {
            MonoBehaviour mObj = retObj as MonoBehaviour;
            if (mObj != null)
            {
                mObj.gameObject.SetActive(true);
            }
        }

        return retObj;
    }

    
    //
    // 摘要:
    //     重载释放接口，子类根据需求自行重载
    public void Dispose()
    {
        // The keys are copied first because DestroyOneObject removes entries from objMap during
        // the loop.
        foreach (int key in new List<int>(this.objMap.Keys))
        {
            this.DestroyOneObject(key);
        }

        this.objMap.Clear();
        this.idleKeyStack.Clear();
    }
    #endregion
    #endregion
    #region Method
    /// <summary>
    /// 初始化限定的最小数量对象
    /// </summary>
    private void InitIdleObjects()
    {
        for (int i = 0; i < this.minObjCount; i++)
        {
            object retObj = this.CreateOneObject();

            if (retObj != null)
            {
                // The key pushed is the same hash code CreateOneObject used in objMap.
                this.idleKeyStack.Push(retObj.GetHashCode());
            }
        }
    }

    /// <summary>
    /// 创建一个池中对象
    /// </summary>
    /// <returns></returns>
    private object CreateOneObject()
    {
        object retVal = null;
        try
        {
            // The object is created inactive, and RentObject activates it. On any exception the
            // failure is logged and null is returned, so nothing is added to objMap.
            GameObject go = new GameObject(mName);
            Transform tran = go.transform;
            if (this.mParent != null)
            {
                tran.parent = this.mParent.transform;
            }

            retVal = go.AddComponent(this.destType);

            go.SetActive(false);
        }
        catch (Exception ex)
        {
            QLog.LogWarning("MonoBahaviourPool: create gameobject failed!!!!!, ex = {0}", ex.ToString());
            return null;
        }

        if (retVal != null)
        {
            int key = retVal.GetHashCode();
            this.objMap.Add(key, retVal);
        }

        return retVal;
    }

    /// <summary>
    /// 销毁一个池中对象
    /// </summary>
    private void DestroyOneObject(int key)
    {
        object obj = null;
        if (this.objMap.TryGetValue(key, out obj) && obj != null)
        {
            // Dispose runs before the entry is removed and the GameObject destroyed.
            IDisposable dispObj = obj as IDisposable;
            if (dispObj != null)
            {
                dispObj.Dispose();
            }

            this.objMap.Remove(key);

            MonoBehaviour mObj = obj as MonoBehaviour;
            if (mObj != null)
            {
                GameObject.Destroy(mObj.gameObject);
            }
            else
            {
                QLog.LogWarning("MonoBehaviourPool DestroyOneObject error");
            }
        }
    }

    /// <summary>
    /// 判断是否可以收缩
    /// </summary>
    /// <returns></returns>
    private bool CanShrink()
    {
        bool retVal = false;
        //当前空闲对象值 > 收缩触发临界值时
        if (this.idleObjCount > this.shrinkPoint)
        {
            retVal = true;
        }

        return retVal;
    }

    /// <summary>
    /// 缩减内存数量
    /// </summary>
    private void Shrink()
    {
        // Integer halving: with shrinkPoint 10, an idle count of 11 pops down until idle < 5,
        // ending at 4 after 7 destroys, unless the total falls to minObjCount first.
        int targetIdleObjNum = this.shrinkPoint / 2;            
        while (this.idleKeyStack.Count > 0)
        {
            int key = this.idleKeyStack.Pop();
            this.DestroyOneObject(key);
            if (this.idleObjCount < targetIdleObjNum || this.curObjCount <= this.minObjCount )
            {
                break;
            }
        }

        if (this.PoolShrinked != null)
        {
            this.PoolShrinked();
        }
    }


    /// <summary>
    ///  归还对象
    /// </summary>
    /// <param name="key"></param>
    public void GiveBackObject(int key)
    {
        // Returning a key that is already idle does nothing, so double returns don't push it
        // twice. Keys that are not in objMap are ignored too.
        if (this.idleKeyStack.Contains(key))
        {
            return;
        }

        object obj = null;
        if (this.objMap.TryGetValue(key, out obj) && obj != null)
        {
            this.idleKeyStack.Push(key);

            if (this.supportReset)
            {
                IPooledObjSupporter support = (IPooledObjSupporter)obj;
                support.Reset();
            }

            MonoBehaviour mObj = obj as MonoBehaviour;
            if (mObj != null)
            {
                mObj.gameObject.SetActive(false);
            }

            // The check runs after the push, so the object just returned is on top of the stack
            // and is the first one Shrink destroys.
            if (this.CanShrink())
            {              
               this.Shrink();
            }
        }
    }

    #endregion
}
