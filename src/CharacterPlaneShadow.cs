/*
 * Draws plane shadows through an extra camera that renders chosen layers with a replacement shader
 * over the main camera's image. One persistent GameObject from CreatePlaneShadow carries this
 * component and later the camera, both held in static fields. OpenPlaneShadow pushes the shadow
 * colour and normalized light direction to global shader properties and creates or retargets the
 * camera; LateUpdate keeps the camera on the main camera's pose and pushes the target's
 * world-to-local matrix; HandlePlaneShadowCamForPostEffect renders the camera manually into a
 * given texture.
 */
using UnityEngine;
using UnityEngine.Rendering;
using LuaInterface;

public class CharacterPlaneShadow : MonoBehaviour {
    private static GameObject planeShadowObject = null;
    private ModelData mTargetModeldata = null;
    private static int World2ReceiverId = 0;
    public static Camera PlaneShadowCam = null;
    [DoNotToLua]
    public static bool EnabledShadow = false;

    public Vector4 mLightDir = Vector4.zero;
    [DoNotToLua]
    public Color mShadowColor;
    [DoNotToLua]
    public bool OpenDebug = false;
    public static bool OpenHandlePostEffect = true;
    private void Awake()
    {
        // Cached id for the matrix pushed in LateUpdate.
        World2ReceiverId = Shader.PropertyToID("_World2Receiver");
    }
    public static CharacterPlaneShadow CreatePlaneShadow()
    {
        CharacterPlaneShadow chp;
        // Reuses the single object if it exists; DontDestroyOnLoad keeps it across scene loads.
        if (planeShadowObject == null)
        {
            planeShadowObject = new GameObject("planeShadowCamera");
            DontDestroyOnLoad(planeShadowObject);
            chp = planeShadowObject.AddComponent(typeof(CharacterPlaneShadow)) as CharacterPlaneShadow;
        }
        else
        {
            chp = (planeShadowObject.GetComponent(typeof(CharacterPlaneShadow))) as CharacterPlaneShadow;
        }
        return chp;
    }
    public static Camera GetPlaneShadowCamera()
    {
        // Returns null unless the object is active and the camera is enabled.
        if (planeShadowObject == null || !planeShadowObject.activeInHierarchy)
        {
            return null;
        }
        if (PlaneShadowCam == null || !PlaneShadowCam.enabled)
        {
            return null;
        }
        return PlaneShadowCam;
    }
    [DoNotToLua]
    public static bool GetOpenPlaneShadow()
    {
        return EnabledShadow;
    }
    public bool OpenPlaneShadow(bool enable,Color shadowColor,Vector4 lightDir,int layer,ModelData model)
    {

        // Without stencil support the call fails and leaves the current state unchanged.
        if (!HardWareQuality.SupportStencilBuffer())
        {
            return false;
        }

        EnabledShadow = enable;
        if (EnabledShadow)
        {
            enabled = true;
            gameObject.SetActive(true);     
            mTargetModeldata = model;
            mShadowColor = shadowColor;
            Shader.SetGlobalColor("_ShadowColor", mShadowColor);
            // Normalized as a full Vector4, so the w component counts in the length.
            mLightDir = lightDir.normalized;
            Shader.SetGlobalVector("_LightDirection", mLightDir);

            //shadow camera
            CreateShadowCamera(layer);
        }
        else
        {
            enable = false;
            gameObject.SetActive(false);
        }
        return true;
    }

    public void ResetLightColor(bool enable)
    {
        EnabledShadow = enable;
        if (!enable)
        {
            return;
        }     
        mLightDir = mLightDir.normalized;
        Shader.SetGlobalVector("_LightDirection", mLightDir);
        Shader.SetGlobalColor("_ShadowColor", mShadowColor);    
    }

    private void Update()
    {
        if (OpenDebug)
        {
            mLightDir = mLightDir.normalized;
            Shader.SetGlobalVector("_LightDirection", mLightDir);
            Shader.SetGlobalColor("_ShadowColor", mShadowColor);
        }
    }
    private void DestroyShadowCamera()
    {
        if (PlaneShadowCam != null)
        {
            // The camera sits on planeShadowObject itself, so this destroys the whole object, and
            // the static references are cleared so CreatePlaneShadow builds a new one.
            Destroy(PlaneShadowCam.gameObject);
            PlaneShadowCam = null;
            planeShadowObject = null;
        }

    }
    private void CreateShadowCamera(int layer)
    {
        if (PlaneShadowCam == null)
        {
            Camera mainCamera = ImageEffectManager.GetMainCamera();
            if (mainCamera != null)
            {
                // The shadow camera is parented with the main camera and copies its settings. The
                // object position and rotation are then kept on the main camera in LateUpdate.
                PlaneShadowCam = planeShadowObject.AddComponent<Camera>();
                planeShadowObject.transform.parent = mainCamera.transform.parent;
                PlaneShadowCam.CopyFrom(mainCamera);
                PlaneShadowCam.depth = CommonConst.PlaneShadowCameraDepth;
                // Clearing only depth keeps the main camera's image, so the shadows draw over it.
                PlaneShadowCam.clearFlags = CameraClearFlags.Depth;
                // layer is used directly as a culling bitmask, not as a layer index.
                PlaneShadowCam.cullingMask = layer;
                Shader dlineShader = ShaderManager.GetInstance().FindShader("T1/ModelEffect/ScenePlaneShadow", true);
                if (dlineShader != null)
                {
                    // An empty tag makes every rendered object use the shadow shader.
                    PlaneShadowCam.SetReplacementShader(dlineShader, string.Empty);
                }
                else
                {
                    QLog.LogWarning("Open scene plane shadow failed, plane shadow shader is null !");
                }
            }
            else
            {
                QLog.LogWarning("Open scene plane shadow failed, main camera is null.");
            }
        }
        else
        {
            // An existing camera only gets the new mask.
            PlaneShadowCam.cullingMask = layer;
        }
    }

    private void LateUpdate()
    {
        if (EnabledShadow)
        {
            // Reads the target set by OpenPlaneShadow, so a target must be set whenever the shadow
            // is enabled.
            GameObject targetObj = mTargetModeldata.GetRootObj();

            Camera mainCamera = ImageEffectManager.GetMainCamera();
            if (mainCamera != null && mainCamera.transform.hasChanged && targetObj != null)
            {
                planeShadowObject.transform.position = mainCamera.transform.position;
                planeShadowObject.transform.rotation = mainCamera.transform.rotation;
                // The matrix is pushed only when both the camera and the target report hasChanged,
                // which is not reset here.
                if (targetObj.transform.hasChanged)
                {
                    Shader.SetGlobalMatrix(World2ReceiverId, targetObj.transform.worldToLocalMatrix);
                }
            }
        }
    }

    private void Clear()
    {
        DestroyShadowCamera();
        mTargetModeldata = null;
        EnabledShadow = false;
    }
    
    private void OnDestroy() {
        Clear();
    }
    public static void HandlePlaneShadowCamForPostEffect(RenderTexture tex)
    {
        if (OpenHandlePostEffect)
        {
            if (PlaneShadowCam != null)
            {
        
                // The camera stays disabled afterwards, so it no longer renders by itself and
                // GetPlaneShadowCamera returns null.
                PlaneShadowCam.enabled = false;
                PlaneShadowCam.targetTexture = tex;
                PlaneShadowCam.Render();
                PlaneShadowCam.targetTexture = null;
            }
        }
    }
}
