/*
 * Routes pointer input from a screen-sized UI catcher object to Lua callbacks, and gives Lua
 * helpers that turn screen points into terrain hits. GetInstance lazily builds the catcher, then
 * Init wires each listener event to the matching public LuaFunction field, passing the pointer
 * position. OnUpdate must be driven each frame by its owner; it polls the Escape key and debug
 * keys. GetHitTerrianPos and GetNearnestAvailablePos share the m_isCanReach flag, which IsCanReach
 * reports, so Lua should read it right after the probe it cares about.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using StatManager;
using UI;
using UILib;

public class InputEventManager : Singleton<InputEventManager>
{
    /// <summary>
    /// Static, so the null check in GetInstance sees it once built and creates and wires the
    /// catcher only once.
    /// </summary>
    static GameObject SceneEventDispatcher = null;

    /// <summary>
    /// Set from Lua; a null field means that event is dropped. onSlide is not wired by Init.
    /// </summary>
    public LuaFunction onClick;
    public LuaFunction onPress;
    public LuaFunction onRelease;
    public LuaFunction onDrag;
    public LuaFunction onDragStart;
    public LuaFunction onDragEnd;
    public LuaFunction onSlide;

    /// <summary>
    /// Written by the terrain probes and read by IsCanReach. A miss returns Vector3.zero, which can
    /// also be a real hit point, so this flag tells the two apart.
    /// </summary>
    private bool m_isCanReach = false;


    public static InputEventManager GetInstance()
    {
        if (SceneEventDispatcher == null)
        {
            // Built under the UI layer-0 parent node, sized 1440x720 and put on the lowest UI
            // layer, so it sits behind the other UI and gets only input they don't take.
            SceneEventDispatcher = new GameObject("SceneEventDispatcher");
            SceneEventDispatcher.transform.SetParent(UIManager.Instance.GetUILayerParentNode(0).transform, false);
            SceneEventDispatcher.AddComponent<EmptyGraphic>();
            RectTransform rect = SceneEventDispatcher.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(1440, 720);
            UIUtil.SetUILayer(SceneEventDispatcher, CommonConst.UILowestLayer);
            // Init runs on the singleton instance, so the lambdas capture that instance and read
            // its Lua fields when each event fires, not when they are wired.
            Singleton<InputEventManager>.GetInstance().Init();
        }
        return Singleton<InputEventManager>.GetInstance();
    }

	void Init()
    {
        EventListener listener = EventListener.Get(SceneEventDispatcher);
        listener.onClick = (data) =>
		{
            if (this.onClick != null)
	            this.onClick.Call(data.position);
        };
        listener.onClickDown = (data) =>
        {
            if (this.onPress != null)
                this.onPress.Call(data.position);
        };
        listener.onClickUp = (data) =>
        {
            if (this.onRelease != null)
                this.onRelease.Call(data.position);
        };
        listener.onBeginDrag = (data) =>
        {
            if (this.onDragStart != null)
                this.onDragStart.Call(data.position);
        };
        listener.onEndDrag = (data) =>
        {
            if (this.onDragEnd != null)
                this.onDragEnd.Call(data.position);
        };
        listener.onDrag = (data) =>
        {
            if (this.onDrag != null)
                this.onDrag.Call(data.position, new Vector2(0,0));
        };
    }

    public Vector3 getTouchPos()
    {
        return UICamera.currentTouch.pos;
    }

    [DoNotToLua]
	public void OnUpdate (float deltaTime) 
	{
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Calls exitDialog on the current Android activity through JNI when Escape is
            // released.
            AndroidJavaClass Player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = Player.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("exitDialog");
        }

        if (Input.GetKeyDown(KeyCode.F2))
        {
            PerformanceModule.Instance.ListShader();
        }

        if (Input.GetKeyDown(KeyCode.F12))
        {
            PerformanceModule.Instance.PrintLog(true);
        }
        if (Input.GetKeyDown(KeyCode.F4))
        {
            PerformanceModule.Instance.ListTexture();
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            PrintObjectLog();
        }

        if (Input.GetKeyDown(KeyCode.F11))
        {
            LuaScriptMgr.Instance.ReloadFile("reload");
        }

        if (Input.GetKeyDown(KeyCode.F8))
        {
            StatHelper.Instance().setEnableFpsPanel(!StatHelper.Instance().enableFpsPanel);
        }
        if (Input.GetKeyUp(KeyCode.F6))
        {
            // showLuaTestPanel is a toggle: the first press runs the Lua test function, the next
            // destroys the object named LuaTestPanel.
            if (!showLuaTestPanel)
            {
                showLuaTestPanel = true;
                Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("TestLuaScriptInEditor");
            }
            else
            {
                showLuaTestPanel = false;
                GameObject.Destroy(GameObject.Find("LuaTestPanel"));
            }
        }
		if (Input.GetKeyUp(KeyCode.F7))
        {
			UICamera.showDrawCall = !UICamera.showDrawCall;
		}
        
		if(Input.GetKeyUp(KeyCode.F3))
		{
			// Marks every registered panel dirty before the refresh at index 0.
			for (int i = 0; i < UIPanel.list.size; ++i)
			{
					UIPanel.list.buffer[i].DirtyPanel();
			}
			
			UIPanel.list.buffer[0].Refresh();
		}
	}


    public Vector3 GetHitTerrianPos(Vector3 pos)
    {
        if (Camera.main == null)
            return Vector3.zero;
        Ray ray = Camera.main.ScreenPointToRay(pos);
        RaycastHit hitInfo;
        // The layer mask keeps only the terrain layer; if TerrainLayer were 8, the mask would be 1
        // << 8 = 256. Rays stop after 3000 units.
        if (Physics.Raycast(ray, out hitInfo, 3000f, (1 << CommonConst.TerrainLayer)))
        {
            m_isCanReach = true;
            return hitInfo.point;
        }
        m_isCanReach = false;
        return Vector3.zero;
    }

    [DoNotToLua]
    public void PrintObjectLog()
    {
        // Dumps the Lua globals, then counts the translator's live objects by runtime type name
        // and logs the totals between begin and end markers.
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("PrintLuaGloabTable");
        LuaObjectPool op = LuaScriptMgr._translator.objects;
        Dictionary<string, int> typeCount = new Dictionary<string, int>();
        int count = op.Count;
        for (int i = 0; i <= count; i++)
        {
            object obj = op[i];
            // Empty pool slots are skipped and add to no type count.
            if (obj == null)
            {
                continue;
            }
            string typeStr = obj.GetType().ToString();
            if (typeCount.ContainsKey(typeStr))
            {
                typeCount[typeStr]++;
            }
            else
            {
                typeCount[typeStr] = 1;
            }

        }
        int nullObjCnt = LuaScriptMgr._translator.GetNullObjCnt();
        QLog.Log("Null object cnt  {0}", nullObjCnt);

        QLog.Log("PrintountObjectsTypeCount_begin");
        QLog.Log("obj count :  {0}", op.Count);
        foreach (KeyValuePair<string, int> kvp in typeCount)
        {

            QLog.Log("objectsTypeCount {0} : {1}", kvp.Key, kvp.Value);
        }
        QLog.Log("PrintountObjectsTypeCount_end");
    }
    /// <summary>
    /// 从目标点位，逐步求取目标点到原点方向的可达点位
    /// </summary>
    /// <param name="targetPos"></param>
    public Vector3 GetNearnestAvailablePos(Vector3 srcPos, Vector3 targetPos)
    {
        try
        {
            // Cleared on entry; nothing below sets it back to true, so IsCanReach reports false
            // after this call.
            this.m_isCanReach = false;

            float rate = 0.05f;
            int tryCnt = 0;
            // Only srcPos is converted to screen space; targetPos is used as a screen point as it
            // is.
            srcPos = Camera.main.WorldToScreenPoint(srcPos);
            // Each step is 5% of the screen gap, so the probe moves from the target toward the
            // source. Example: target (500,300) and source (100,100) give step (20,10,0), and the
            // first probe is (480,290).
            Vector3 stepVector = new Vector3((targetPos.x - srcPos.x) * rate, (targetPos.y - srcPos.y) * rate, 0);
            bool isFind = false;
            while (!isFind)
            {
                // Caps the search at 201 probes, 0 through 200; after the twentieth step the probe
                // has reached the source and goes on past it.
                if (tryCnt > 200)
                {
                    break;
                }
                Vector3 nextPos = targetPos - stepVector;
                Ray ray = Camera.main.ScreenPointToRay(nextPos);
                RaycastHit hitInfo;
                if (Physics.Raycast(ray, out hitInfo, 3000f, (1 << CommonConst.TerrainLayer)))
                {
                    // The block check takes x and negated z as grid coordinates, so a hit at
                    // (12,0,-7) is checked as cell (12,7).
                    if (!Singleton<MapInstance>.Instance.IsBlock((int)hitInfo.point.x, -(int)hitInfo.point.z, false))
                    {
                        return hitInfo.point;
                    }
                }
    
                targetPos = nextPos;
                tryCnt++;
            }
            return Vector3.zero;

        }
        catch(Exception e)
        {
            QLog.Log("GetHitTerrianPos outside error : {0}", e.Message);
            return Vector3.zero;
        }
    }


    //获取目标地点是否可达见 
    public bool IsCanReach()
    {
        return m_isCanReach;
    }

    public Vector3 GetAcceleration()
    {
        return Input.acceleration;
    }

    private bool showLuaTestPanel = false;
}
