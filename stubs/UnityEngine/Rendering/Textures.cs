// Stand-in for the Unity engine: textures (Texture, Texture2D keeping its pixels, RenderTexture, Cubemap, Sprite).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34,
        ETC2_RGB = 45, ETC2_RGBA1 = 46, ETC2_RGBA8 = 47, ASTC_RGB_4x4 = 48, ASTC_RGBA_4x4 = 54, ETC_RGB4Crunched = 64, ETC2_RGBA8Crunched = 65
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7,
        ARGB2101010 = 8, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16
    }

    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum CubemapFace { Unknown = -1, PositiveX = 0, NegativeX = 1, PositiveY = 2, NegativeY = 3, PositiveZ = 4, NegativeZ = 5 }
    public enum SpriteMeshType { FullRect = 0, Tight = 1 }
    public enum SpritePackingMode { Tight = 0, Rectangle = 1 }

    /// <summary>Base of all textures: size and sampling settings.</summary>
    public class Texture : Object
    {
        protected int m_Width, m_Height;
        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public virtual TextureWrapMode wrapMode { get; set; }
        public virtual FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public virtual int mipmapCount { get { return 1; } }
        public Vector2 texelSize { get { return new Vector2(m_Width > 0 ? 1f / m_Width : 0f, m_Height > 0 ? 1f / m_Height : 0f); } }
        public static int masterTextureLimit { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        /// <summary>
        /// Always gives IntPtr.Zero in this stub, whereas Unity gives the native graphics resource
        /// behind the texture.
        /// </summary>
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }

    /// <summary>A 2D texture: knows its size and format and keeps the pixels it is given.</summary>
    public class Texture2D : Texture
    {
        Color[] m_Pixels;
        byte[] m_Raw;      // raw data as loaded, in the texture's format
        bool m_Mip;

        public TextureFormat format { get; private set; }
        public override int mipmapCount { get { return m_Mip ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(m_Width, m_Height)), 2)) : 1; } }
        /// <summary>
        /// Always true in this stub, even after Apply with makeNoLongerReadable or LoadImage with
        /// markNonReadable, which in Unity make the pixels unreadable.
        /// </summary>
        public bool isReadable { get { return true; } }
        public bool alphaIsTransparency { get; set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
        {
            m_Width = Math.Max(0, width);
            m_Height = Math.Max(0, height);
            this.format = format;
            m_Mip = mipmap;
        }

        static Texture2D s_Black, s_White;
        public static Texture2D blackTexture { get { return s_Black ?? (s_Black = Solid("UnityBlack", new Color(0, 0, 0, 0))); } }
        public static Texture2D whiteTexture { get { return s_White ?? (s_White = Solid("UnityWhite", new Color(1, 1, 1, 1))); } }

        static Texture2D Solid(string name, Color c)
        {
            var t = new Texture2D(4, 4, TextureFormat.RGBA32, false);
            t.name = name;
            var px = new Color[16];
            for (int i = 0; i < px.Length; i++) px[i] = c;
            t.SetPixels(px);
            return t;
        }

        // Pixels are decoded from raw data only when they are read or written one by one.
        Color[] Pixels
        {
            get
            {
                if (m_Pixels == null || m_Pixels.Length != m_Width * m_Height)
                {
                    m_Pixels = new Color[m_Width * m_Height];
                    int bpp = BytesPerPixel(format);
                    if (m_Raw != null && bpp > 0)
                    {
                        for (int i = 0; i < m_Pixels.Length && (i + 1) * bpp <= m_Raw.Length; i++) m_Pixels[i] = Decode(m_Raw, i * bpp);
                        m_Raw = null;
                    }
                }
                return m_Pixels;
            }
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
            Pixels[y * m_Width + x] = color;
        }

        public Color GetPixel(int x, int y)
        {
            if (m_Width == 0 || m_Height == 0) return new Color(0, 0, 0, 0);
            // Out-of-range coordinates are always clamped here, whatever wrapMode says; Unity
            // clamps or repeats them according to the texture's wrap mode.
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return Pixels[y * m_Width + x];
        }

        public Color GetPixelBilinear(float u, float v)
        {
            // Takes the single pixel at (int)(u*width), (int)(v*height) with no blending, unlike
            // Unity, which interpolates bilinearly; for example, u = 0.6 on a width of 4 reads
            // column 2 only.
            return GetPixel((int)(u * m_Width), (int)(v * m_Height));
        }

        public void SetPixels(Color[] colors) { SetPixels(0, 0, m_Width, m_Height, colors); }
        /// <summary>
        /// The mip level is ignored in this stub and level 0 is written; Unity writes the given mip
        /// level. The other miplevel overloads below ignore it the same way.
        /// </summary>
        public void SetPixels(Color[] colors, int miplevel) { SetPixels(colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel) { SetPixels(x, y, blockWidth, blockHeight, colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            if (colors == null) return;
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                {
                    int k = j * blockWidth + i;
                    if (k < colors.Length) SetPixel(x + i, y + j, colors[k]);
                }
        }

        public Color[] GetPixels() { return (Color[])Pixels.Clone(); }
        public Color[] GetPixels(int miplevel) { return GetPixels(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    r[j * blockWidth + i] = GetPixel(x + i, y + j);
            return r;
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors == null) return;
            var px = Pixels;
            for (int i = 0; i < px.Length && i < colors.Length; i++) px[i] = colors[i];
        }
        public void SetPixels32(Color32[] colors, int miplevel) { SetPixels32(colors); }

        public Color32[] GetPixels32()
        {
            var px = Pixels;
            var r = new Color32[px.Length];
            for (int i = 0; i < px.Length; i++) r[i] = px[i];
            return r;
        }
        public Color32[] GetPixels32(int miplevel) { return GetPixels32(); }

        static int BytesPerPixel(TextureFormat f)
        {
            switch (f)
            {
                case TextureFormat.Alpha8: return 1;
                case TextureFormat.ARGB4444: case TextureFormat.RGBA4444: case TextureFormat.RGB565: case TextureFormat.R16: case TextureFormat.RHalf: return 2;
                case TextureFormat.RGB24: return 3;
                case TextureFormat.RGBA32: case TextureFormat.ARGB32: case TextureFormat.BGRA32: case TextureFormat.RFloat: case TextureFormat.RGHalf: return 4;
                default: return 0;
            }
        }

        /// <summary>Takes raw pixel data in the texture's format (kept as given; decoded when pixels are read).</summary>
        public void LoadRawTextureData(byte[] data)
        {
            if (data == null) return;
            m_Raw = (byte[])data.Clone();
            m_Pixels = null;
        }

        public void LoadRawTextureData(IntPtr data, int size)
        {
            var buf = new byte[size];
            System.Runtime.InteropServices.Marshal.Copy(data, buf, 0, size);
            LoadRawTextureData(buf);
        }

        Color32 Decode(byte[] d, int o)
        {
            switch (format)
            {
                case TextureFormat.Alpha8: return new Color32(255, 255, 255, d[o]);
                case TextureFormat.RGB24: return new Color32(d[o], d[o + 1], d[o + 2], 255);
                case TextureFormat.RGBA32: return new Color32(d[o], d[o + 1], d[o + 2], d[o + 3]);
                case TextureFormat.ARGB32: return new Color32(d[o + 1], d[o + 2], d[o + 3], d[o]);
                case TextureFormat.BGRA32: return new Color32(d[o + 2], d[o + 1], d[o], d[o + 3]);
                case TextureFormat.RGB565:
                    {
                        int v = d[o] | (d[o + 1] << 8);
                        return new Color32((byte)(((v >> 11) & 31) * 255 / 31), (byte)(((v >> 5) & 63) * 255 / 63), (byte)((v & 31) * 255 / 31), 255);
                    }
                case TextureFormat.RGBA4444:
                    {
                        int v = d[o] | (d[o + 1] << 8);
                        return new Color32((byte)(((v >> 12) & 15) * 17), (byte)(((v >> 8) & 15) * 17), (byte)(((v >> 4) & 15) * 17), (byte)((v & 15) * 17));
                    }
                case TextureFormat.ARGB4444:
                    {
                        int v = d[o] | (d[o + 1] << 8);
                        return new Color32((byte)(((v >> 8) & 15) * 17), (byte)(((v >> 4) & 15) * 17), (byte)((v & 15) * 17), (byte)(((v >> 12) & 15) * 17));
                    }
                default: return new Color32(d[o], d[o], d[o], 255);
            }
        }

        /// <summary>The raw data as given, or the pixels as RGBA32 bytes.</summary>
        public byte[] GetRawTextureData()
        {
            if (m_Raw != null && m_Pixels == null) return (byte[])m_Raw.Clone();
            var px = GetPixels32();
            var r = new byte[px.Length * 4];
            for (int i = 0; i < px.Length; i++)
            {
                r[i * 4] = px[i].r; r[i * 4 + 1] = px[i].g; r[i * 4 + 2] = px[i].b; r[i * 4 + 3] = px[i].a;
            }
            return r;
        }

        /// <summary>
        /// Apply does nothing here; in Unity it uploads the changed pixels to the GPU and can
        /// rebuild mipmaps or drop the CPU copy.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        /// <summary>
        /// Compress leaves format and pixels unchanged here; Unity converts the texture to a
        /// compressed format.
        /// </summary>
        public void Compress(bool highQuality) { }

        public bool Resize(int width, int height)
        {
            m_Width = width; m_Height = height; m_Pixels = null; m_Raw = null;
            return true;
        }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            this.format = format; m_Mip = hasMipMap;
            return Resize(width, height);
        }

        /// <summary>Reads the image's size from its PNG or JPEG header; the stand-in keeps no decoded pixels.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        /// <summary>
        /// markNonReadable is ignored in this stub; in Unity it frees the CPU copy of the pixels
        /// after upload.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            if (!ReadImageSize(data, out w, out h)) return false;
            m_Width = w; m_Height = h; m_Pixels = null; m_Raw = null;
            if (format != TextureFormat.RGB24 && format != TextureFormat.RGBA32 && format != TextureFormat.ARGB32) format = TextureFormat.RGBA32;
            return true;
        }

        public static bool ReadImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return w > 0 && h > 0;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return w > 0 && h > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        /// <summary>Copies nothing from the screen (nothing is drawn); the texture keeps its pixels.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        /// <summary>A valid PNG (8-bit RGBA) of the texture's pixels.</summary>
        public byte[] EncodeToPNG()
        {
            var px = GetPixels32();
            var raw = new MemoryStream();
            for (int y = m_Height - 1; y >= 0; y--)   // PNG rows run top-down, Unity's bottom-up
            {
                raw.WriteByte(0);
                for (int x = 0; x < m_Width; x++)
                {
                    var c = px[y * m_Width + x];
                    raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a);
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Fastest, true)) raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            BE(ihdr, 0, m_Width); BE(ihdr, 4, m_Height);
            ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>
        /// Both overloads give PNG bytes, not JPEG, and quality is ignored; Unity's EncodeToJPG
        /// produces JPEG data.
        /// </summary>
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }

        static void BE(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

        static uint[] s_Crc;
        static void Chunk(Stream s, string type, byte[] data)
        {
            if (s_Crc == null)
            {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                s_Crc = t;
            }
            var len = new byte[4]; BE(len, 0, data.Length); s.Write(len, 0, 4);
            var td = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) td[i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, td, 4, data.Length);
            s.Write(td, 0, td.Length);
            uint crc = 0xFFFFFFFFu;
            foreach (var b in td) crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
            var cb = new byte[4]; BE(cb, 0, (int)(crc ^ 0xFFFFFFFFu)); s.Write(cb, 0, 4);
        }
    }

    /// <summary>A render target: keeps its size and format; nothing is drawn into it.</summary>
    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();
        bool m_Created;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_Width = width; m_Height = height; this.depth = depth; this.format = format; this.readWrite = readWrite;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public RenderTextureReadWrite readWrite { get; private set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public bool isPowerOfTwo
        {
            get { return m_Width > 0 && (m_Width & (m_Width - 1)) == 0 && m_Height > 0 && (m_Height & (m_Height - 1)) == 0; }
            set { }
        }
        public static RenderTexture active { get; set; }

        /// <summary>
        /// Create only sets a flag here; Unity allocates the GPU resource.
        /// </summary>
        public bool Create() { m_Created = true; return true; }
        public void Release() { m_Created = false; }
        public bool IsCreated() { return m_Created; }
        public void DiscardContents() { }
        public void DiscardContents(bool discardColor, bool discardDepth) { }
        public void MarkRestoreExpected() { }

        public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Default, 1); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default, RenderTextureReadWrite.Default, 1); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return GetTemporary(width, height, depthBuffer, format, RenderTextureReadWrite.Default, 1); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite) { return GetTemporary(width, height, depthBuffer, format, readWrite, 1); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite, int antiAliasing)
        {
            lock (s_Pool)
            {
                for (int i = 0; i < s_Pool.Count; i++)
                {
                    var t = s_Pool[i];
                    if (t.m_Width == width && t.m_Height == height && t.depth == depthBuffer && t.format == format && t.antiAliasing == antiAliasing)
                    {
                        s_Pool.RemoveAt(i);
                        return t;
                    }
                }
            }
            var r = new RenderTexture(width, height, depthBuffer, format, readWrite) { antiAliasing = antiAliasing };
            r.name = "TempBuffer";
            r.Create();
            return r;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if ((object)temp == null) return;
            // Textures given back here stay in the pool for good in this stub; Unity destroys
            // temporary textures left unused for a few frames.
            lock (s_Pool) { if (!s_Pool.Contains(temp)) s_Pool.Add(temp); }
        }
    }

    public class Cubemap : Texture
    {
        public Cubemap(int width, TextureFormat format, bool mipmap) { m_Width = m_Height = width; this.format = format; }
        public TextureFormat format { get; private set; }
        /// <summary>
        /// SetPixel stores nothing and GetPixel always gives white in this stub, unlike Unity's
        /// Cubemap, which keeps pixels for each face.
        /// </summary>
        public void SetPixel(CubemapFace face, int x, int y, Color color) { }
        public Color GetPixel(CubemapFace face, int x, int y) { return Color.white; }
        public void Apply() { }
    }

    /// <summary>A sprite: a rectangle of a texture.</summary>
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 textureRectOffset { get { return Vector2.zero; } }
        public Vector2 pivot { get; private set; }
        public Vector4 border { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        /// <summary>
        /// Always false here; in Unity it is true for sprites packed into an atlas.
        /// </summary>
        public bool packed { get { return false; } }
        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                var center = new Vector3((rect.width * 0.5f - pivot.x) / pixelsPerUnit, (rect.height * 0.5f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }
        public Texture2D associatedAlphaSplitTexture { get { return null; } }

        internal void CopySprite(Sprite s)
        {
            texture = s.texture; rect = s.rect; pivot = s.pivot; border = s.border; pixelsPerUnit = s.pixelsPerUnit;
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            var s = new Sprite();
            s.texture = texture; s.rect = rect; s.pixelsPerUnit = pixelsPerUnit; s.border = border;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            if (texture != null) s.name = texture.name;
            return s;
        }
    }
}
