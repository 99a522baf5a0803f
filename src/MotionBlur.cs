/*
 * Camera image effect that blends each frame with an accumulated history texture, applied only
 * while the IsObjectMoving event returns true; otherwise the frame is copied through. In
 * FullScreen mode the camera image is accumulated and optionally blurred. In ObjectGhost mode a
 * hidden second camera renders only the user layer into a velocity texture, and that texture is
 * accumulated instead. Awake builds the material and helper camera, OnEnable allocates temporary
 * render textures, and OnDisable or OnDestroy release them.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class MotionBlur : MonoBehaviour
{
    public Material motionBlurMaterial;
    public enum MotionBlurType
    {
        FullScreen,
        ObjectGhost,
    }
    public MotionBlurType mode = MotionBlurType.ObjectGhost;
    public float motionBlurAmount = 0.5f;
    public int extraBlurIterations = 2;
    public float extraBlurSpread = 1;
    public float intensity = 4f;
    /// <summary>
    /// Scales the camera's screen-space shift into the _CameraXOffset and _CameraYOffset values set
    /// in OnPreRender.
    /// </summary>
    public int interval = 55;

    private Camera velocityCamera;
    private RenderTexture accumulation;
    private RenderTexture velocity;
    private RenderTexture prev;
    private RenderTexture blur;
    /// <summary>
    /// Set on enable so the next blurred frame seeds the textures instead of blending with stale
    /// contents.
    /// </summary>
    private bool initTex = false;
    /// <summary>
    /// True only in FullScreen mode, where it gates the blur texture and the extra blur passes.
    /// </summary>
    private bool needBlur = false;
    private Rect normalizedRect = new Rect(0, 0, 1, 1);

    private Vector3 preScreenPos;
    private Vector3 curScreenPos;

    public delegate bool IsObjectMovingEvent();
    public event IsObjectMovingEvent IsObjectMoving;

    public void Awake()
    {
        if (!SystemInfo.supportsImageEffects)
        {
            Debug.Log("Disabling the Motion Blur. Image effects are not supported !");
            enabled = false;
        } else
        {
            Init();
        }
    }

    private void Init()
    {
        InitCommon();
        InitTexture();
    }

    /// <summary>
    /// The mode is read here only once, at Awake: ObjectGhost creates the helper camera, and
    /// FullScreen enables the extra blur.
    /// </summary>
    private void InitCommon()
    {
        needBlur = false;
        Shader shader = ShaderManager.GetInstance().FindShader("T1/ModelEffect/MotionBlur", true);
        motionBlurMaterial = new Material(shader);

        if (mode == MotionBlurType.ObjectGhost)
        {
            GameObject go = new GameObject("MotionBlurCamera", typeof(Camera));
            velocityCamera = go.GetComponent<Camera>();
        }
        else
        {
            needBlur = true;
        }
    }

    /// <summary>
    /// Releases any previous textures first, because both Awake and OnEnable call this. The
    /// textures match the screen size at that moment, and the material values are set only here, so
    /// later edits to the public fields take effect on the next enable.
    /// </summary>
    private void InitTexture()
    {
        ReleaseTexture();

        if (mode == MotionBlurType.ObjectGhost)
        {
            velocity = RenderTexture.GetTemporary(Screen.width, Screen.height, 16, RenderTextureFormat.ARGB32);
            velocity.wrapMode = TextureWrapMode.Clamp;
            velocity.useMipMap = false;
            velocity.isPowerOfTwo = false;
            velocity.filterMode = FilterMode.Bilinear;
        }

        accumulation = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32);
        accumulation.wrapMode = TextureWrapMode.Clamp;
        accumulation.useMipMap = false;
        accumulation.isPowerOfTwo = false;
        accumulation.filterMode = FilterMode.Bilinear;

        prev = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32);
        prev.wrapMode = TextureWrapMode.Clamp;
        prev.useMipMap = false;
        prev.isPowerOfTwo = false;
        prev.filterMode = FilterMode.Bilinear;

        motionBlurMaterial.SetTexture("_PreviousTex", prev);
        motionBlurMaterial.SetTexture("_AccumulationTex", accumulation);

        motionBlurMaterial.SetFloat("_MotionBlurAmount", Mathf.Clamp(motionBlurAmount, 0, 1));
        motionBlurMaterial.SetFloat("_Intensity", intensity);

        // Allocated under the same condition checkAndApplyBlur tests, so the blur texture exists
        // whenever it is blitted into.
        if (needBlur && extraBlurIterations > 0)
        {
            blur = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32);
            blur.wrapMode = TextureWrapMode.Clamp;
            blur.useMipMap = false;
            blur.isPowerOfTwo = false;
            blur.filterMode = FilterMode.Bilinear;

            motionBlurMaterial.SetFloat("_ExtraBlurSpread", extraBlurSpread);
        }
    }

    /// <summary>
    /// Textures come from GetTemporary and must go back through ReleaseTemporary. The fields are
    /// nulled so that a second call does nothing.
    /// </summary>
    private void ReleaseTexture()
    {
        if (accumulation != null)
        {
            RenderTexture.ReleaseTemporary(accumulation);
            accumulation = null;
        }

        if (velocity != null)
        {
            RenderTexture.ReleaseTemporary(velocity);
            velocity = null;
        }

        if (prev != null)
        {
            RenderTexture.ReleaseTemporary(prev);
            prev = null;
        }

        if (blur != null)
        {
            RenderTexture.ReleaseTemporary(blur);
            blur = null;
        }
    }

    public void OnEnable()
    {
        initTex = true;
        InitTexture();

        if (velocityCamera != null)
        {
            velocityCamera.targetTexture = velocity;
            velocityCamera.enabled = true;
        }
    }

    public void OnDisable()
    {
        if (velocityCamera != null)
        {
            velocityCamera.enabled = false;
        }
        ReleaseTexture();
    }

    public void OnDestroy()
    {
        GameObject.DestroyObject(velocityCamera);
        velocityCamera = null;
        ReleaseTexture();
    }

    /// <summary>
    /// CopyFrom overwrites the helper camera's settings, so its clear color, target, viewport and
    /// culling mask are reapplied every frame. Its depth sits one below the main camera so that it
    /// renders first. The offsets track how the world origin moved on screen: a 10 pixel shift on a
    /// 1000 pixel wide screen with interval 55 gives a magnitude of 0.55.
    /// </summary>
    public void OnPreRender()
    {
        if (mode == MotionBlurType.ObjectGhost && GetComponent<Camera>() != null && velocityCamera != null)
        {
            velocityCamera.CopyFrom(GetComponent<Camera>());
            velocityCamera.backgroundColor = Color.clear;
            velocityCamera.clearFlags = CameraClearFlags.SolidColor;
            velocityCamera.renderingPath = RenderingPath.Forward;
            velocityCamera.targetTexture = velocity;
            velocityCamera.rect = normalizedRect;
            velocityCamera.cullingMask = 1 << CommonConst.UserLayer;
            velocityCamera.depth = GetComponent<Camera>().depth - 1;

            curScreenPos = GetComponent<Camera>().WorldToScreenPoint(Vector3.zero);
            motionBlurMaterial.SetFloat("_CameraXOffset", (preScreenPos.x - curScreenPos.x) / Screen.width * interval);
            motionBlurMaterial.SetFloat("_CameraYOffset", (preScreenPos.y - curScreenPos.y) / Screen.height * interval);
            preScreenPos = curScreenPos;
        }
    }

    /// <summary>
    /// With no subscriber, or while the subscriber returns false, the frame is copied unchanged and
    /// the history is not updated.
    /// </summary>
    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (IsObjectMoving != null && IsObjectMoving())
        {
            calculateMotionBlur(source, destination);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    private void calculateMotionBlur(RenderTexture source, RenderTexture destination)
    {
        // Seeding frame: FullScreen copies the source into accumulation, and ObjectGhost fills
        // velocity, accumulation and prev with shader pass 4. The accumulation step below is
        // skipped for this frame.
        if (initTex)
        {
            if (mode == MotionBlurType.FullScreen)
            {
                Graphics.Blit(source, accumulation);
            }else
            {
                Graphics.Blit(null, velocity, motionBlurMaterial, 4);
                Graphics.Blit(null, accumulation, motionBlurMaterial, 4);
                Graphics.Blit(null, prev, motionBlurMaterial, 4);
            }
        }

        // Pass 1 blends the source into accumulation, which is then optionally blurred and copied
        // to prev, the texture the material reads as _PreviousTex. Pass 2 composites the final
        // image.
        if (mode == MotionBlurType.FullScreen)
        {
            if (!initTex)
            {
                accumulation.DiscardContents();
                Graphics.Blit(source, accumulation, motionBlurMaterial, 1);

                checkAndApplyBlur(ref accumulation);     //Full Screen下对accumulation做blur

                prev.DiscardContents();
                Graphics.Blit(accumulation, prev);
            }

            Graphics.Blit(source, destination, motionBlurMaterial, 2);
        }
        else if (mode == MotionBlurType.ObjectGhost)
        {
            // Same sequence, but it accumulates the velocity camera's output and composites with
            // pass 3.
            if (!initTex)
            {
                accumulation.DiscardContents();
                Graphics.Blit(velocity, accumulation, motionBlurMaterial, 1);

                checkAndApplyBlur(ref accumulation);

                prev.DiscardContents();
                Graphics.Blit(accumulation, prev);
            }
            Graphics.Blit(source, destination, motionBlurMaterial, 3);
        }

        if (initTex)
        {
            initTex = false;
        }
    }

    /// <summary>
    /// Ping-pongs pass 0 between source and blur so the result ends in source. Example: 2
    /// iterations go source, blur, source; 3 iterations end in blur, and a final plain copy moves
    /// the result back into source.
    /// </summary>
    private void checkAndApplyBlur(ref RenderTexture source)
    {
        if (needBlur && extraBlurIterations > 0)
        {
            for (int i = 0; i < extraBlurIterations; i++)
            {
                if (i % 2 == 0)
                {
                    blur.DiscardContents();
                    Graphics.Blit(source, blur, motionBlurMaterial, 0);
                }
                else
                {
                    source.DiscardContents();
                    Graphics.Blit(blur, source, motionBlurMaterial, 0);
                }
            }

            if (extraBlurIterations % 2 != 0)
            {
                source.DiscardContents();
                Graphics.Blit(blur, source);
            }
        }

    }
}
