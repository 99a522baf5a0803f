/*
 * Draws a character shadow by pairing an orthographic camera with a projector on one child object.
 * The camera renders the layers in its culling mask, with a replacement shader, into a temporary
 * render texture, and the projector multiplies that texture onto the scene through a lazily built
 * material. One host object survives scene loads and is reused by CreateProjectShadow. Start
 * builds the child, LateUpdate allocates the shadow map when it is missing and then follows the
 * main camera while a target is set, and OnDisable releases the map so it is allocated again
 * later.
 */
using UnityEngine;

public class CharacterShadow : MonoBehaviour
{
	private float m_orthoSize = 8f;
	private float m_castingDistance = 6;
	public Vector3 m_targetOffset = new Vector3(5, -10, -2);
	public float m_targetForward = 0;



	private float m_lightness = 0.5f;

	private int m_textureSize = 512;
	/// <summary>
	/// Static, so every CreateProjectShadow call shares one host; Unity's overloaded null check
	/// makes this null again once the object is destroyed, which causes a new host to be created.
	/// </summary>
	private static GameObject ProjectorShadowObject;
    private Texture m_fadeoutTexture;
	private int m_cameraCullingLayer;
	private int m_projectIgnoreLayers;
	private ModelData m_targetModel;

    private Transform m_childTransform;
    private RenderTexture m_shadowmap;
	private GameObject m_child;
	private int m_savedPixelLightCount = 0;
	private Material m_ProjectorMaterial;
	private Projector m_projectCom;
	private Vector2 m_UVOffset = new Vector2(-0.01f, 0.005f); //修正 人物阴影 错位的 UV 偏移

	/// <summary>
	/// Built on first access with the current UV offset; SetArg may reach this before Start, and
	/// Start then hands the same material instance to the projector.
	/// </summary>
	private Material projectorMaterial {
		get {
			if (m_ProjectorMaterial == null)
			{
				var shader = ShaderManager.GetInstance().FindShader("T1/ModelEffect/ProjectorMultiply");
				m_ProjectorMaterial = new Material(shader);
				m_ProjectorMaterial.SetFloat("_OffsetX", m_UVOffset[0]);
				m_ProjectorMaterial.SetFloat("_OffsetY", m_UVOffset[1]);
			}
			return m_ProjectorMaterial;
		}
	}

	/// <summary>
	/// Before Start creates the child, the getter returns -1, a mask with every bit set. The setter
	/// keeps the value so Start can apply it to the camera.
	/// </summary>
	public int ShadowCullingMask
	{
		get {
			if (null != m_child) {
				return m_child.GetComponent<Camera>().cullingMask;
			}else {
				return -1;
			}			
		}

		set {
			m_cameraCullingLayer = value;
			if (null != m_child) {
				m_child.GetComponent<Camera>().cullingMask = value;
			}
		}
	}

	/// <summary>
	/// Same pattern as ShadowCullingMask: the stored value is applied to the projector when Start
	/// creates it.
	/// </summary>
	public int ProjectIgnoreLayer
	{
		get {
			if (null != m_projectCom) {
				return m_projectCom.ignoreLayers;
			}else {
				return -1;
			}			
		}
		set {
			m_projectIgnoreLayers = value;
			if (null != m_projectCom) {
				m_projectCom.ignoreLayers = value;
			}
		}
	}

    /// <summary>
    /// The first call creates the host and marks it to survive scene loads; later calls look up the
    /// component already on it.
    /// </summary>
    public static CharacterShadow CreateProjectShadow()
    {
        CharacterShadow charShadow;

        if (ProjectorShadowObject == null)
        {

            ProjectorShadowObject = new GameObject("ProjectShadowObj");
            DontDestroyOnLoad(ProjectorShadowObject);
            charShadow = ProjectorShadowObject.AddComponent(typeof(CharacterShadow)) as CharacterShadow;

        }
        else
        {

            charShadow = ProjectorShadowObject.GetComponent(typeof(CharacterShadow)) as CharacterShadow;
        }

        return charShadow;

    }

    void Start()
	{
		// Camera and Projector share one transform, so the projector casts exactly the frame the
		// camera renders.
		m_child = new GameObject("ChildCamProjector", new System.Type[] { typeof(Camera), typeof(Projector) });

        m_childTransform = m_child.transform;

        // Clearing to transparent black leaves zero in every shadow-map pixel that no caster
        // covers.
        m_child.GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
		m_child.GetComponent<Camera>().backgroundColor = new Color(0, 0, 0, 0);
		m_child.GetComponent<Camera>().cullingMask = m_cameraCullingLayer;
		m_child.GetComponent<Camera>().orthographic = true;

		m_child.GetComponent<Camera>().useOcclusionCulling = false;
		Shader shadowShader = Shader.Find("T1/ModelEffect/RawModel");
		m_child.GetComponent<Camera>().SetReplacementShader(shadowShader, string.Empty);

		m_projectCom = m_child.GetComponent<Projector>();
		m_projectCom.orthographic = true;
		// The camera's aspect is reused in LateUpdate to size the shadow map's height.
		m_projectCom.aspectRatio = m_child.GetComponent<Camera>().aspect;
		m_projectCom.ignoreLayers = m_projectIgnoreLayers;

		m_projectCom.material = projectorMaterial;
		m_fadeoutTexture = CommonProxy.LoadTexture("textures/fadeout.png");
	    m_fadeoutTexture.wrapMode = TextureWrapMode.Clamp;
		m_projectCom.material.SetTexture("_FalloffTex", m_fadeoutTexture);

		// Lightness is written to the material only here, as a grey with equal components.
		m_projectCom.material.SetColor(ShaderManager.ColorId, new Color(m_lightness, m_lightness, m_lightness, 1));

		m_child.transform.parent = transform;
		m_child.transform.localPosition = Vector3.zero;
		m_child.transform.localRotation = Quaternion.identity;

        //set shadow cam clipplane to main cam clipplaneq
        Camera mainCam = ImageEffectManager.GetMainCamera();
        if (mainCam != null)
        {
            m_child.GetComponent<Camera>().orthographicSize = mainCam.orthographicSize;
            m_child.GetComponent<Camera>().nearClipPlane = mainCam.nearClipPlane;
            m_child.GetComponent<Camera>().farClipPlane = mainCam.farClipPlane;
            m_projectCom.orthographicSize = mainCam.orthographicSize; //天边断手：影子比新map小：修复影子的orthographicSize初始化为0的BUG，之前这个值没有默认赋值
            m_projectCom.nearClipPlane = mainCam.nearClipPlane;
            m_projectCom.farClipPlane = mainCam.farClipPlane;
            // Rotating 90 degrees about X points the forward axis straight down. This happens only
            // when a main camera exists.
            m_childTransform.eulerAngles = new Vector3(90, 0, 0);
        }
        else
        {        
            QLog.LogWarning("Set Shadow camera clip plane failed! main camera is null !!");
        }
        

    }

	void LateUpdate()
	{
		// Null on the first frame and again after OnDisable. With the default width of 512 and an
		// aspect of 2, the height is 256.
		if (null == m_shadowmap)
		{
			// RHalf is a single half-float channel; ARGB32 is used where RHalf is not supported.
			if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RHalf))
			{
				var h = (int)(m_textureSize / m_projectCom.aspectRatio);
				m_shadowmap = RenderTexture.GetTemporary(m_textureSize, h, 0, RenderTextureFormat.RHalf);
			}
			else
			{
				var h = (int)(m_textureSize / m_projectCom.aspectRatio);
				m_shadowmap = RenderTexture.GetTemporary(m_textureSize, h, 0, RenderTextureFormat.ARGB32);
			}
			m_shadowmap.isPowerOfTwo = true;
			m_shadowmap.wrapMode = TextureWrapMode.Clamp;
			m_shadowmap.antiAliasing = 2;
			m_shadowmap.filterMode = FilterMode.Bilinear;
			// The camera writes into the map, and the projector samples the same texture as
			// _ShadowTex.
			m_child.GetComponent<Camera>().targetTexture = m_shadowmap;
			m_projectCom.material.SetTexture("_ShadowTex", m_shadowmap);
		}

		OrientToEncloseTarget();
	}

	/// <summary>
	/// Setting enabled to false runs OnDisable, which frees the shadow map. Enabling reloads the
	/// fade-out texture if it is missing and rebinds it.
	/// </summary>
	public void SetActive(bool flag)
	{
		if (flag)
		{
			enabled = true;
			if (m_child != null)
			{
				m_child.SetActive(true);
			}
            if(m_projectCom != null)
            {
                if(m_fadeoutTexture == null)
                {
                    m_fadeoutTexture = CommonProxy.LoadTexture("textures/fadeout.png");
                }

                m_fadeoutTexture.wrapMode = TextureWrapMode.Clamp;
                m_projectCom.material.SetTexture("_FalloffTex", m_fadeoutTexture);
            }
		}else
		{
			enabled = false;
			if (m_child != null)
			{
				m_child.SetActive(false);
			}
		}
	}

	/// <summary>
	/// The texture is unbound from the camera and from RenderTexture.active before it goes back to
	/// the pool. Clearing the target stops camera-following until SetTarget runs again.
	/// </summary>
	void OnDisable()
	{
		if (m_child != null) {
			if (m_child.GetComponent<Camera>() != null) {
				m_child.GetComponent<Camera>().targetTexture = null;
				RenderTexture.active = null;
			}
		}
		RenderTexture.ReleaseTemporary(m_shadowmap);
		m_shadowmap = null;
		m_targetModel = null;
	}

	/// <summary>
	/// Depth-first over the whole hierarchy, this moves only objects currently on whereLayer.
	/// </summary>
	private static void SetLayerRecursive(Transform tr, int layer, int whereLayer)
	{
		var go = tr.gameObject;
		if (go.layer == whereLayer)
		{
			go.layer = layer;
		}
		foreach(Transform child in tr)
		{
			SetLayerRecursive(child, layer, whereLayer);
		}
	}
	
	/// <summary>
	/// Copies only position and orthographic size; the rotation set in Start is kept.
	/// </summary>
	private void OrientToEncloseTarget()
	{
		var mainCamera = ImageEffectManager.GetMainCamera();
        if (m_targetModel != null && mainCamera!=null)
		{
			m_childTransform.position = mainCamera.transform.position;
			m_child.GetComponent<Camera>().orthographicSize = mainCamera.orthographicSize;
			m_projectCom.orthographicSize = mainCamera.orthographicSize;
		}
	}
	
    public void SetTarget(ModelData target, Vector3 targetOffset, float forward = 0)
    {
        m_targetModel = target;
        m_targetOffset = targetOffset;
        this.m_targetForward = forward;
    }

    /// <summary>
    /// The texture size takes effect the next time LateUpdate allocates the map. The UV offsets
    /// reach the material immediately.
    /// </summary>
    public void SetArg(float orthoSize, float castDis, float lightness, int texSize,float offsetX,float offsetY)
    {
        this.m_orthoSize = orthoSize;
        this.m_castingDistance = castDis;
        this.m_lightness = lightness;
        this.m_textureSize = texSize;
		m_UVOffset.x = offsetX;
		m_UVOffset.y = offsetY;
		projectorMaterial.SetFloat("_OffsetX", offsetX);
		projectorMaterial.SetFloat("_OffsetY", offsetY);
	}

}
