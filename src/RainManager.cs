/*
 * Drives a screen-space rain effect: rain streak groups, ground splashes, wind gusts, lightning
 * flashes and wet-floor shaders on registered tile-map materials. OpenRain resets per-run state
 * and starts an asynchronous bundle load. The load callback builds template objects and the rain
 * camera, and later Update ticks turn those templates into groups and then animate them. Movement
 * of the main camera on the ground plane is copied onto a separate rain camera placed far from the
 * scene, and that camera renders only the Water layer. Closing lets falling groups drop out of
 * view before DestroyRainImmediately tears everything down and puts back the original floor
 * shaders.
 */
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Singleton weather driver ticked by Update through eRainRunState: None -&gt; Loading -&gt;
/// Load -&gt; Update -&gt; Release -&gt; None. OpenRain only starts from None, so repeated calls
/// while loading or raining are ignored.
/// </summary>
public class RainManager : MonoBehaviour
{
    /// <summary>
    /// Vertical spacing between stacked rain groups, so group i starts i * 15 units above the
    /// first.
    /// </summary>
    private const float RAIN_MESH_HEIGHT = 15f;
    /// <summary>
    /// Z distance in front of the rain camera at which groups are placed and re-placed.
    /// </summary>
    private const float RAIN_OFFSET = 24f;
    /// <summary>
    /// Far-away origin for the rain camera, so it renders its Water-layer objects away from the
    /// scene.
    /// </summary>
    private static Vector3 RAIN_CAMERA_POS = new Vector3(-3000f, 0f, 0f);
    private eRainRunState m_state;
    /// <summary>
    /// Main camera position from the previous tick; ForUpdate moves the rain camera by the change
    /// from this value.
    /// </summary>
    private Vector3 m_lastMainCamPos = Vector3.zero;
    private RainInfo m_rain = new RainInfo();
    private SplashInfo m_splash = new SplashInfo();
    private LightInfo m_light = new LightInfo();
    private TileMapInfo m_tileMap = new TileMapInfo();
    private WindInfo m_wind = new WindInfo();

    /// <summary>
    /// The one persistent host object; GetInstance and ForceCloseRain find the component through
    /// it.
    /// </summary>
    private static GameObject GlobaRainManagerObject;
    private Transform m_mainCam;
    private Transform m_rainCam;
    private LuaFunction m_playLightSound;
    private LuaFunction m_playWindSound;


    /// <summary>
    /// Creates the host object the first time and marks it DontDestroyOnLoad so the component
    /// survives scene loads; later calls only look the component up.
    /// </summary>
    public static RainManager GetInstance()
    {
        RainManager instance;
        if (GlobaRainManagerObject == null)
        {
            GlobaRainManagerObject = new GameObject("GlobaRainManagerObject");
            GameObject.DontDestroyOnLoad(GlobaRainManagerObject);
            instance = GlobaRainManagerObject.AddComponent(typeof(RainManager)) as RainManager;
        }
        else
        {
            instance = GlobaRainManagerObject.GetComponent("RainManager") as RainManager;
        }
        return instance;
    }

    /// <summary>
    /// Only resets the parts that carry runtime progress (wind phase, light timer, water strength,
    /// splash activation); values set through the Set*Arg methods are kept.
    /// </summary>
    public void OpenRain()
    {
        QLog.Log("OpenRain");
        if (m_state == eRainRunState.None)
        {
            m_light.reset();
            m_tileMap.reset();
            m_wind.reset();
            m_splash .reset();
            SetState(eRainRunState.Loading);
            LoadRainResource("map/weather/weather_rain.unity3d");
        }
    }

    /// <summary>
    /// Used for both normal and forced shutdown: it removes spawned objects, puts back the floor
    /// shaders and returns to None so OpenRain can start again.
    /// </summary>
    private void DestroyRainImmediately()
    {
        DestroyAllObject();
        RecoverShader();
        SetState(eRainRunState.None);
    }

    /// <summary>
    /// Groups are destroyed together with their rain children; lists are cleared so a later Load
    /// starts from empty.
    /// </summary>
    private void DestroyAllObject()
    {
        int cnt = m_rain.groupList.Count;
        for (int i = 0; i < cnt; ++i)
        {
            GameObject.Destroy(m_rain.groupList[i].gameObject);
        }
        m_rain.groupList.Clear();

        cnt = m_splash.list.Count;
        for (int i = 0; i < cnt; ++i)
        {
            GameObject.Destroy(m_splash.list[i].gameObject);
        }
        m_splash.list.Clear();
        if (m_splash.splash_root)
            GameObject.Destroy(m_splash.splash_root);

        if (m_light.lightTsf != null)
        {
            GameObject.Destroy(m_light.lightTsf.gameObject);
        }

        if (m_rainCam != null)
        {
            GameObject.Destroy(m_rainCam.gameObject);
        }

        if (m_playLightSound != null)
        {
            m_playLightSound.Dispose();
        }
        if (m_playWindSound != null)
        {
            m_playWindSound.Dispose();
        }
    }

    /// <summary>
    /// Restores each recorded original shader and empties the record; mapChange is set so the swap
    /// runs again on the next tick where the tile map is open.
    /// </summary>
    private void RecoverShader()
    {
        var it1 = m_tileMap.matDic.GetEnumerator();
        while (it1.MoveNext())
        {
            string mat = it1.Current.Key;
            Material material = it1.Current.Value;
            Shader shader;
            if (material != null && m_tileMap.shaderRecordDic.TryGetValue(mat, out shader))
            {
                material.shader = shader;
            }
        }
        it1.Dispose();
        m_tileMap.shaderRecordDic.Clear();
        m_tileMap.mapChange = true;
    }

    /// <summary>
    /// Sets Release from any state; if the load is still pending, the callback no longer sees
    /// Loading and does nothing, and ReleaseRain then finds no groups and destroys at once.
    /// </summary>
    public void CloseRain()
    {
        QLog.Log("ColseRain");
        SetState(eRainRunState.Release);
    }

    /// <summary>
    /// Static so it can be called without creating the host object; it does nothing if the host was
    /// never created.
    /// </summary>
    public static void ForceCloseRain()
    {
        if (GlobaRainManagerObject != null)
        {
            var instance = GlobaRainManagerObject.GetComponent("RainManager") as RainManager;
            if (instance != null)
            {
                instance.DestroyRainImmediately();
            }
        }
    }

    /// <summary>
    /// Group child count only takes effect at the next Load, when the rain objects are created;
    /// speed is read every tick.
    /// </summary>
    public void SetRainArg(int groupChildCount, float speed)
    {
        m_rain.groupChildCount = groupChildCount;
        m_rain.speed = speed;
    }

    public void SetLightScreenArg(bool open, float intervalTime, float intensity, float existTotalTime)
    {
        m_light.open = open;
        m_light.intervalTime = intervalTime;
        m_light.intensity = intensity;
        m_light.existTotalTime = existTotalTime;
    }

    public void SetSplashArg(bool open, int splash_count)
    {
       
        m_splash.open = open;
        m_splash.splashCount = splash_count;
    }

    public void SetWindArg(bool open, float begin_speed, float max_speed, float intervalTime, float totalExistTime)
    {
        m_wind.open = open;
        m_wind.beginSpeed = begin_speed;
        m_wind.maxSpeed = max_speed;
        m_wind.intervalTime = intervalTime;
        m_wind.totalExistTime = totalExistTime;
    }

    /// <summary>
    /// Turning the effect off restores the original floor shaders at once, because TryChangeTileMap
    /// stops touching materials while open is false.
    /// </summary>
    public void SetFloorWaterStrengthArg(bool open, float maxWaterStrength, float colorIntensity)
    {
        m_tileMap.open = open;
        m_tileMap.maxWaterStrength = maxWaterStrength;
        m_tileMap.colorIntensity = colorIntensity;

        if (!open)
        {
            RecoverShader();
        }
    }

    /// <summary>
    /// The callback is called when a lightning flash fires and is disposed in DestroyAllObject.
    /// </summary>
    public void RegisterLightSoundFunc(LuaFunction lightfunc)
    {
        m_playLightSound = lightfunc;
    }

    public void RegisterWindSoundFunc(LuaFunction windfunc)
    {
        m_playWindSound = windfunc;
    }

    /// <summary>
    /// Does nothing if a rain camera already exists, so calling it before the load finishes takes
    /// precedence over the defaults in InitInfo; height raises the camera above RAIN_CAMERA_POS.
    /// </summary>
    public void CreateRainCamera(float fieldOfView, float nearClipPlane, float farClipPlane, float height, float rotationX, float rotationY, float rotationZ)
    {
        if (m_rainCam == null)
        {
            GameObject rainCamObj = new GameObject("RainCamera");
            Camera camera = rainCamObj.AddComponent<Camera>();
            // Clearing only depth and using depth 1 draws the rain over the main camera's image;
            // the culling mask limits it to the Water layer the rain objects use.
            camera.clearFlags = CameraClearFlags.Depth;
            camera.fieldOfView = fieldOfView;
            camera.depth = 1f;
            camera.nearClipPlane = nearClipPlane;
            camera.farClipPlane = farClipPlane;
            camera.cullingMask = (1 << LayerMask.NameToLayer("Water"));
            camera.useOcclusionCulling = false;
            camera.allowHDR = false;
            camera.allowMSAA = false;
            m_rainCam = rainCamObj.transform;
            m_rainCam.position = RAIN_CAMERA_POS + Vector3.up * height;
            m_rainCam.eulerAngles = new Vector3(rotationX, rotationY, rotationZ);
        }
    }

    /// <summary>
    /// Loading finishes asynchronously in LoadRainCompleted; the state stays Loading until then.
    /// </summary>
    private void LoadRainResource(string path)
    {
        string assetPath = Util.GetAssetPath(path);
        var batchLoader = BatchManager.instance.CreateBatchLoader(LoadRainCompleted);
        batchLoader.SetBatchName("rainObject");
        BatchManager.instance.AddDependentLoaderToBatch(batchLoader, assetPath, null, null, AssetPRI.DownloadPRI_Common);
        batchLoader.CmpInsertElementToBatch();
    }

    /// <summary>
    /// An invalid batch or a missing loader drops back to None only if nothing has changed the
    /// state since the load began.
    /// </summary>
    private void LoadRainCompleted(WWWLoaderBatch batch)
    {
        if (!WWWLoaderBatch.CheckBatchValid(batch))
        {
            if (m_state == eRainRunState.Loading)
                SetState(eRainRunState.None);
            return;
        }
        DependentWWWAssetLoader dependentLoader = batch.dependentLoaderQueue[0];
        if(dependentLoader!=null && m_state == eRainRunState.Loading)
           InitInfo(dependentLoader.MainLoader);
        else if (m_state == eRainRunState.Loading)
           SetState(eRainRunState.None);
        // Releases this callback's hold on the batch; the invalid-batch path returns before
        // reaching this.
        --batch.BatchRefCount;
    }

    /// <summary>
    /// Builds one rain, one splash and one light template from the bundle; Load later clones the
    /// templates. Without a main camera there is nothing to follow, so the run is aborted.
    /// </summary>
    private void InitInfo(WWWLoader loader)
    {
        if (Camera.main == null)
        {
            DestroyRainImmediately();
            return;
        }

        // regist show rain init
        m_rain.rainMeshs = new Mesh[m_rain.meshCount];
        for (int i = 0; i < m_rain.meshCount; ++i)
        {
            // Loads meshes rain_LQ0 to rain_LQ9 with the default meshCount of 10.
            m_rain.rainMeshs[i] = loader.Load("rain_LQ" + i) as Mesh;
        }

        m_splash.meshes = new Mesh[m_splash.meshCount];
        for (int i = 0; i < m_splash.meshCount; ++i)
        {
            m_splash.meshes[i] = loader.Load("splash_LQ" + i) as Mesh;
        }
        GameObject rainObj = new GameObject("rain");
        // Rain and splash objects go on the Water layer so only the rain camera renders them.
        rainObj.layer = LayerMask.NameToLayer("Water");
        MeshRenderer meshRenderer = rainObj.AddComponent<MeshRenderer>();
        Material rainMater = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/Rain",true))
        {
            mainTexture = loader.Load("rain") as Texture2D
        };
        meshRenderer.sharedMaterial = rainMater;
        MeshFilter meshFilter = rainObj.AddComponent<MeshFilter>();
        meshFilter.mesh = m_rain.rainMeshs[0];
        m_rain.rainObject = rainObj;

        // regist show splash init
        GameObject splashObj = new GameObject("splash");
        splashObj.layer = LayerMask.NameToLayer("Water");
        meshRenderer = splashObj.AddComponent<MeshRenderer>();
        Material splashMater = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/SceneRainSplash",true))
        {
            mainTexture = loader.Load("splash") as Texture2D
        };
        meshRenderer.sharedMaterial = splashMater;
        meshFilter = splashObj.AddComponent<MeshFilter>();
        meshFilter.mesh = m_splash.meshes[0];
        m_splash.splashObject = splashObj;

        //change light
        Material lightMater = new Material(ShaderManager.GetInstance().FindShader("T1/Particles/Additive", true));
        lightMater.mainTexture = loader.Load("light") as Texture2D;
        // Scale and offset of 1 / lightSpriteFrame show one quarter of the strip for the default
        // 4, starting at the second quarter (offset 0.25).
        lightMater.SetTextureScale("_MainTex", new Vector2(1f / m_light.lightSpriteFrame, 1f));
        lightMater.SetTextureOffset("_MainTex", new Vector2(1f / m_light.lightSpriteFrame, 0f));
        GameObject light = GameObject.CreatePrimitive(PrimitiveType.Cube);
        light.name = "light";
        meshRenderer = light.GetComponent<MeshRenderer>();
        meshRenderer.material = lightMater;
        Transform lightTsf = light.transform;
        // The flash quad is parented to the main camera, so its local position stays fixed on
        // screen; its renderer starts disabled.
        lightTsf.parent = Camera.main.transform;
        lightTsf.localPosition = new Vector3(5.02f, 4.97f, 1.28f);
        lightTsf.localEulerAngles = new Vector3(0f, 0f, -29.6f);
        lightTsf.localScale = new Vector3(6.25f, 13.2f, 11.2f);
        meshRenderer.enabled = false;
        m_light.lightTsf = lightTsf;

        // tilemap init
        m_tileMap.normal = loader.Load("water_normal") as Texture2D;


        // create rainCameraObject
        if (m_rainCam == null)
        {
            GameObject rainCamObj = new GameObject("RainCamera");
            Camera camera = rainCamObj.AddComponent<Camera>();
            camera.clearFlags = CameraClearFlags.Depth;
            camera.fieldOfView = 30f;
            camera.depth = 1f;
            camera.nearClipPlane = 5f;
            camera.farClipPlane = 50f;
            camera.cullingMask = (1 << LayerMask.NameToLayer("Water"));
            m_rainCam = rainCamObj.transform;
            m_rainCam.position = RAIN_CAMERA_POS;
            m_rainCam.eulerAngles = new Vector3(30f, 0f, 0f);
        }

        // load over
        m_mainCam = Camera.main.transform;
        // Taking the start position here keeps the first ForUpdate delta small instead of a jump
        // from the origin.
        m_lastMainCamPos = m_mainCam.position;
        SetState(eRainRunState.Load);
    }


    /// <summary>
    /// Only Load, Update and Release do work each frame; None and Loading wait.
    /// </summary>
    void Update()
    {

        switch (m_state)
        {
            case eRainRunState.Load:
                Load();
                break;
            case eRainRunState.Update:
                ForUpdate();
                break;
            case eRainRunState.Release:
                ReleaseRain();
                break;
        }

    }


    /// <summary>
    /// Runs for a single frame: it spawns all objects and then moves to Update.
    /// </summary>
    private void Load()
    {
        if (m_mainCam == null || m_rainCam == null)
        {
            DestroyRainImmediately();
            return;
        }

        // create rain group
        GameObject rainObj = m_rain.rainObject;
        for (int i = 0; i < m_rain.groupCount; ++i)
        {
            Transform tsf = new GameObject("RainGroup").transform;
            tsf.parent = transform;
            // With the default three groups they start at 0, 15 and 30 units above the rain
            // camera, 24 units in front of it.
            tsf.localPosition = m_rainCam.position + new Vector3(0f, i * RAIN_MESH_HEIGHT, RAIN_OFFSET);
            m_rain.groupList.Add(tsf);
        }

        // Default 3 groups times 2 children gives 6 rain objects; i % 3 puts them in groups
        // 0,1,2,0,1,2, and i % 10 picks meshes 0 to 5. Index 0 reuses the template instead of
        // cloning it.
        for (int i = 0; i < m_rain.groupCount * m_rain.groupChildCount; ++i)
        {
            Transform tsf;
            if (i == 0)
            {
                tsf = rainObj.transform;
            }
            else
            {
                tsf = GameObject.Instantiate(rainObj).transform;
            }
            tsf.GetComponent<MeshFilter>().mesh = m_rain.rainMeshs[i % m_rain.meshCount];
            tsf.parent = m_rain.groupList[i % m_rain.groupCount];
            tsf.localPosition = Vector3.zero;
            tsf.localRotation = Quaternion.identity;
        }

        // create rain splash
        if (m_splash.open)
        {
            rainObj = m_splash.splashObject;
            Transform tsf = new GameObject("splash_root").transform;
            tsf.position = Vector3.zero;
            tsf.parent = transform;
            // Splash slots start with timers 0, 0.7, 1.4 and 2.1 for the default four, so their
            // respawns are staggered.
            m_splash.times = new float[m_splash.splashCount];
            for (int i = 0; i < m_splash.splashCount; ++i)
            {
                Transform temp;
                if (i == 0)
                {
                    temp = rainObj.transform;
                }
                else
                {
                    temp = GameObject.Instantiate(rainObj).transform;
                }
                temp.GetComponent<MeshFilter>().mesh = m_splash.meshes[i % m_splash.meshCount];
                temp.parent = tsf;
                temp.localPosition = new Vector3(m_mainCam.position.x, 1f, m_mainCam.position.z);
                m_splash.list.Add(temp);
                m_splash.times[i] = (float)i * 0.7f;
            }
            // Splashes stay hidden until the first rain group falls below hideHeight in ForUpdate.
            tsf.gameObject.SetActive(false);
            m_splash.splash_root = tsf.gameObject;
            m_splash.active = false;
        }

        SetState(eRainRunState.Update);
    }

    /// <summary>
    /// Each frame it keeps the rain camera following the main camera on the ground plane, moves and
    /// recycles rain groups, respawns splashes, and then advances the floor water, wind and
    /// lightning.
    /// </summary>
    private void ForUpdate()
    {
        if (m_rainCam == null || m_mainCam == null)
        {
            DestroyRainImmediately();
            return;
        }

        Vector3 deltaMove = m_mainCam.position - m_lastMainCamPos;
        // Vertical movement is dropped so the rain height cycle is not affected by the camera
        // rising or falling.
        deltaMove.y = 0f;
        m_rainCam.position += deltaMove;
        m_lastMainCamPos = m_mainCam.position;

        int rainCount = m_rain.groupList.Count;
        for (int i = 0; i < rainCount; ++i)
        {
            Transform rain = m_rain.groupList[i];
            // Until the first recycle, groups snap to the camera in x and z each frame; after that
            // they only move back under the camera when recycled.
            if (!m_splash.active)
            {
                rain.position = new Vector3(m_rainCam.position.x, rain.position.y, m_rainCam.position.z + RAIN_OFFSET);
            }

            // Each group falls along its own tilted up axis and drifts sideways by the wind speed;
            // curAngle is updated by TryChangeWindSpeed.
            rain.position -= rain.up * m_rain.speed * Time.deltaTime;
            rain.position += rain.right * m_wind.curSpeed * Time.deltaTime;
            rain.eulerAngles = new Vector3(0f, 0f, m_rain.curAngle);

            if (rain.position.y < m_rain.hideHeight)
            {
                Vector3 pos = m_rainCam.position + new Vector3(0f, 0f, RAIN_OFFSET);
                // The overshoot below hideHeight carries over: a group at y = -16 with hideHeight
                // -15 and startHeight 30 restarts at 30 - 1 = 29, so the spacing between groups is
                // kept.
                pos.y = m_rain.startHeight - (m_rain.hideHeight - rain.position.y);
                rain.position = pos;

                // Recycled groups get new random meshes so the falling pattern does not visibly
                // repeat.
                for (int j = 0, childcount = rain.childCount; j < childcount; ++j)
                    rain.GetChild(j).GetComponent<MeshFilter>().mesh = m_rain.rainMeshs[Random.Range(0, m_rain.meshCount - 1)];

                if (!m_splash.active)
                {
                    if (m_splash.splash_root != null)
                        m_splash.splash_root.SetActive(true);
                    m_splash.active = true;
                }
            }
        }

        if (m_splash.open && m_splash.list.Count > 0)
        {
            float[] times = m_splash.times;
            for (int i = 0; i < times.Length; ++i)
            {
                times[i] -= Time.deltaTime;
                if (times[i] < 0f)
                {
                    // An expired splash jumps to the main camera's ground position with a random
                    // mesh and waits 1 second before its next respawn.
                    m_splash.list[i].position = new Vector3(m_mainCam.position.x, 0f, m_mainCam.position.z);
                    m_splash.list[i].GetComponent<MeshFilter>().mesh = m_splash.meshes[Random.Range(0, m_splash.meshCount)];
                    times[i] = 1f;
                }
            }
        }

        TryChangeTileMap();
        TryChangeWindSpeed();
        TryLightScreen();
    }

    /// <summary>
    /// Materials are swapped to the water-flow shaders only when mapChange is set, that is after a
    /// material is added or the shaders are restored. Water strength then rises on later ticks.
    /// </summary>
    private void TryChangeTileMap()
    {
        if (m_tileMap.open)
        {
            if (m_tileMap.mapChange)
            {
                var it = m_tileMap.matDic.GetEnumerator();
                while (it.MoveNext())
                {
                    Material mat = it.Current.Value;
                    if (mat != null)
                    {
                        // Only materials using one of the two sprite shaders are swapped, and
                        // their original shader is recorded. Swapped materials no longer match on
                        // a later pass, so they are not recorded twice.
                        if (mat.shader == ShaderManager.GetInstance().FindShader("T1/Scene/SpriteOrder5", true))
                        {
                            m_tileMap.shaderRecordDic.Add(it.Current.Key, mat.shader);
                            mat.shader = ShaderManager.GetInstance().FindShader("T1/Scene/ScenefloorWaterFlow", true);
                            mat.SetTexture(ShaderManager.NormalMapId, m_tileMap.normal);
                            mat.SetFloat(ShaderManager.UVStrengthId, m_tileMap.curWaterStrength);
                            mat.SetFloat(ShaderManager.ColorIntensityId, m_tileMap.colorIntensity);
                        }
                        else if (mat.shader == ShaderManager.GetInstance().FindShader("T1/Scene/SpriteAlphaOrder5", true))
                        {
                            m_tileMap.shaderRecordDic.Add(it.Current.Key, mat.shader);
                            mat.shader = ShaderManager.GetInstance().FindShader("T1/Scene/ScenefloorWaterFlowAlpha", true);
                            mat.SetTexture(ShaderManager.NormalMapId, m_tileMap.normal);
                            mat.SetFloat(ShaderManager.UVStrengthId, m_tileMap.curWaterStrength);
                            mat.SetFloat(ShaderManager.ColorIntensityId, m_tileMap.colorIntensity);
                        }
                    }
                }
                it.Dispose();
                m_tileMap.mapChange = false;
            }

            // Growth is per frame, not per second: with max 0.15 each step adds 0.0003, so
            // strength reaches the maximum after about 500 frames.
            if (m_tileMap.curWaterStrength < m_tileMap.maxWaterStrength)
            {
                m_tileMap.curWaterStrength += m_tileMap.maxWaterStrength * 0.002f;
                var it = m_tileMap.matDic.GetEnumerator();
                while (it.MoveNext())
                {
                    Material mat = it.Current.Value;
                    if (mat != null)
                    {
                        mat.SetFloat(ShaderManager.UVStrengthId, m_tileMap.curWaterStrength);
                    }
                }
                it.Dispose();
            }
        }
    }

    /// <summary>
    /// The wind cycles Calm, Add, Max, Weaken. It ramps up at maxSpeed per second (about 1 s from 0
    /// to 6), holds for totalExistTime, then falls at a fifth of that rate (about 5 s) back to
    /// beginSpeed.
    /// </summary>
    private void TryChangeWindSpeed()
    {
        if (m_wind.open)
        {
            switch (m_wind.state)
            {
                case WindInfo.SpeedState.Calm:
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
                case WindInfo.SpeedState.Add:
                    m_wind.curSpeed += m_wind.maxSpeed * Time.deltaTime;
                    if (m_wind.curSpeed >= m_wind.maxSpeed)
                    {
                        m_wind.curSpeed = m_wind.maxSpeed;
                        m_wind.state = WindInfo.SpeedState.Max;
                    }
                    break;
                case WindInfo.SpeedState.Max:
                    m_wind.curExistTime += Time.deltaTime;
                    if (m_wind.curExistTime > m_wind.totalExistTime)
                    {
                        m_wind.curExistTime = 0f;
                        m_wind.state = WindInfo.SpeedState.Weaken;
                    }
                    break;
                case WindInfo.SpeedState.Weaken:
                    m_wind.curSpeed -= m_wind.maxSpeed * Time.deltaTime * 0.2f;
                    if (m_wind.curSpeed < m_wind.beginSpeed)
                    {
                        m_wind.curSpeed = m_wind.beginSpeed;
                        m_wind.state = WindInfo.SpeedState.Calm;
                    }
                    break;
            }
            // The rain tilt matches the combined fall and drift: wind 6 against fall speed 40
            // gives atan(0.15), about 8.5 degrees.
            m_rain.curAngle = Mathf.Atan(m_wind.curSpeed / m_rain.speed) * Mathf.Rad2Deg;
        }
    }

    /// <summary>
    /// Every intervalTime seconds it moves the flash quad to a random place in front of the camera,
    /// plays the registered sound and starts the screen effect for existTotalTime.
    /// </summary>
    private void TryLightScreen()
    {
        if (m_light.open && Camera.main != null)
        {
            m_light.passTime += Time.deltaTime;
            if (m_light.passTime >= m_light.intervalTime)
            {
                m_light.passTime = 0f;
                Transform light = m_light.lightTsf;
                light.localPosition = new Vector3(Random.Range(-10f, 10f), 6.5f, 1.28f);
                light.localEulerAngles = new Vector3(0f, Random.Range(0, 1) * 180, Random.Range(-20f, -30f));
                light.localScale = new Vector3(Random.Range(5f, 6f), Random.Range(9f, 13f), Random.Range(8f, 11f));

                if (m_playLightSound != null)
                {
                    m_playLightSound.Call();
                }
                ImageEffectManager.RainLightEffect(m_light.existTotalTime, m_light.intensity, m_light.lightSpriteFrame);
            }
        }
    }

    /// <summary>
    /// Groups keep falling but are no longer recycled; each is destroyed once below hideHeight, and
    /// the full teardown runs on the first tick with no groups left.
    /// </summary>
    private void ReleaseRain()
    {
        int rainCount = m_rain.groupList.Count;
        if (rainCount == 0)
        {
            DestroyRainImmediately();
            return;
        }

        // Iterating backwards keeps the indices valid while RemoveAt removes entries.
        for (int i = rainCount - 1; i >= 0; --i)
        {
            Transform rain = m_rain.groupList[i];
            rain.position -= rain.up * m_rain.speed * Time.deltaTime;
            rain.position += rain.right * m_wind.curSpeed * Time.deltaTime;
            rain.eulerAngles = new Vector3(0f, 0f, Mathf.Atan(m_wind.curSpeed / m_rain.speed) * Mathf.Rad2Deg);
            if (rain.position.y < m_rain.hideHeight)
            {
                GameObject.Destroy(rain.gameObject);
                m_rain.groupList.RemoveAt(i);
            }
        }

        if (m_splash.open && m_splash.list.Count > 0)
        {
            float[] times = m_splash.times;
            for (int i = times.Length-1; i >= 0; --i)
            {
                times[i] -= Time.deltaTime;
                if (times[i] < 0f)
                {
                    m_splash.list[i].gameObject.SetActive(false);
                    // A timer of 100 keeps a hidden splash from firing again for the rest of the
                    // release.
                    times[i] = 100;
                }
            }
        }

        if (m_tileMap.open)
        {
            // Drying is per frame and quick: 20% of the maximum each tick reaches zero in 5
            // frames.
            m_tileMap.curWaterStrength -= m_tileMap.maxWaterStrength * 0.2f;
            if (m_tileMap.curWaterStrength < 0f)
            {
                m_tileMap.curWaterStrength = 0f;
            }

            var it = m_tileMap.matDic.GetEnumerator();
            while (it.MoveNext())
            {
                Material mat = it.Current.Value;
                mat.SetFloat(ShaderManager.UVStrengthId, m_tileMap.curWaterStrength);
            }
            it.Dispose();
        }
    }

	private void SetState(eRainRunState state)
	{
		m_state = state;
	}


    /// <summary>
    /// Registers a material under its texture name; duplicates are ignored. Setting mapChange lets
    /// the next tick swap its shader if it matches.
    /// </summary>
    [DoNotToLua]
    public void AddTileMapMat(string texName, Material mat)
    {
        if (!m_tileMap.matDic.ContainsKey(texName))
        {
            m_tileMap.matDic.Add(texName, mat);
            m_tileMap.mapChange = true;
        }
    }

    [DoNotToLua]
    public void RemoveTileMapMat(string texName)
    {
        Material mat;
        if (m_tileMap.matDic.TryGetValue(texName, out mat))
        {
            Shader shader;
            if (m_tileMap.shaderRecordDic.TryGetValue(texName, out shader))
            {
                mat.shader = shader;
                m_tileMap.shaderRecordDic.Remove(texName);
            }
            m_tileMap.matDic.Remove(texName);
        }
    }

    [DoNotToLua]
   public void ChangeSceneToClear()
    {
        ForceCloseRain();
        m_tileMap.matDic.Clear();
    }

    private enum eRainRunState
    {
        None = 0,
        Loading = 1,
        Load = 2,
        Update = 3,
        Release = 4
    } 

	/// <summary>
	/// Rain group settings; groupList holds the live group transforms and rainObject is the
	/// template cloned by Load.
	/// </summary>
	private class RainInfo
    {
        public int groupCount = 3;
        public int groupChildCount = 2;
        public float speed = 40f;
        public float startHeight = 30f;
        /// <summary>
        /// Groups below this height are recycled (ForUpdate) or destroyed (ReleaseRain).
        /// </summary>
        public float hideHeight = -15f;
        public float curAngle;
        public int meshCount = 10;
        public List<Transform> groupList = new List<Transform>();
        public Mesh[] rainMeshs;
        public GameObject rainObject;
    }

    private class SplashInfo
    {
        public bool open = true;
        public GameObject splash_root;
        public int splashCount = 4;
        public int meshCount = 10;
        /// <summary>
        /// Set when the first rain group is recycled; until then splashes stay hidden and groups
        /// follow the camera.
        /// </summary>
        public bool active = false;
        public Mesh[] meshes;
        /// <summary>
        /// Countdown timers in seconds, one per splash in list at the same index.
        /// </summary>
        public float[] times;
        public GameObject splashObject;
        public List<Transform> list = new List<Transform>();

        /// <summary>
        /// Clears only the root reference and activation flag; DestroyAllObject has already emptied
        /// the list.
        /// </summary>
        public void reset()
        {
            splash_root = null;
            active = false;
        }
    }

    private class LightInfo
    {
        public bool open = false;
        public float intervalTime = 20f;
        public float existTotalTime = 1f;
        public float intensity = 2f;
        /// <summary>
        /// Number of frames in the lightning texture strip; also passed to the screen effect.
        /// </summary>
        public int lightSpriteFrame = 4;

        public float passTime = 0f;
        public Transform lightTsf;


        public void reset()
        {
            passTime = 0f;
        }
    }

    private class TileMapInfo
    {
        public bool open = true;
        public bool mapChange = false;
        public float maxWaterStrength = 0.15f;
        public float colorIntensity = 0.9f;

        public float curWaterStrength = 0f;
        public Texture2D normal;
        /// <summary>
        /// Tracked floor materials keyed by texture name; shaderRecordDic keeps each swapped
        /// material's original shader under the same key.
        /// </summary>
        public Dictionary<string, Material> matDic = new Dictionary<string, Material>();
        public Dictionary<string, Shader> shaderRecordDic = new Dictionary<string, Shader>();

        public void reset()
        {
            curWaterStrength = 0f;
        }
    }

    private class WindInfo
    {
        public bool open = true;
        public float maxSpeed = 6f;
        public float intervalTime = 15f;
        public float curSpeed = 0f;
        public float totalExistTime = 5f;

        public float beginSpeed = 0f;
        public float passTime = 0;
        public float curExistTime = 0f;
        public SpeedState state = SpeedState.Calm;

        public enum SpeedState
        {
            Calm = 0,
            Add,
            Max,
            Weaken
        }
        /// <summary>
        /// Brings the wind back to a calm start at zero speed, so a new run begins with a full
        /// interval before the first gust.
        /// </summary>
        public void reset()
        {
            curSpeed = 0;
            passTime = 0f;
            curExistTime = 0f;
            state = WindInfo.SpeedState.Calm;
        }
    }
}
