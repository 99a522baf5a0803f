/*
 * Lets Lua hook Unity lifecycle, trigger and visibility events on a GameObject. Each Register
 * method wraps a LuaFunction in a C# delegate and keeps the function in luaCallBackList. The
 * matching Unity message then calls every wrapper added for it. OnDestroy runs the destroy
 * callbacks and then disposes every stored Lua function.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;


public class MonoHelper : MonoBehaviour {
	public delegate void gameObjectDelegate(GameObject go);

	voidDelegate OnBecameVisibleCall;
    voidDelegate OnBecameInvisibleCall;

	voidDelegate OnUpdateCall;
	voidDelegate OnStartCall;
    voidDelegate OnDestroyCall;

    public gameObjectDelegate OnBecameVisibleDelete;
    public gameObjectDelegate OnBecameInvisibleDelete;

    gameObjectDelegate OnTriggerEnterCall;
    gameObjectDelegate OnTriggerStayCall;
    gameObjectDelegate OnTriggerExitCall;

	bool IsVisible = false;
	
	/// <summary>
	/// Holds every registered Lua function so OnDestroy can dispose each one. Registering the same
	/// function twice adds it twice and calls it twice.
	/// </summary>
	List<LuaFunction> luaCallBackList = new List<LuaFunction>();
	public void RigisterStartCall(LuaFunction callBack)
	{
		if(callBack != null)
		{
			OnStartCall += () =>
			{
				callBack.Call();
			};
			luaCallBackList.Add(callBack);
		}
	}
	
	public void RigisterUpdateCall(LuaFunction callBack)
	{
		if(callBack != null)
		{
			OnUpdateCall += () =>
			{
				callBack.Call();
			};
			luaCallBackList.Add(callBack);
		}
	}

	public void RigisterOnDestroy(LuaFunction callBack)
    {
        if (callBack != null)
        {
            OnDestroyCall += () =>
            {
                callBack.Call();
            };
            luaCallBackList.Add(callBack);
        }
    }

    public void RigisterTriggerEnter(LuaFunction callBack)
    {
        if (callBack != null)
        {
            OnTriggerEnterCall += (GameObject obj) =>
            {
                callBack.Call<GameObject>(obj);
            };
            luaCallBackList.Add(callBack);
        }
    }

    public void RigisterTriggerStay(LuaFunction callBack)
    {
        if (callBack != null)
        {
            OnTriggerStayCall += (GameObject obj) =>
            {
                callBack.Call<GameObject>(obj);
            };
            luaCallBackList.Add(callBack);
        }           
    }

    public void RigisterTriggerExit(LuaFunction callBack)
    {
        if (callBack != null)
        {
            OnTriggerExitCall += (GameObject obj) =>
            {
                callBack.Call<GameObject>(obj);
            };
            luaCallBackList.Add(callBack);
        }      
    }

    public void RigisterBecameVisibleCall(LuaFunction callBack)
	{
		if(callBack != null)
		{
			OnBecameVisibleCall += () =>
			{
				callBack.Call();
			};
			luaCallBackList.Add(callBack);
		}
	}

    public void RigisterBecameInVisibleCall(LuaFunction callBack)
	{
		if(callBack != null)
		{
			OnBecameInvisibleCall += () =>
			{
				callBack.Call();
			};
			luaCallBackList.Add(callBack);
		}
	}

    // Use this for initialization
    void Start () 
	{
        if (this.OnStartCall != null)
            this.OnStartCall();
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (this.OnUpdateCall != null)
            this.OnUpdateCall();
	}

	void OnDestroy () 
	{
        // Destroy callbacks run before the Lua references are disposed, so they can still be
        // called.
        if(OnDestroyCall != null)
            OnDestroyCall();

		for(int i = 0; i < luaCallBackList.Count; ++i)
		{
			if(luaCallBackList[i] != null)
			{
				luaCallBackList[i].Dispose();
			}
		}
		luaCallBackList.Clear ();
	}

    private void OnTriggerEnter(Collider other)
    {
        // Lua gets the other collider's GameObject, not the collider.
        if (OnTriggerEnterCall != null)
            OnTriggerEnterCall(other.gameObject);
    }

    private void OnTriggerStay(Collider other)
    {
        if (OnTriggerStayCall != null)
            OnTriggerStayCall(other.gameObject);
    }

    private void OnTriggerExit(Collider other)
    {
        if (OnTriggerExitCall != null)
            OnTriggerExitCall(other.gameObject);
	}
    
    private void OnBecameVisible()
    {
        // IsVisible makes repeated visible messages fire the callbacks only once until an
        // invisible message clears it.
        if (!IsVisible)
        {
            if (this.OnBecameVisibleCall != null)
                OnBecameVisibleCall();

            // At smooth level 2 the invisible-delete delegate is called on becoming visible, and
            // the visible-delete delegate is not called.
            if (SmoothModule.GetInstance().GetSmoothLevel() == 2)
            {
                if (this.OnBecameInvisibleDelete != null)
                    this.OnBecameInvisibleDelete(this.gameObject);             
            }
            else
            {
                if (this.OnBecameVisibleDelete != null)
                    this.OnBecameVisibleDelete(this.gameObject);
            }

            IsVisible = true;
        }
	}

    private void OnBecameInvisible()
    {       
        if (IsVisible)
        {
            if (this.OnBecameInvisibleCall != null)
                OnBecameInvisibleCall();

            if (this.OnBecameInvisibleDelete != null)
                this.OnBecameInvisibleDelete(this.gameObject);          

            IsVisible = false;
        }
    }
}
