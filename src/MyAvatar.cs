/*
 * Renders one 3D model into a temporary render texture through a camera of its own, and shows that
 * texture on a UI raw image that can be dragged to turn the model. The constructor stores the
 * size, field of view and background, then InitAvatar picks either a copy of the model's object,
 * which this instance owns and destroys, or the live instance, which is then moved, turned and
 * animated through its ModelData. SetAvatar moves the object onto the avatar layer and places it,
 * and InitCamera creates the material, texture and camera, each only if it is still missing.
 * SetUiSprite binds them to a raw image and must come before SetBoxColliderInfo. RefreshAvatar
 * looks the model up again by id and reapplies the last recorded rotation and animation, while
 * Destroy frees the model first and the render resources second.
 */
using UnityEngine;
using LuaInterface;

public class MyAvatar
{
    /// <summary>
    /// World position given to the constructor; SetAvatar applies it each time an object is set,
    /// including after a refresh.
    /// </summary>
    private Vector3 mObjPos = Vector3.zero;
    private Material FullAvatarMat  = null;                                                  // 完整肖像
    private RenderTexture mFullRenderTexture  = null;                                         // 材质的RenderTex
    private Camera   FullAvatarCam   = null;                                                  // 摄像机
    private GameObject mGameObj;
    private int mEntityId;
    /// <summary>
    /// Assigned only in non-clone mode; while it is non-null, position, rotation and animation go
    /// through ModelData instead of the transform.
    /// </summary>
    private ModelData mEntity;
    /// <summary>
    /// Euler angles read back after each drag, so that RefreshAvatar can turn a replaced object to
    /// the same facing.
    /// </summary>
    private Vector3 mCurRotate = Vector3.zero;
    /// <summary>
    /// When true, mGameObj is a copy that this instance destroys itself; when false, the object
    /// belongs to the ModelData and is never destroyed here.
    /// </summary>
    private bool mIsCloneObj;
    private UIAtlas mAvatarAtlas;
    private GameObject mAtlasGameObject;

    private UILib.RawImage mUISprite;

    private int mWidth = 300;
    private int mHeight = 300;

    /// <summary>
    /// Set by OnPress, so OnDrag turns the model only while the press lasts.
    /// </summary>
    private bool mCanRotate;

    // The layer for rendering
    private int mLayer;

    private int mCullingLayer;

    // The animation name we are playing
    private string mCurPlayAnimName;

    // The fov of render camera
    private float mFieldOfView = 60.0f;

    // The background color of render camera
    private Color backgroundColor = Color.clear;

    private UIEventListener mEventListener;

    /// <summary>
    /// entity must be non-null, because GetId is called on it before InitAvatar's null check runs;
    /// isClear picks a transparent background over black.
    /// </summary>
    public MyAvatar(ModelData entity, Vector3 pos, int width, int height, 
		    float fieldOfView, bool isClone, bool isClear)
    {
        mEntityId = entity.GetId();
        mLayer = CommonConst.AvatarLayer;
	mCullingLayer = 0;

        mObjPos = pos;
        mWidth = width;
        mHeight = height;

        mFieldOfView = fieldOfView;
        mIsCloneObj = isClone;
        backgroundColor = isClear ? Color.clear : Color.black;

        InitCommon();
        InitAvatar(entity);
    }

    private void InitCommon()
    {
        mAtlasGameObject = null;

	mCurPlayAnimName = string.Empty;
    }

    // Init Avatar
    private bool InitAvatar(ModelData entity)
    {
        // Returns early with no object set, so InitCamera is never reached and no material,
        // texture or camera exists for SetUiSprite to bind.
        if (entity == null || entity.GetInstance().InstanceObject == null)
        {
            return false;
        }

        GameObject obj = null;
        if (mIsCloneObj)
        {
            obj = entity.GetCurrentGameObjectCopy();
            if( obj == null )
            {
                return false;
            }
	    obj.name = "avatar";
        }
        else
        {
            // Only this branch sets mEntity, so in clone mode every later move, turn and animation
            // call uses the transform directly.
            mEntity = entity;
            obj = entity.GetInstance().InstanceObject;
        }

        SetAvatar(obj);

        return true;
    }

    // Set Avatar 
    private bool SetAvatar(GameObject obj)
    {
        // On a refresh in clone mode, the previous copy is destroyed before the new one replaces
        // it; a non-clone object is left alone because it is not owned here.
        if (mGameObj != null && mIsCloneObj)
        {
            GameObject.Destroy(mGameObj);
        }

        mGameObj = obj;

        if (mGameObj == null)
        {
            return false;
        }

        ObjectCommon.SetObjectAndChildrenLayer(mGameObj, mLayer, -1);

	if (mEntity != null)
	{
	    mEntity.SetPosition(mObjPos);
	}
	else
	{
            mGameObj.transform.position = mObjPos;
	}

        // Only one SkinnedMeshRenderer is adjusted: the one on the root, or else the first one
        // found among the children; Bone1 is raised to Bone2, and every other quality is kept.
        SkinnedMeshRenderer skinMesh = mGameObj.GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
        if (skinMesh == null)
            skinMesh = mGameObj.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skinMesh != null)
            if (skinMesh.quality == SkinQuality.Bone1)
                skinMesh.quality = SkinQuality.Bone2;

        Animation animation = mGameObj.GetComponent<Animation>();
        if (animation != null)
        {
	    // AlwaysAnimate keeps the animation running even while the object is outside the view of
	    // other cameras, since only the avatar camera draws this layer.
	    animation.cullingType = AnimationCullingType.AlwaysAnimate;
        }

        // On a refresh the existing material, texture and camera are reused, so the camera does
        // not follow the new object's position.
        InitCamera();
        return true;
    }

    public void DestroyFromMgr()
    {
        AvatarManager.GetInstance().DestroyAvatar(this);
    }

    public void Destroy()
    {
	// Frees the model first, then the texture, material, camera and atlas object.
	DestroyAvatar();
	Clear();
    }

    public void Clear()
    {
	// Returns the texture taken with RenderTexture.GetTemporary in InitCamera to Unity's temporary
	// pool.
	RenderTexture.ReleaseTemporary(mFullRenderTexture);
	mFullRenderTexture = null;

	GameObject.Destroy(FullAvatarMat); 
	FullAvatarMat = null;

	// GetFullAvatar makes this texture the active one, so the reference is cleared before the
	// texture goes away.
	RenderTexture.active = null;

	if (FullAvatarCam != null)
	{
	    FullAvatarCam.targetTexture = null;
	    // The whole camera GameObject created in InitializeCamera is destroyed, not only its
	    // Camera component.
	    GameObject.Destroy(FullAvatarCam.gameObject);
	    FullAvatarCam = null;
	}

	if (mAtlasGameObject != null)
	{
	    GameObject.Destroy(mAtlasGameObject);
	    mAtlasGameObject = null;
	}

	RemoveBoxColliderEvent();

	mUISprite = null;
    }

    [DoNotToLua]
    public void DestroyAvatar()
    {
        // Frees only the model; the texture, material and camera stay until Clear is called.
        if (mGameObj != null)
        {
            // If it's a clone object, we must release it ourself.
            if (mIsCloneObj)
            {
                GameObject.Destroy(mGameObj);
            }

            mEntity = null;
            mGameObj = null;
        }
    }

    /// <summary>
    /// Shows the render texture through the avatar material at mWidth by mHeight, 300 by 300 by
    /// default; without a prior successful InitCamera both values are null.
    /// </summary>
    public UIAtlas SetUiSprite(UILib.RawImage uiSprite, bool isDrag)
    {
	if (null == uiSprite)
	{
	    QLog.LogWarning("Create avatar failed, uiSprite is null");
	    return null;
	}

	mUISprite = uiSprite;
	uiSprite.texture = mFullRenderTexture;
	uiSprite.material = FullAvatarMat;
	uiSprite.rectTransform.sizeDelta = new Vector2(mWidth, mHeight);

	// Drag handlers are attached to the same object that receives the texture.
	SetChildBoxCollider(uiSprite, isDrag);

        return mAvatarAtlas;
    }

    public void SetBoxColliderInfo(Vector3 center, Vector3 size)
    {
        if (mUISprite != null)
        {
            // Attension: The using object's component must be BoxColider.
            BoxCollider boxcollider = mUISprite.gameObject.GetComponent<BoxCollider>();
            if (boxcollider != null)
            {
                boxcollider.size = size;
                boxcollider.center = center;
            }
        }
        else
        {
            QLog.LogWarning("Set Avatar info error: mUISprite is null, use SetUiSprite before SetBoxColliderInfo !!!");
        }
    }

    void SetChildBoxCollider(UILib.RawImage uiSprite, bool isDrag)
    {
        // The listener is looked up or added once and then cached, so later calls reuse it even
        // for a different uiSprite.
        if (mEventListener == null)
        {
            mEventListener = uiSprite.gameObject.GetComponent<UIEventListener>();
            if (mEventListener == null)
            {
                mEventListener = uiSprite.gameObject.AddComponent<UIEventListener>();
            }
        }

        // When isDrag is false, nothing is assigned, and handlers assigned by an earlier call stay
        // in place.
        if (isDrag)
        {
            mEventListener.onPress = OnPress;
            mEventListener.onDrag = OnDrag;
        }
    }

    void RemoveBoxColliderEvent()
    {
        return;
    }

    public UIEventListener GetEventListener()
    {
        return mEventListener;
    }

    public void OnPress(GameObject go, bool pressed)
    {
        mCanRotate = pressed;
    }

    public void OnDrag(GameObject go, Vector2 delta)
    {
        // The model turns by the negated horizontal delta: a drag of +10 on x gives -10 degrees
        // about world up, or SetRotateZ(-10) through ModelData.
        if (mCanRotate && mGameObj != null)
        {
	    if (mEntity != null)
	    {
		mEntity.SetRotateZ(-delta.x);
	    }
	    else
	    {
		mGameObj.transform.Rotate(Vector3.up, -delta.x, Space.World);
	    }

            // The angles are read from the transform in both branches, so RefreshAvatar can
            // restore them either way.
            mCurRotate = mGameObj.transform.eulerAngles;
        }
    }

    public bool SetAvatarAnimation(string aniName, WrapMode mode)
    {
        if (mGameObj == null || mGameObj.GetComponent<Animation>() == null)
        {
            return false;
        }

	if (mEntity != null)
	{
	    mEntity.SetAnimation(aniName, mode, EAnimCrossFadeType.Default, 0f);
	}
	else
	{
	    mGameObj.GetComponent<Animation>().Play(aniName);
	    mGameObj.GetComponent<Animation>().wrapMode = mode;
	}

	// The name is kept on both paths so that RefreshAvatar can play it again.
	mCurPlayAnimName = aniName;
        return true;
    }

    // Refresh Avatar
    public bool RefreshAvatar()
    {
        // Finds the model again by the id stored at construction; if none is found, returns false
        // and changes nothing.
        ModelData entity = ModelDataManager.GetInstance().GetModelData(mEntityId);
        if (entity != null)
        {
            InitAvatar(entity);

	    if (mEntity != null)
	    {
		mEntity.SetRotateByEuler(mCurRotate);
	    }
	    else if (mGameObj != null)
	    {
		mGameObj.transform.eulerAngles = mCurRotate;
	    }

            // The animation is replayed with WrapMode.Loop, whatever mode was passed to the
            // earlier call.
            SetAvatarAnimation(mCurPlayAnimName, WrapMode.Loop);

            return true;
        }

        return false;
    }

    private Material GetFullAvatar()
    {
        // The active texture is set before the null check, so it changes even when null is
        // returned; otherwise the camera renders once and the material samples the result.
        RenderTexture.active = mFullRenderTexture;

        if (FullAvatarCam == null || FullAvatarMat == null)
        {
            return null;
        }

        FullAvatarCam.Render();
        FullAvatarMat.SetTexture("_MainTex", mFullRenderTexture);

        return FullAvatarMat;
    }

    private void InitializeCamera()
    {
        // 初始化摄像机
        GameObject cameraObjectDyn = new GameObject("FullAvatarCam");
        // The camera starts exactly at the model's position; SetCameraPosition or SetCameraArg
        // must move it away to frame the model.
        cameraObjectDyn.transform.position = mGameObj.transform.position + new Vector3(0.0f, +0.0f, +0.0f);

        // 摄像机组件
        Camera camera    = cameraObjectDyn.AddComponent(typeof(Camera)) as Camera;
        // A yaw of 180 degrees points the camera down world -Z.
        camera.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        camera.orthographic = false;
        // The float cast avoids integer division: 400 by 300 gives an aspect of 1.33 instead of 1.
        camera.aspect       = (float)mWidth / mHeight;
        camera.fieldOfView = mFieldOfView;
        camera.targetTexture = mFullRenderTexture;
        camera.farClipPlane = 60.0f;                                                // 远裁剪面
        camera.backgroundColor = backgroundColor;
        // Clearing to backgroundColor, which is transparent when isClear was set, lets the UI show
        // through behind the model.
        camera.clearFlags      = CameraClearFlags.SolidColor;
        camera.renderingPath   =  RenderingPath.DeferredLighting;
        camera.useOcclusionCulling = false;
        camera.allowHDR = true;
        camera.allowMSAA = false;

        FullAvatarCam = camera;
    }

    private bool InitCamera()
    {
        if (FullAvatarMat == null)
        {
            // Without this shader the method returns false, and neither a texture nor a camera is
            // created.
            Shader shader = ShaderManager.GetInstance().FindShader("T1/UI/UIHeadMask", true);
            if (shader == null)
            {
                return false;
            }

            FullAvatarMat = new Material(shader);
            if (FullAvatarMat == null)
            {
                return false;
            }
        }

        if (mFullRenderTexture == null)
        {
            // A temporary ARGB32 texture with a 16-bit depth buffer at the avatar size; mip maps
            // are turned off and filtering is set to bilinear.
            mFullRenderTexture = RenderTexture.GetTemporary(mWidth, mHeight, 16, RenderTextureFormat.ARGB32);
            if (mFullRenderTexture.useMipMap == true)
            {
                mFullRenderTexture.useMipMap = false;
            }

            mFullRenderTexture.filterMode = FilterMode.Bilinear;
        }

        if (FullAvatarCam == null)
        {
            InitializeCamera();
            return true;
        }

        return true;
    }

    public void SetCameraPosition(Vector3 offset)
    {
        if (FullAvatarCam != null && mGameObj != null)
        {
            // Sets the camera relative to the model's current position, so calling this twice with
            // the same offset gives the same result.
            FullAvatarCam.transform.position = mGameObj.transform.position + offset;
        }
    }

    public void SetCameraArg(Vector3 offset, Vector3 eulerAngle, float farclip)
    {
        if (FullAvatarCam != null)
        {
            // Unlike SetCameraPosition, the offset is added to the camera's current position, so
            // two calls with (0,1,0) raise the camera by 2.
            FullAvatarCam.transform.position = FullAvatarCam.transform.position + offset;
            FullAvatarCam.transform.localEulerAngles = eulerAngle;
            FullAvatarCam.farClipPlane = farclip;
        }
    }

    public Camera GetCamera()
    {
        return FullAvatarCam;
    }

    public void SetActive(bool flag)
    {
        if (FullAvatarCam != null)
        {
            // A disabled camera stops rendering automatically, and the texture keeps its last
            // frame; the model and camera still exist.
            FullAvatarCam.enabled = flag;
        }
    }
}
