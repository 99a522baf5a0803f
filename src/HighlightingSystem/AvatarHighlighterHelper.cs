/*
 * Post-processes a highlight render texture on the camera it is attached to. After each render,
 * the buffer is downsampled into a quarter-size temporary, blurred back and forth between two
 * temporaries for a set number of passes, and cut back into the original with two shader passes.
 * Shaders and materials are static and created lazily on first access, so every instance shares
 * them, along with the blur intensity and global outline color that Init writes. Init must supply
 * the buffer first: OnEnable only allocates temporaries once a buffer is known, and a render with
 * no buffer destroys the component.
 */
using UnityEngine;

// 注意此处为伪单例模式, 仅可显示一种颜色一份数据, 以供多个GameObject共享

namespace HighlightingSystem
{
    public class AvatarHighlighterHelper : MonoBehaviour
    {
        /// <summary>
        /// Supplied by the caller; it is both the blur source and the final destination.
        /// </summary>
        protected RenderTexture highlightingBuffer;
        /// <summary>
        /// Quarter-size temporaries used as ping-pong targets for the blur passes.
        /// </summary>
        protected RenderTexture buffer;
        protected RenderTexture buffer2;
        protected GameObject go;

        // 高亮所需要的 shader, Surface Shader 不支持
        protected static Shader _blitShader = null, _blurShader = null, _cutShader = null, _compShader = null;

        public bool isDepthAvailable
        {
            get { return _isDepthAvailable; }
            protected set { _isDepthAvailable = value; }
        }

        // 高亮所需要的 材质
		protected static Material _blitMaterial = null, _blurMaterial = null, _cutMaterial = null, _compMaterial = null;

        /// <summary>
        /// Each shader and material getter fills its static field on first use. After OnDestroy
        /// destroys the materials, Unity's null check reports them as null, so the next access
        /// builds fresh ones.
        /// </summary>
        protected static Shader blitShader
        {
            get
            {
                if (_blitShader == null)
                    _blitShader = ShaderManager.GetInstance().FindShader("Hidden/Highlighted/Blit", true);
                return _blitShader;
            }
        }

        protected static Shader blurShader
        {
            get
            {
                if (_blurShader == null)
                    _blurShader = ShaderManager.GetInstance().FindShader("Hidden/Highlighted/Blur", true);
                return _blurShader;
            }
        }

        protected static Shader cutShader
        {
            get
            {
                if (_cutShader == null)
                    _cutShader = ShaderManager.GetInstance().FindShader("Hidden/Highlighted/Cut", true);
                return _cutShader;
            }
        }

        protected static Shader compShader
        {
            get
            {
                if (_compShader == null)
                    _compShader = ShaderManager.GetInstance().FindShader("Hidden/Highlighted/Composite", true);
                return _compShader;
            }
        }

        protected static Material blitMaterial
        {
            get
            {
                if (_blitMaterial == null)
                {
                    _blitMaterial = new Material(blitShader);
                    _blitMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
                return _blitMaterial;
            }
        }

        protected static Material blurMaterial
        {
            get
            {
                if (_blurMaterial == null)
                {
                    _blurMaterial = new Material(blurShader);
                    _blurMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
                return _blurMaterial;
            }
        }

        protected static Material cutMaterial
        {
            get
            {
                if (_cutMaterial == null)
                {
                    _cutMaterial = new Material(cutShader);
                    _cutMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
                return _cutMaterial;
            }
        }

        protected static Material compMaterial
        {
            get
            {
                if (_compMaterial == null)
                {
                    _compMaterial = new Material(compShader);
                    _compMaterial.hideFlags = HideFlags.HideAndDontSave;
                }
                return _compMaterial;
            }
        }

        /// <summary>
        /// The buffer size is divided with integer division, e.g. 1920x1080 becomes 480x270.
        /// </summary>
        private int _downsampleFactor = 4;
        /// <summary>
        /// These tunables are overwritten by Init.
        /// </summary>
        public int iterations = 1;
        public float blurMinSpread = 0.65f;
        public float blurSpread = 0.25f;
        public float blurIntensity = 0.3f;
        public Color outlineColor = new Color(0.5f, 0.5f, 0.0f, 0.5f);
		protected bool _isDepthAvailable = true;

        public void Init(RenderTexture rt, Color color, int blurIter, float _blurMinSpread, float _blurSpread, float intensity)
        {
            highlightingBuffer = rt;

            ShaderPropertyID.Initialize();

            outlineColor = color;
            blurMinSpread = _blurMinSpread;
            blurSpread = _blurSpread;
            blurIntensity = intensity;
            iterations = blurIter;

            // These are global and shared-material settings, so the latest Init applies to every
            // instance.
            Shader.SetGlobalColor(ShaderPropertyID._Outline, outlineColor);
            blurMaterial.SetFloat(ShaderPropertyID._Intensity, blurIntensity);

            InitTempRenderTexture();
        }

        private void InitTempRenderTexture()
        {
            if (highlightingBuffer != null)
            {
                // Releasing first keeps a repeated Init or OnEnable from holding on to the
                // previous pooled textures.
                ReleaseTempRenderTexture();     // 释放资源, 准备创建

                int widthOriginal = highlightingBuffer.width / _downsampleFactor;
                int heightOriginal = highlightingBuffer.height / _downsampleFactor;

                buffer = RenderTexture.GetTemporary(widthOriginal, heightOriginal, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default, 1);
                buffer2 = RenderTexture.GetTemporary(widthOriginal, heightOriginal, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default, 1);

                // The wrap mode is set only while a texture is not yet created on the GPU.
                if (!buffer.IsCreated())
                {
                    buffer.wrapMode = TextureWrapMode.Clamp;
                }
                if (!buffer2.IsCreated())
                {
                    buffer2.wrapMode = TextureWrapMode.Clamp;
                }
            }
        }

        private void ReleaseTempRenderTexture()
        {
            if (buffer != null)
            {
                RenderTexture.ReleaseTemporary(buffer);
                buffer = null;
            }

            if (buffer2 != null)
            {
                RenderTexture.ReleaseTemporary(buffer2);
                buffer2 = null;
            }
        }

        /// <summary>
        /// When the component is added before Init, highlightingBuffer is still null and nothing is
        /// allocated. Paired with OnDisable, re-enabling rebuilds the temporaries at the current
        /// buffer size.
        /// </summary>
        protected virtual void OnEnable()
        {
            InitTempRenderTexture();
        }

        protected virtual void OnDisable()
        {
            ReleaseTempRenderTexture();
        }

        /// <summary>
        /// Destroys the shared materials, which affects every other instance; the shaders are kept.
        /// </summary>
        public virtual void OnDestroy()
        {
			if (_blitMaterial != null)
				DestroyImmediate(_blitMaterial);

            if (_blurMaterial != null)
                DestroyImmediate(_blurMaterial);

            if (_cutMaterial != null)
                DestroyImmediate(_cutMaterial);

            if (_compMaterial != null)
                DestroyImmediate(_compMaterial);

            highlightingBuffer = null;

            ReleaseTempRenderTexture();
        }

        private void OnPostRender()
        {
            if (highlightingBuffer != null)
            {
                RenderHighlighting();
            }
            else
            {
                Destroy(this);   // 组件被外部设置为null, 内部自动释放组件
            }
        }

        private bool RenderHighlighting()
        {
            // Downsamples the full buffer into buffer using the blit shader.
            Graphics.Blit(highlightingBuffer, buffer, blitMaterial);

            // swapped true means the latest result is in buffer, and each pass flips it. After an
            // even number of passes, including zero, the result is in buffer; after an odd number
            // it is in buffer2. For example, one pass blurs buffer into buffer2 and leaves swapped
            // false.
            bool swapped = true;
            for (int i = 0; i < iterations; i++)
            {
                if (swapped)
                {
                    FourTapCone(buffer, buffer2, i);
                }
                else
                {
                    FourTapCone(buffer2, buffer, i);
                }
                swapped = !swapped;
            }

            // Both cut passes read the final blurred texture and write into the full-size
            // highlight buffer.
            cutMaterial.SetTexture(ShaderPropertyID._MainTex, swapped ? buffer : buffer2);
            Graphics.Blit(swapped ? buffer : buffer2, highlightingBuffer, cutMaterial, 0);
            Graphics.Blit(swapped ? buffer : buffer2, highlightingBuffer, cutMaterial, 1);

            return true;
        }

		protected void FourTapCone (RenderTexture src, RenderTexture dst, int iteration)
		{
            // The spread grows linearly per pass; with the defaults, pass 0 uses 0.65 and pass 1
            // uses 0.9.
            float off = blurMinSpread + iteration * blurSpread;
            blurMaterial.SetFloat(ShaderPropertyID._OffsetScale, off);
            Graphics.Blit(src, dst, blurMaterial);
			// The source will be overwritten by the next blit, so its contents need not be
			// preserved.
			src.DiscardContents();
		}

    }
}
