/*
 * Decodes WebP image bytes into Unity Texture2D objects through the native libwebp bindings, in
 * two ways. The immediate path reads the header, picks a colour mode, decodes into a native
 * buffer, copies it into a new texture and frees the buffer, all in one call. The batched path,
 * ConvertTextureByThread, only decodes each request and returns responses that still own their
 * native buffers. DecodeWebPCallBack later turns each response into a texture for its material by
 * category and then frees the buffer. Both paths share LoadRGBAFromWebP and the pixel limit held
 * in staticLength.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WebP.Extern;

/// <summary>
/// webP解包工具
/// </summary>
public class WebPConvert
{
    /// <summary>
    /// Largest pixel count (width times height) that LoadRGBAFromWebP accepts. It is 2097152 when
    /// any WebP flag in CommonConst is on, and stays 0 otherwise, so every image with a positive
    /// area is then refused. Example: 2048x1024 = 2097152 passes; 2048x2048 = 4194304 is refused.
    /// </summary>
    public static int staticLength;

    static WebPConvert()
    {
        if (CommonConst.Scene2dUseWebp || CommonConst.EffectUseWebp || CommonConst.UIUseWebp || CommonConst.ModelUseWebp)
        {
            staticLength = 2097152; //2048 * 1024
        }
    }

    /// <summary>
    /// 获取webp库版本号
    /// </summary>
    public static string GetUsedWebpVersion()
    {
        int version = WebpNativeBindings.WebPGetDecoderVersion();
        // Formats the native version number as lowercase hex without leading zeros, e.g. 66307
        // becomes "10303".
        return Convert.ToString(version, 16);
    }

    
    /// <summary>
    /// 检测 webp 是否有alpha值
    /// </summary>
    public static bool HaveAlpha(byte[] lData)
    {
        // Only the header features are parsed here; config serves just as storage for the input
        // feature struct, and a failed parse throws rather than returning false.
        WebPDecoderConfig config = new WebPDecoderConfig();
        VP8StatusCode result = WebpNativeBindings.WebPGetFeatures(lData, (UIntPtr)lData.Length, ref config.input);
        if (result != VP8StatusCode.VP8_STATUS_OK)
        {
            throw new Exception(string.Format("Failed WebPGetFeatures with error {0}.", result.ToString()));
        }
        return (config.input.has_alpha > 0);
    }

    /// <summary>
    /// 获取 resinfo 的图片尺寸
    /// </summary>
    public static bool GetTextureInfo(byte[] lData, out bool hasAlpha, out int width, out int height)
    {
        hasAlpha = false;
        width = 1;
        height = 1;
        
        // A null buffer returns false with the 1x1, no-alpha defaults set above, while a malformed
        // buffer throws below, so callers that ignore the return value carry on with 1x1.
        if (lData == null)
        {
            QLog.LogWarning("Webp GetTextureInfo, lData is null");
            return false;
        }
        WebPDecoderConfig config = new WebPDecoderConfig();
        VP8StatusCode result = WebpNativeBindings.WebPGetFeatures(lData, (UIntPtr)lData.Length, ref config.input);
        if (result != VP8StatusCode.VP8_STATUS_OK)
        {
            throw new Exception(string.Format("Failed WebPGetFeatures with error {0}.", result.ToString()));
        }
        hasAlpha = config.input.has_alpha > 0;
        width = config.input.width;
        height = config.input.height;
        return true;
    }

    /// <summary>
    /// 获取 WebP 的图片尺寸
    /// </summary>
    private static void GetWebPDimensions(byte[] lData, out int lWidth, out int lHeight)
    {
        lWidth = 0;
        lHeight = 0;
        // WebPGetInfo returns 0 for a bad header and this turns it into an exception, so in
        // ConvertTextureByThread one bad buffer aborts the whole batch.
        int success = WebpNativeBindings.WebPGetInfo(lData, (UIntPtr)lData.Length, ref lWidth, ref lHeight);
        if (success == 0)
        {
            throw new Exception("Invalid WebP header detected");
        }
    }

    //decoder webp
    private static bool LoadRGBAFromWebP(byte[] lData, int lWidth, int lHeight, WEBP_CSP_MODE cspMode, out bool success, ref WebPDecoderConfig config)
    {
        success = true;
        // success and the return value always agree. Oversized or null input returns false
        // quietly, while native failures further down throw instead. The size check runs before
        // the null check.
        if (lWidth * lHeight > staticLength)
        {
            QLog.LogWarning("Too big texture covert from webp, default buffer is not big enough! width={0}, height={1}", lWidth, lHeight);
            success = false;
            return false;
        }
        if (lData == null)
        {
            QLog.LogWarning("LoadRGBAFromWebP failed, lData is null");
            success = false;
            return false;
        }
        int webpDataLen = lData.Length;
        int stride;
        // Bytes per row follow the output colour mode: 2 for 565 and 4444, 3 for RGB, 4 for
        // everything else. Example: width 100 in MODE_RGB_565 gives stride 200, and height 50 then
        // gives a 10000-byte size below.
        if (cspMode == WEBP_CSP_MODE.MODE_RGB_565 || cspMode == WEBP_CSP_MODE.MODE_RGBA_4444)
        {
            stride = 2 * lWidth;
        }
        else if (cspMode == WEBP_CSP_MODE.MODE_RGB)
        {
            stride = 3 * lWidth;
        }
        else
        {
            stride = 4 * lWidth;
        }
        
        // libwebp's init clears the whole config, so the options and output fields have to be set
        // after this call, not before.
        int vss = WebpNativeBindings.WebPInitDecoderConfig(ref config);
        if (vss == 0)
        {
            success = false;
            throw new Exception("WebPInitDecoderConfig failed. Wrong version?");
        }

        // Scaling to the image's own size leaves it unscaled; flip = 1 makes libwebp write rows
        // bottom-up, matching the row order Unity expects in LoadRawTextureData.
        config.options.use_threads = 0;
        config.options.scaled_width = lWidth;
        config.options.scaled_height = lHeight;
        config.options.flip = 1;
        config.options.no_fancy_upsampling = 1;

        config.output.colorspace = cspMode;
        // With a null pixel pointer and is_external_memory = 0, libwebp allocates the output
        // buffer itself; it stays in config.output and must be released with WebPFreeDecBuffer
        // once the pixels are copied.
        config.output.u.RGBA.rgba = IntPtr.Zero;
        config.output.u.RGBA.stride = stride;
        config.output.u.RGBA.size = (UIntPtr)(lHeight * stride);
        config.output.height = lHeight;
        config.output.width = lWidth;
        config.output.is_external_memory = 0;
        
        VP8StatusCode decodeResult = WebpNativeBindings.WebPDecode(lData, (UIntPtr)webpDataLen, ref config);

        if (decodeResult != VP8StatusCode.VP8_STATUS_OK)
        {
            success = false;
            throw new Exception(String.Format("Failed WebPDecode with error {0}.", decodeResult.ToString()));
        }
        return true;
    }


    /// <summary>
    /// Decocde WebP
    /// </summary>
    public static List<TextureDecoderResponseInfo> ConvertTextureByThread(List<TextureDecoderRequestInfo> requese_list, out bool all_complete)
    {
        List<TextureDecoderResponseInfo> res_list = new List<TextureDecoderResponseInfo>();
        // An empty or null request list reports all_complete as false, not true.
        if (requese_list == null || requese_list.Count == 0)
        {
            all_complete = false;
            return res_list;
        }
        all_complete = true;
        for (int i = 0, len = requese_list.Count; i < len; i++)
        {
            TextureDecoderRequestInfo temp = requese_list[i];
            string texName = temp.Tex_name;
            Material mat = temp.Mat;
            byte[] lData = temp.bytes_buf;
            int lWidth;
            int lHeight;
            // Dimensions come from the WebP header, not from the request.
            GetWebPDimensions(lData, out lWidth, out lHeight);

            WebPDecoderConfig config = new WebPDecoderConfig();
            // Alpha images decode to 4-byte RGBA, others to 2-byte RGB565; CreateTextureFromBytes
            // picks RGBA32 or RGB565 from the same has_alpha flag, so the two choices must stay in
            // step.
            if (temp.has_alpha)
            {
                bool success;
                LoadRGBAFromWebP(lData, lWidth, lHeight, WEBP_CSP_MODE.MODE_RGBA, out success, ref config);
                // A request refused for size or null data is left out of the result list, so
                // result indices need not match request indices.
                if (!success) { all_complete = false; continue; }
            }
            else
            {
                bool success;
                LoadRGBAFromWebP(lData, lWidth, lHeight, WEBP_CSP_MODE.MODE_RGB_565, out success, ref config);
                if (!success) { all_complete = false; continue; }
            }
            
            TextureDecoderResponseInfo res = new TextureDecoderResponseInfo();

            res.Tex_name = texName;
            res.Mat = mat;
            res.Width = lWidth;
            res.Height = lHeight;
            res.category = temp.category;
            res.Callback = temp.Callback;
            res.mainTxtPropertyName = temp.mainTxtPropertyName;

            if (temp.has_alpha)
            {
                res.has_alpha = true;
            }
            else
            {
                res.has_alpha = false;
            }

            // The response takes over the native decode buffer held in config.output;
            // DecodeWebPCallBack frees it after the texture is built.
            res.config = config;

            res_list.Add(res);
        }
        return res_list;
    }

    /// <summary>
    /// Decocde WebP
    /// </summary>
    public static Texture2D ConvertTextureImmediately(byte[] lData, bool useRGB565 = true)
    {
        bool hasAlpha = false;
        int width = 0;
        int height = 0;
        // The bool result is ignored; for null data the 1x1 defaults reach LoadRGBAFromWebP, which
        // refuses them, and a null texture comes back.
        GetTextureInfo(lData, out hasAlpha, out width, out height);
        return ConvertTextureImmediately(lData, hasAlpha, width, height, useRGB565);
    }

    public static Texture2D ConvertTextureImmediately(byte[] lData, bool hasAlpha, int width, int height, bool useRGB565 = true)
    {
        // Alpha images always get RGBA32 regardless of useRGB565; only opaque images choose
        // between RGB565 and RGB24.
        if (hasAlpha)
        {
            return ConvertTextureImmediately(lData, width, height, TextureFormat.RGBA32);
        }
        else
        {
            if (useRGB565)
            {
                return ConvertTextureImmediately(lData, width, height, TextureFormat.RGB565);
            }
            else
            {
                return ConvertTextureImmediately(lData, width, height, TextureFormat.RGB24);
            }
        }
    }

    /// <summary>
    /// 同步解图片
    /// </summary>
    private static Texture2D ConvertTextureImmediately(byte[] lData, int lWidth, int lHeight, TextureFormat format)
    {
        WebPDecoderConfig config = new WebPDecoderConfig();

        Texture2D tex = null;
        // Any format other than RGB565 and RGBA32 falls through to the 3-byte RGB path.
        if (format == TextureFormat.RGB565)
        {
            bool success;
            LoadRGBAFromWebP(lData, lWidth, lHeight, WEBP_CSP_MODE.MODE_RGB_565, out success, ref config);
            if (success)
            {
                tex = new Texture2D(lWidth, lHeight, TextureFormat.RGB565, false);
                // LoadRawTextureData copies stride times height bytes out of the native buffer, so
                // that buffer can be freed afterwards; Apply(false, true) uploads without mipmaps
                // and drops the CPU-side copy, leaving the texture unreadable from script.
                tex.LoadRawTextureData(config.output.u.RGBA.rgba, config.output.u.RGBA.stride * config.output.height);
                tex.Apply(false, true);
            }
        }
        else if (format == TextureFormat.RGBA32)
        {
            bool success;
            LoadRGBAFromWebP(lData, lWidth, lHeight, WEBP_CSP_MODE.MODE_RGBA, out success, ref config);
            if (success)
            {
                tex = new Texture2D(lWidth, lHeight, TextureFormat.RGBA32, false);
                tex.LoadRawTextureData(config.output.u.RGBA.rgba, config.output.u.RGBA.stride * config.output.height);
                tex.Apply(false, true);
            }
        }
        else
        {
            bool success;
            //DI有些贴图 alpha外扩导致rgb24被拉伸出来
            LoadRGBAFromWebP(lData, lWidth, lHeight, WEBP_CSP_MODE.MODE_RGB, out success, ref config);
            if (success)
            {
                tex = new Texture2D(lWidth, lHeight, TextureFormat.RGB24, false);
                tex.LoadRawTextureData(config.output.u.RGBA.rgba, config.output.u.RGBA.stride * config.output.height);
                tex.Apply(false, true);
            }
        }
        // Runs whether or not decoding succeeded, releasing the libwebp-owned buffer; the returned
        // texture is null when LoadRGBAFromWebP refused the data.
        WebpNativeBindings.WebPFreeDecBuffer(ref config.output);
        return tex;
    }


    /// <summary>
    /// 图片解码完成之后，更新内存图片
    /// </summary>
    public static void DecodeWebPCallBack(TexDecoderResult result)
    {
        List<TextureDecoderResponseInfo> temp_list = result.Response_list;
        if (temp_list != null && temp_list.Count > 0)
        {
            for (int i = 0, len = temp_list.Count; i < len; i++)

            {
                TextureDecoderResponseInfo res_info = temp_list[i];
                Material mat = res_info.Mat;
                // Responses whose material is null get no texture, but their buffer is still freed
                // below.
                if (mat != null)
                {
                    if (res_info.category == TextureCategory.SceneTexture)
                    {
                        HandleSceneTextureCallBack(result, res_info, mat);
                    }
                    else if (res_info.category == TextureCategory.ModelTexture)
                    {
                        HandleModelTextureCallBack(result, res_info, mat);
                    }
                    else if (res_info.category == TextureCategory.FxMainTexture || res_info.category == TextureCategory.FXMaskTexture)
                    {
                        HandleFxTextureCallBack(result, res_info, mat);
                    }
                    else if (res_info.category == TextureCategory.UITexture)
                    {
                        HandleUITextureCallBack(result, res_info, mat);
                    }
                }
                // Freed for each response after its handler has copied the pixels, including
                // ModelTexture responses and categories with no handler.
                WebpNativeBindings.WebPFreeDecBuffer(ref res_info.config.output);
            }
        }
        else
        {
            // With an empty list FxManager is told only when the whole batch finished; for a
            // non-empty list that notice comes from HandleFxTextureCallBack instead, once per FX
            // response, and not at all if the batch holds no FX textures.
            if (result.AllDecodeComplete)
            {
                //加载图片完成后，释放内存FxManager.TexPool
                FxManager.GetInstance().DecodeCallBack(result);
            }
        }
    }


    private static Texture2D CreateTextureFromBytes(TextureDecoderResponseInfo response_info, string name)
    {
        int lWidth = response_info.Width;
        int lHeight = response_info.Height;
        Texture2D tex;
        // The format has to match the colour mode ConvertTextureByThread decoded with (RGBA for
        // alpha, RGB565 otherwise), or the copied byte count won't fit the texture.
        if (response_info.has_alpha)
        {
            tex = new Texture2D(lWidth, lHeight, TextureFormat.RGBA32, false);
        }
        else
        {
            tex = new Texture2D(lWidth, lHeight, TextureFormat.RGB565, false);
        }
        tex.name = name;
        tex.LoadRawTextureData(response_info.config.output.u.RGBA.rgba, response_info.config.output.u.RGBA.stride * response_info.config.output.height);
        tex.Apply(false, true);
        return tex;
    }

    /// <summary>
    /// Model responses get no texture and their callback is not invoked; the caller still frees the
    /// buffer.
    /// </summary>
    private static void HandleModelTextureCallBack(TexDecoderResult result, TextureDecoderResponseInfo response_info, Material mat)
    {
        //捕鱼中并不存在model类型的图片
    }

    private static void HandleFxTextureCallBack(TexDecoderResult result, TextureDecoderResponseInfo response_info, Material mat)
    {
        bool isMaskTex = response_info.category == TextureCategory.FXMaskTexture;
        string key = response_info.Tex_name;
        Texture2D tex2d = null;
        // With sharing on, a cached texture under the same Tex_name wins and the freshly decoded
        // pixels are dropped; only a cache miss builds a new texture and stores it.
        if (CommonConst.ForceEffectTextureShare)
        {
            tex2d = FxManager.GetInstance().TryGetCacheTexture(key);
            if (tex2d == null)
            {
                tex2d = CreateTextureFromBytes(response_info, key);
                FxManager.GetInstance().AddTextureToCache(key, tex2d, 0);
            }
        }
        else
        {
            tex2d = CreateTextureFromBytes(response_info, key);
        }
        // Mask responses go to the shader's mask slot, main-texture responses to mainTexture.
        if (isMaskTex)
        {
            mat.SetTexture(ShaderManager.MaskTexId, tex2d);
        }
        else
        {
            mat.mainTexture = tex2d;
        }
        if (response_info.Callback != null)
        {
            response_info.Callback(result.KeyName, response_info);
        }
        // Called once for each FX response in a completed batch, not once per batch.
        if (result.AllDecodeComplete)
        {
            //加载图片完成后，释放内存FxManager.TexPool
            FxManager.GetInstance().DecodeCallBack(result);
        }
    }

    private static void HandleSceneTextureCallBack(TexDecoderResult result, TextureDecoderResponseInfo response_info, Material mat)
    {
        // Named after the batch key rather than the response's Tex_name, then set to bilinear,
        // clamped and without anisotropic filtering.
        Texture2D tex2d = CreateTextureFromBytes(response_info, result.KeyName);
        
        tex2d.filterMode = FilterMode.Bilinear;
        tex2d.wrapMode = TextureWrapMode.Clamp;
        tex2d.anisoLevel = 0;

        mat.mainTexture = tex2d;
        if (response_info.Callback != null)
        {
            response_info.Callback(result.KeyName, response_info);
        }
    }

    private static void HandleUITextureCallBack(TexDecoderResult result, TextureDecoderResponseInfo response_info, Material mat)
    {
        // UI textures take the material's name.
        Texture2D tex2d = CreateTextureFromBytes(response_info, mat.name);
        mat.mainTexture = tex2d;
        if (response_info.Callback != null)
        {
            response_info.Callback(result.KeyName, response_info);
        }
    }
}
