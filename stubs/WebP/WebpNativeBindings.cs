// Replacement for the WebP bindings (WebP.Extern): P/Invoke onto Debian's libwebp (libwebp7), structs as in libwebp's decode.h.
using System;
using System.Runtime.InteropServices;

namespace WebP.Extern
{
    public enum WEBP_CSP_MODE
    {
        MODE_RGB = 0,
        MODE_RGBA = 1,
        MODE_BGR = 2,
        MODE_BGRA = 3,
        MODE_ARGB = 4,
        MODE_RGBA_4444 = 5,
        MODE_RGB_565 = 6,
        MODE_rgbA = 7,
        MODE_bgrA = 8,
        MODE_Argb = 9,
        MODE_rgbA_4444 = 10,
        MODE_YUV = 11,
        MODE_YUVA = 12,
        MODE_LAST = 13
    }

    public enum VP8StatusCode
    {
        VP8_STATUS_OK = 0,
        VP8_STATUS_OUT_OF_MEMORY,
        VP8_STATUS_INVALID_PARAM,
        VP8_STATUS_BITSTREAM_ERROR,
        VP8_STATUS_UNSUPPORTED_FEATURE,
        VP8_STATUS_SUSPENDED,
        VP8_STATUS_USER_ABORT,
        VP8_STATUS_NOT_ENOUGH_DATA
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPBitstreamFeatures
    {
        public int width;
        public int height;
        public int has_alpha;
        public int has_animation;
        public int format;          // 0 undefined/mixed, 1 lossy, 2 lossless
        private uint pad1, pad2, pad3, pad4, pad5;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPRGBABuffer
    {
        public IntPtr rgba;
        public int stride;
        public UIntPtr size;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPYUVABuffer
    {
        public IntPtr y, u, v, a;
        public int y_stride;
        public int u_stride, v_stride;
        public int a_stride;
        public UIntPtr y_size;
        public UIntPtr u_size, v_size;
        public UIntPtr a_size;
    }

    /// <summary>The nameless union of WebPDecBuffer.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct RGBA_YUVA_Buffer
    {
        [FieldOffset(0)] public WebPRGBABuffer RGBA;
        [FieldOffset(0)] public WebPYUVABuffer YUVA;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPDecBuffer
    {
        public WEBP_CSP_MODE colorspace;
        public int width, height;
        public int is_external_memory;
        public RGBA_YUVA_Buffer u;
        private uint pad1, pad2, pad3, pad4;
        public IntPtr private_memory;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPDecoderOptions
    {
        public int bypass_filtering;
        public int no_fancy_upsampling;
        public int use_cropping;
        public int crop_left, crop_top;
        public int crop_width, crop_height;
        public int use_scaling;
        public int scaled_width, scaled_height;
        public int use_threads;
        public int dithering_strength;
        public int flip;
        public int alpha_dithering_strength;
        private uint pad1, pad2, pad3, pad4, pad5;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPDecoderConfig
    {
        public WebPBitstreamFeatures input;
        public WebPDecBuffer output;
        public WebPDecoderOptions options;
    }

    public static class WebpNativeBindings
    {
        private const string DLL_NAME = "libwebp.so.7";

        /// <summary>WEBP_DECODER_ABI_VERSION of decode.h; libwebp checks its major byte.</summary>
        private const int WEBP_DECODER_ABI_VERSION = 0x0209;

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPGetDecoderVersion")]
        public static extern int WebPGetDecoderVersion();

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPGetInfo")]
        public static extern int WebPGetInfo(byte[] data, UIntPtr data_size, ref int width, ref int height);

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPGetFeaturesInternal")]
        private static extern VP8StatusCode WebPGetFeaturesInternal(byte[] data, UIntPtr data_size, ref WebPBitstreamFeatures features, int version);

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPInitDecoderConfigInternal")]
        private static extern int WebPInitDecoderConfigInternal(ref WebPDecoderConfig config, int version);

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPDecode")]
        private static extern VP8StatusCode WebPDecodeInternal(byte[] data, UIntPtr data_size, ref WebPDecoderConfig config);

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WebPFreeDecBuffer")]
        public static extern void WebPFreeDecBuffer(ref WebPDecBuffer buffer);

        /// <summary>decode.h's inline WebPGetFeatures.</summary>
        public static VP8StatusCode WebPGetFeatures(byte[] data, UIntPtr data_size, ref WebPBitstreamFeatures features)
        {
            return WebPGetFeaturesInternal(data, data_size, ref features, WEBP_DECODER_ABI_VERSION);
        }

        /// <summary>WebPDecode; the 16-bit modes come out little-endian, as from a libwebp built with
        /// WEBP_SWAP_16BIT_CSP (the engine's RGB565 and RGBA4444), where Debian's writes the high byte first.</summary>
        public static unsafe VP8StatusCode WebPDecode(byte[] data, UIntPtr data_size, ref WebPDecoderConfig config)
        {
            VP8StatusCode status = WebPDecodeInternal(data, data_size, ref config);
            WebPDecBuffer o = config.output;
            // Only a successful decode into one of the three two-byte layouts is rewritten; a
            // failing status or any other colour mode returns libwebp's status and buffer
            // untouched.
            if (status != VP8StatusCode.VP8_STATUS_OK || (o.colorspace != WEBP_CSP_MODE.MODE_RGB_565
                && o.colorspace != WEBP_CSP_MODE.MODE_RGBA_4444 && o.colorspace != WEBP_CSP_MODE.MODE_rgbA_4444))
                return status;
            for (int y = 0; y < o.height; y++)
            {
                // Rows start stride bytes apart, and the stride may exceed width * 2, so only the
                // first width * 2 bytes of each row are swapped, pair by pair: for a 3-pixel row,
                // bytes 0-1, 2-3 and 4-5 trade places and any padding after them is left alone.
                // The long product keeps the row offset from overflowing int on large images.
                byte* row = (byte*)o.u.RGBA.rgba + (long)y * o.u.RGBA.stride;
                for (int x = 0; x < o.width * 2; x += 2)
                {
                    byte b = row[x];
                    row[x] = row[x + 1];
                    row[x + 1] = b;
                }
            }
            return status;
        }

        /// <summary>decode.h's inline WebPInitDecoderConfig: nonzero on success.</summary>
        public static int WebPInitDecoderConfig(ref WebPDecoderConfig config)
        {
            return WebPInitDecoderConfigInternal(ref config, WEBP_DECODER_ABI_VERSION);
        }
    }
}
