/*
 * Keeps a HUD object over a 3D target by mapping the target's world position through the game
 * camera's view-projection and then the inverse of the UI camera's, so the object sits where the
 * target appears on screen. Create attaches or reuses the component and sets the target, and Start
 * fills in any missing cameras and places the object once. Once the target is cleared, the object
 * destroys itself after a delay. The combined matrix is cached in static fields that all instances
 * share within a frame.
 */
using UnityEngine;


/// <summary>
/// 3D版屏幕头顶Hud
/// </summary>
public class UIFollowTarget : MonoBehaviour
{
	Transform target;
	Camera gameCamera;
	Camera uiCamera;
    string hudResname;
    Transform mTrans;
    float delayTime;
    bool mIsVisible;
    static Matrix4x4 mx;
    static int frame = -1;
    static Camera mxGameCamera;
    static Camera mxUICamera;
    
    bool disableIfInvisible = true;
    float deleteTime = -1f;
    bool m2DCamera = true;

    Vector3 pos = Vector3.zero;
    Vector3 lastPos = Vector3.zero;

    void Awake()
    {
        mTrans = transform;
    }

    public void clearTarget()
    {
        this.target = null;
    }

    /// <summary>
    /// Reuses an existing component on src, so repeated calls only change the target; a null src or
    /// tar does nothing.
    /// </summary>
    public static void Create(Transform src,Transform tar)
    {
        if (src == null || tar == null) return;
        var ret = src.gameObject.GetComponent<UIFollowTarget>();
        if(ret == null)
        {
            ret = src.gameObject.AddComponent<UIFollowTarget>();   
        }
        ret.target = tar;
        ret.m2DCamera = false;
    }

    public static void Create(Transform src, Transform tar,bool camera2d)
    {
        if (src == null || tar == null) return;
        var ret = src.gameObject.GetComponent<UIFollowTarget>();
        if (ret == null)
        {
            ret = src.gameObject.AddComponent<UIFollowTarget>();
        }
        ret.target = tar;
        ret.m2DCamera = camera2d;
    }

    public void SetGameCamera(Camera ca)
    {
        gameCamera = ca;
    }


    void Start()
    {
        if (target != null)
        {
            if(gameCamera == null)
            {
                gameCamera = Camera.main;
            }
			if ( uiCamera == null )
			{
				uiCamera = UI.UIManager.Instance.GetUICameraRoot().GetComponent<Camera>();
			}
        }
        else
        {
            QLog.LogError("Expected to have 'target' set to a valid transform", this);
            enabled = false;
        }
        // Runs Update at once so the HUD is placed before its first rendered frame.
        Update();
    }

    void SetVisible (bool val)
	{
		
	}

	void Update () 
	{
        // The first frame without a target only records the real time; destruction happens on a
        // later frame, once more than delayTime seconds have passed.
        if (target == null && deleteTime <= 0f)
        {
            deleteTime = Time.realtimeSinceStartup;
            return;
        }

        //包一层延迟摧毁
        if (target == null && Time.realtimeSinceStartup - deleteTime > delayTime)
        {
            Destroy(gameObject);
            return;
        }
        
        if (gameCamera == null)
        {
            gameCamera = Camera.main;
            return;
        }
        
        //缓存3D镜头矩阵（只在每帧第一次调用这个矩阵的时候才去计算，否则直接返回计算过的数据）
        if (frame != Time.frameCount || mxGameCamera != gameCamera || mxUICamera != uiCamera)
        {
            frame = Time.frameCount;
            mxGameCamera = gameCamera;
            mxUICamera = uiCamera;
            mx = (uiCamera.projectionMatrix * uiCamera.worldToCameraMatrix).inverse * (gameCamera.projectionMatrix * gameCamera.worldToCameraMatrix);
        }

        pos = mx.MultiplyPoint(target.position);

        float dis = (lastPos - pos).sqrMagnitude;
        // A squared distance of 0.000001 means the HUD moves only when its mapped point shifts by
        // more than 0.001 units.
        if (dis > 0.000001f)
        {
            mTrans.position = pos;
            lastPos = pos;
        }
    }
}
