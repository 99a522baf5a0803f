/*
 * Runs a snowfall effect from one persistent component: falling flake meshes and optional ground
 * snow patches are drawn by a separate camera that follows the main camera's horizontal movement.
 * OpenSnow starts an asynchronous asset load. Update then drives a state machine from None through
 * Loading, Load and Update to Release, and back to None. The Set*Arg methods,
 * RegisterWindSoundFunc and CreateSnowCamera fill the shared SnowInfo, GroundSnowInfo and WindInfo
 * state, and the camera must exist before the Load step or the effect tears itself down. A cyclic
 * wind state pushes the flake groups sideways and tilts them.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class SnowManager : MonoBehaviour
{
    /// <summary>
    /// Creates one GameObject that is kept across scene loads on the first call and returns its
    /// SnowManager component on later calls, so every caller shares the same state.
    /// </summary>
    public static SnowManager GetInstance()
    {
        if (GlobaSnowManagerObject == null)
        {
            GlobaSnowManagerObject = new GameObject("GlobaSnowManagerObject");
            GameObject.DontDestroyOnLoad(GlobaSnowManagerObject);
            return GlobaSnowManagerObject.AddComponent(typeof(SnowManager)) as SnowManager;
        }
        else
        {
            return GlobaSnowManagerObject.GetComponent("SnowManager") as SnowManager;
        }
    }

    public void OpenSnow()
    {
        QLog.Log("OpenSnow");
        // Starts only from None, so calls made while loading, running or releasing are ignored.
        // Wind phase and ground-snow flags are reset before loading so a previous run leaves no
        // stale phase behind.
        if (m_state == eSnowRunState.None)
        {
            m_wind.reset();
            m_groundSnow.reset();
            SetState(eSnowRunState.Loading);
            LoadSnowResource("map/weather/weather_snow.unity3d");
        }
    }

    /// <summary>
    /// Exit for every failure path and the last step of Release; returning to None lets OpenSnow
    /// start again.
    /// </summary>
    void DestroySnowImmediately()
    {
        DestroyAllObject();
        SetState(eSnowRunState.None);
    }
    /// <summary>
    /// After Load, the flake template is a child of a group and the ground template a child of the
    /// ground root, so destroying these parents removes them as well.
    /// </summary>
    void DestroyAllObject()
    {
        int count = m_snow.groupList.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject.Destroy(m_snow.groupList[i].gameObject);
        }
        m_snow.groupList.Clear();

        count = m_groundSnow.list.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject.Destroy(m_groundSnow.list[i].gameObject);
        }
        m_groundSnow.list.Clear();

        if (m_groundSnow.ground_root != null)
        {
            GameObject.Destroy(m_groundSnow.ground_root);
        }
        if (m_snowCam != null)
        {
            GameObject.Destroy(m_snowCam.gameObject);
        }
        if (m_playWindSound != null)
        {
            m_playWindSound.Dispose();
        }
    }

    public void CloseSnow()
    {
        QLog.Log("ColseSnow");
        // Removes nothing at once: ReleaseSnow lets the groups fall out of view first. Called
        // while None, the next Update finds no groups and returns to None.
        SetState(eSnowRunState.Release);
    }

    /// <summary>
    /// Static teardown that skips the falling-out phase; it does nothing if GetInstance was never
    /// called.
    /// </summary>
    public static void ForceCloseSnow()
    {
        if (GlobaSnowManagerObject != null)
        {
            SnowManager snowMgr = GlobaSnowManagerObject.GetComponent("SnowManager") as SnowManager;
            if (snowMgr != null)
            {
                snowMgr.DestroySnowImmediately();  
            }
        }
    }

    /// <summary>
    /// Load reads groupChildCount only once, so it must be set before Load runs; speed is read
    /// every frame and also divides the wind speed to get the tilt.
    /// </summary>
    public void SetSnowArg(int groupChildCount, float speed)
    {
        m_snow.groupChildCount = groupChildCount;
        m_snow.speed = speed;
    }

    public void SetGroundSnowArg(bool open, int groundSnow_count)
    {
        m_groundSnow.open = open;
        m_groundSnow.groundSnowCount = groundSnow_count;
    }

    /// <summary>
    /// beginSpeed is forced to 0, so each wind cycle settles back to no wind; maxSpeed sets both
    /// the peak and the rise and fall rates.
    /// </summary>
    public void SetWindArg(bool open, float max_speed, float intervalTime, float totalExistTime)
    {
        m_wind.open = open;
        m_wind.beginSpeed = 0f;
        m_wind.maxSpeed = max_speed;
        m_wind.intervalTime = intervalTime;
        m_wind.totalExistTime = totalExistTime;
    }
    /// <summary>
    /// The Lua function is called once each time a calm phase ends and the wind starts rising.
    /// </summary>
    public void RegisterWindSoundFunc(LuaFunction windfunc)
    {
        m_playWindSound = windfunc;
    }
    // 创建雪的摄影机
    public void CreateSnowCamera(float fieldOfView, float nearClipPlane, float farClipPlane, float height, float rotationX, float rotationY, float rotationZ)
    {
        // Only the first call has any effect; later calls keep the existing camera and its
        // settings.
        if (m_snowCam == null)
        {
            GameObject snow_cam = new GameObject("SnowCamera");
            Camera camera = snow_cam.AddComponent<Camera>();
            // Clearing only depth at depth 1 draws the snow over cameras of lower depth without
            // erasing their image.
            camera.clearFlags = CameraClearFlags.Depth;

            camera.fieldOfView = fieldOfView;
            camera.depth = 1;
            camera.nearClipPlane = nearClipPlane;
            camera.farClipPlane = farClipPlane;
            // Sees only the Water layer, which InitInfo puts the flake and ground templates on.
            camera.cullingMask = 1 << LayerMask.NameToLayer("Water");
            camera.useOcclusionCulling = false;
            m_snowCam = snow_cam.transform;
            // Base position SNOW_CAMERA_POS raised by height; from then on ForUpdate moves it only
            // by the main camera's horizontal movement.
            m_snowCam.position = SNOW_CAMERA_POS + Vector3.up * height;
            m_snowCam.eulerAngles = new Vector3(rotationX, rotationY, rotationZ);
        }
    }
    private void LoadSnowResource(string path)
    {
        string assetPath = Util.GetAssetPath(path);

        // LoadSnowCompleted runs when the batch finishes and expects the bundle as its first
        // dependent loader.
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(LoadSnowCompleted);
        batch.SetBatchName("snowObject");
        BatchManager.instance.AddDependentLoaderToBatch(batch, assetPath, null, null, AssetPRI.DownloadPRI_Common);
        batch.CmpInsertElementToBatch();
    }
    private void LoadSnowCompleted(WWWLoaderBatch batch)
    {
        // An invalid batch or a missing loader falls back to None only while still Loading. If
        // CloseSnow or ForceCloseSnow changed the state in the meantime, that state is kept and
        // nothing is built.
        if (!WWWLoaderBatch.CheckBatchValid(batch))
        {
            if (m_state == eSnowRunState.Loading)
                SetState(eSnowRunState.None);
            return;
        }
        var depLoader = batch.dependentLoaderQueue[0];
        if (depLoader != null && m_state == eSnowRunState.Loading)
        {
            InitInfo(depLoader.MainLoader);
        }
        else if (m_state == eSnowRunState.Loading)
            SetState(eSnowRunState.None);
        // Drops this callback's hold on the batch once its assets have been read.
        batch.BatchRefCount--;
    }

    void InitInfo(WWWLoader loader)
    {
        // Without a main camera there is nothing to follow, so the effect is abandoned.
        if (Camera.main == null)
        {
            DestroySnowImmediately();
            return;
        }

        // With the default meshCount of 10, this loads the flake meshes numbered 0 to 9; the
        // ground loop below does the same for the ground meshes.
        m_snow.snowMeshs = new Mesh[m_snow.meshCount];
        for (int i = 0; i < m_snow.meshCount; i++)
        {
            m_snow.snowMeshs[i] = loader.Load("snow_LQ" + i) as Mesh;
        }

        m_groundSnow.meshes = new Mesh[m_groundSnow.meshCount];
        for (int i = 0; i < m_groundSnow.meshCount; i++)
        {
            m_groundSnow.meshes[i] = loader.Load("snowlie_LQ" + i) as Mesh;
        }

        // Builds one template for flakes and one for ground snow; Load uses each template as the
        // first instance and clones it for the rest.
        GameObject go_snow = new GameObject("snow");
        go_snow.layer = LayerMask.NameToLayer("Water");
        MeshRenderer mr = go_snow.AddComponent<MeshRenderer>();
        mr.sharedMaterial = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/Rain", true));
        mr.sharedMaterial.mainTexture = loader.Load("snow") as Texture2D;
        MeshFilter mf = go_snow.AddComponent<MeshFilter>();
        mf.mesh = m_snow.snowMeshs[0];
        m_snow.snowObject = go_snow;

        GameObject go_groundSnow = new GameObject("groundSnow");
        go_groundSnow.layer = LayerMask.NameToLayer("Water");
        mr = go_groundSnow.AddComponent<MeshRenderer>();
        mr.sharedMaterial = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/SnowLie", true));
        mr.sharedMaterial.mainTexture = loader.Load("snowlie") as Texture2D;
        mf = go_groundSnow.AddComponent<MeshFilter>();
        mf.mesh = m_groundSnow.meshes[0];
        m_groundSnow.groundSnowObject = go_groundSnow;

        // Recording the main camera position here makes the first ForUpdate offset zero.
        m_mainCam = Camera.main.transform;
        m_lastMainCamPos = m_mainCam.position;
        SetState(eSnowRunState.Load);
    }
    #region Mono
    // Update is called once per frame
    void Update()
    {
        if (m_state == eSnowRunState.None)
            return;

        switch (m_state)
        {
            case eSnowRunState.Load:
                Load();
                break;
            case eSnowRunState.Update:
                ForUpdate();
                break;
            case eSnowRunState.Release:
                ReleaseSnow();
                break;
        }
    }

    void Load()
    {
        // Both cameras are needed: CreateSnowCamera must have been called by this point.
        if (m_mainCam == null || m_snowCam == null)
        {
            DestroySnowImmediately();
            return;
        }

        GameObject snow = m_snow.snowObject;//资源中snow
        // Groups are stacked SNOW_MESH_HEIGHT apart from the snow camera position and SNOW_OFFSET
        // along z, relative to this manager's transform. With 3 groups the heights are +0, +15 and
        // +30.
        for (int i = 0; i < m_snow.groupCount; i++)
        {
            GameObject go_group = new GameObject("SnowGroup");
            Transform group = go_group.transform;
            group.parent = transform;
            group.localPosition = m_snowCam.position + new Vector3(0, i * SNOW_MESH_HEIGHT, SNOW_OFFSET);
            m_snow.groupList.Add(group);
        }

        // Pieces are dealt round-robin. With the defaults, 3 groups times 2 gives 6 pieces, and
        // piece j goes to group j%3 with mesh j%10, so group 0 gets pieces 0 and 3. Piece 0 is the
        // template itself.
        for (int j = 0; j < m_snow.groupCount * m_snow.groupChildCount; j++)
        {
            Transform trans = null;
            if (j == 0)
            {
                trans = snow.transform;
            }
            else
            {
                GameObject obj = GameObject.Instantiate(snow) as GameObject;
                trans = obj.transform;
            }
            trans.GetComponent<MeshFilter>().mesh = m_snow.snowMeshs[(j % m_snow.meshCount)];
            trans.parent = m_snow.groupList[j % m_snow.groupCount];
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
        }

        //地上的雪
        if (m_groundSnow.open)
        {
            snow = m_groundSnow.groundSnowObject;
            GameObject go_root = new GameObject("groundSnow_root");
            Transform groundSnow_root = go_root.transform;
            groundSnow_root.position = Vector3.zero;
            groundSnow_root.parent = transform;

            // Timers start at 0, 1, 2 and 3 for the default 4 patches, so their first refreshes in
            // ForUpdate come one second apart.
            m_groundSnow.times = new float[m_groundSnow.groundSnowCount];
            for (int i = 0; i < m_groundSnow.groundSnowCount; i++)
            {
                Transform trans;
                if (i == 0)
                {
                    trans = snow.transform;
                }
                else
                {
                    GameObject obj = GameObject.Instantiate(snow) as GameObject;
                    trans = obj.transform;
                }
                trans.GetComponent<MeshFilter>().mesh = m_groundSnow.meshes[(i % m_groundSnow.meshCount)];
                trans.parent = groundSnow_root;
                trans.localPosition = new Vector3(m_mainCam.position.x, 1, m_mainCam.position.z);
                m_groundSnow.list.Add(trans);
                m_groundSnow.times[i] = i;
            }
            // Ground patches stay hidden until the first flake group falls below hideHeight in
            // ForUpdate.
            go_root.SetActive(false);
            m_groundSnow.ground_root = go_root;
            m_groundSnow.active = false;
        }
        SetState(eSnowRunState.Update);
    }

    void ForUpdate()
    {
        if (m_snowCam == null || m_mainCam == null)
        {
            DestroySnowImmediately();
            return;
        }
        // Only horizontal movement is copied; the snow camera keeps its own height.
        Vector3 offset = m_mainCam.position - m_lastMainCamPos;
        offset.y = 0;
        m_snowCam.position += offset;
        m_lastMainCamPos = m_mainCam.position;

        for (int j = 0; j < m_snow.groupList.Count; j++)
        {
            Transform trans = m_snow.groupList[j];
            // Until ground snow is switched on, each group is re-centred on the snow camera every
            // frame. After that, a group is re-centred only when it is recycled, so it drifts with
            // the wind in between.
            if (!m_groundSnow.active)
            {
                trans.position = new Vector3(m_snowCam.position.x, trans.position.y, m_snowCam.position.z + SNOW_OFFSET);
            }

            // A group falls along its up axis, drifts along its right axis and tilts by
            // atan(wind/fall). Wind 6 with speed 10 gives about 31 degrees.
            trans.position -= trans.up * m_snow.speed * Time.deltaTime;
            trans.position += trans.right * m_wind.curSpeed * Time.deltaTime;
            trans.eulerAngles = new Vector3(0, 0, Mathf.Atan(m_wind.curSpeed / m_snow.speed) * Mathf.Rad2Deg);

            // Recycling keeps the overshoot, which preserves the spacing between groups. With the
            // defaults, y = -20.5 restarts at 15 - 0.5 = 14.5, and the children get random meshes.
            if (trans.position.y < m_snow.hideHeight)
            {
                Vector3 pos = m_snowCam.position + new Vector3(0, 0, SNOW_OFFSET);
                pos.y = m_snow.startHeight - (m_snow.hideHeight - trans.position.y);
                trans.position = pos;
                for (int i = 0; i < trans.childCount; i++)
                {
                    trans.GetChild(i).GetComponent<MeshFilter>().mesh = m_snow.snowMeshs[UnityEngine.Random.Range(0, m_snow.meshCount - 1)];
                }
                if(!m_groundSnow.active)
                {
                    if (m_groundSnow.ground_root != null)
                        m_groundSnow.ground_root.SetActive(true);
                    m_groundSnow.active = true;
                }
            }
        }
        //地面雪
        if(m_groundSnow.open && m_groundSnow.list.Count > 0)
        {
            // Each patch counts down. When its timer expires it moves under the main camera at y
            // 0, takes a random mesh and waits intervalChangeMesh seconds (default 10).
            for(int i = 0; i < m_groundSnow.times.Length; i++)
            {
                m_groundSnow.times[i] -= Time.deltaTime;
                if(m_groundSnow.times[i]<0)
                {
                    m_groundSnow.list[i].position = new Vector3(m_mainCam.position.x, 0, m_mainCam.position.z);
                    m_groundSnow.list[i].GetComponent<MeshFilter>().mesh = m_groundSnow.meshes[UnityEngine.Random.Range(0, m_groundSnow.meshCount)];
                    m_groundSnow.times[i] = m_groundSnow.intervalChangeMesh;
                }
            }
        }

        TryChangeWindSpeed();
    }
    /// <summary>
    /// The wind cycles through four phases. Calm lasts intervalTime, Add rises by maxSpeed per
    /// second, Max holds for totalExistTime, and Weaken falls by a tenth of maxSpeed per second.
    /// With the defaults that is 15 s calm, 1 s rising, 5 s holding and 10 s falling from 6 to 0.
    /// </summary>
    void TryChangeWindSpeed()
    {
        if (m_wind.open)
        {
            switch (m_wind.state)
            {
                case WindInfo.SpeedState.Calm: //平静阶段
                    m_wind.passTime += Time.deltaTime;
                    if (m_wind.passTime > m_wind.intervalTime)
                    {
                        if (m_playWindSound != null)
                        {
                            m_playWindSound.Call();
                        }
                        m_wind.passTime = 0;
                        m_wind.state = WindInfo.SpeedState.Add;
                    }
                    break;
                case WindInfo.SpeedState.Add: //逐渐变强阶段
                    m_wind.curSpeed += m_wind.maxSpeed * Time.deltaTime;
                    if (m_wind.curSpeed >= m_wind.maxSpeed)
                    {
                        m_wind.curSpeed = m_wind.maxSpeed;
                        m_wind.state = WindInfo.SpeedState.Max;
                    }
                    break;
                case WindInfo.SpeedState.Max: //最大风力存在阶段
                    m_wind.curExistTime += Time.deltaTime;
                    if (m_wind.curExistTime > m_wind.totalExistTime)
                    {
                        m_wind.curExistTime = 0;
                        m_wind.state = WindInfo.SpeedState.Weaken;
                    }
                    break;
                case WindInfo.SpeedState.Weaken: //逐渐减弱阶段
                    m_wind.curSpeed -= m_wind.maxSpeed * Time.deltaTime * 0.1f;
                    if (m_wind.curSpeed < m_wind.beginSpeed)
                    {
                        m_wind.curSpeed = m_wind.beginSpeed;
                        m_wind.state = WindInfo.SpeedState.Calm;
                    }
                    break;
            }
        }
    }
    void ReleaseSnow()
    {
        // Once every group has been removed, the full teardown runs and the state returns to None.
        int amount = m_snow.groupList.Count;
        if (amount == 0)
        {
            DestroySnowImmediately();
            return;
        }

        // Groups keep falling but are no longer recycled; each is destroyed below hideHeight. The
        // loop runs backwards so RemoveAt doesn't skip the next element.
        for (int j = amount - 1; j >= 0; j--)
        {
            Transform trans = m_snow.groupList[j];
            trans.position -= trans.up * m_snow.speed * Time.deltaTime;
            trans.position += trans.right * m_wind.curSpeed * Time.deltaTime;
            trans.eulerAngles = new Vector3(0, 0, Mathf.Atan(m_wind.curSpeed / m_snow.speed) * Mathf.Rad2Deg);
            if (trans.position.y < m_snow.hideHeight)
            {
                GameObject.Destroy(trans.gameObject);
                m_snow.groupList.RemoveAt(j);
            }
        }

        // Ground patches are hidden as their timers expire; setting a timer to 100 keeps it from
        // firing again before teardown.
        if (m_groundSnow.open && m_groundSnow.list.Count > 0)
        {
            for (int j = m_groundSnow.times.Length - 1; j >= 0; j--)
            {
                m_groundSnow.times[j] -= Time.deltaTime;
                if (m_groundSnow.times[j] < 0)
                {
                    m_groundSnow.list[j].gameObject.SetActive(false);
                    m_groundSnow.times[j] = 100;
                }
            }
        }
    }

    void SetState(eSnowRunState state)
    {
        m_state = state;
    }

    /// <summary>
    /// Flake settings and runtime objects; groupCount and meshCount are read by both Load and
    /// ForUpdate.
    /// </summary>
    private class SnowInfo
    {
        public Mesh[] snowMeshs;
        public GameObject snowObject;
        public List<Transform> groupList = new List<Transform>();
        public int groupCount = 3; //雪数量
        public int groupChildCount = 2;  // 2个一组
        public float speed = 10f;          // 雪片下落速度
        public float startHeight = 15f;    // 雪片初始高度
        public float hideHeight = -20f;    // 雪片隐藏高度
        public int meshCount = 10;         // 雪片碎片数量
    }
    /// <summary>
    /// reset clears only the root reference and the active flag; DestroyAllObject empties the piece
    /// list.
    /// </summary>
    private class GroundSnowInfo
    {
        public GameObject ground_root;
        public bool active;

        public bool open = true;
        public Mesh[] meshes;
        public int groundSnowCount = 4; //碎片数量
        public int meshCount = 10;
        public List<Transform> list = new List<Transform>();
        public float[] times;
        public float intervalChangeMesh = 10;  //每隔10秒根据摄像机位置换mesh碎片

        public GameObject groundSnowObject;

        public void reset()
        {
            ground_root = null;
            active = false;
        }
    }
    /// <summary>
    /// reset restarts the calm phase at zero speed and keeps the configured limits.
    /// </summary>
    private class WindInfo
    {
        public enum SpeedState
        {
            Calm = 0,
            Add = 1,
            Max = 2,
            Weaken = 3,
        }

        public float curSpeed; // 当前风速
        public float beginSpeed;
        public float passTime;

        public float curExistTime;
        public SpeedState state;

        public bool open = true;
        public float maxSpeed = 6f;      // 最大风速
        public float intervalTime = 15f; // 间隔时间
        public float totalExistTime = 5f; // 最大持续时间

        public void reset()
        {
            curSpeed = 0;
            passTime = 0;
            curExistTime = 0;
            state = SpeedState.Calm;
        }
    }
    #endregion
    /// <summary>
    /// Loading waits on the asynchronous batch, Load builds objects in a single frame, Update runs
    /// every frame, and Release lets the flakes fall out.
    /// </summary>
    private enum eSnowRunState
    {
        None = 0,
        Loading = 1,
        Load = 2,
        Update = 3,
        Release = 4,
    }

    const float SNOW_MESH_HEIGHT      = 15.0f;

    const float SNOW_OFFSET           = 35f;

    /// <summary>
    /// Base position of the snow camera, 4000 units along negative x; CreateSnowCamera adds the
    /// height on top.
    /// </summary>
    static Vector3 SNOW_CAMERA_POS = new Vector3(-4000, 0, 0);
    
    eSnowRunState m_state = eSnowRunState.None;
    static GameObject    GlobaSnowManagerObject = null;
    Vector3 m_lastMainCamPos = Vector3.zero;

    Transform m_mainCam;
    Transform m_snowCam;
    SnowInfo m_snow = new SnowInfo();
    GroundSnowInfo m_groundSnow = new GroundSnowInfo();
    WindInfo m_wind = new WindInfo();
    LuaFunction m_playWindSound;
}
