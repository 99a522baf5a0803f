// Small data helpers of the client: hashing, inflate, JSON, struct reading and a few constants.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.InteropServices;
using LitJson;

// Path hashing, and the decoder of the hot-update dll (x3d.bytes), which is not available in this build.
public class DataEncrypt
{
    // FNV-1a over the UTF-16 code units, one offset basis per hash slot (0, 1, 2).
    public static uint HashString(int type, string str)
    {
        uint hash = 2166136261u ^ (uint)(type * 0x9E3779B9u);
        if (str == null)
            return hash;
        for (int i = 0; i < str.Length; i++)
        {
            hash ^= str[i];
            hash *= 16777619u;
        }
        return hash;
    }

    // Not available: the data is left as it is and false is returned.
    public bool DecryptHashTableData(ref byte[] data, uint seed)
    {
        QLog.LogWarning("DataEncrypt.DecryptHashTableData is not available in this build");
        return false;
    }
}

public class DataDeflate
{
    // Inflates src[0..srcLen) (zlib-wrapped or raw deflate) into dst; returns the length, or -1.
    public static int Inflate(byte[] src, int srcLen, byte[] dst, int dstLen)
    {
        if (src == null || dst == null || srcLen <= 0 || srcLen > src.Length || dstLen > dst.Length)
            return -1;
        try
        {
            bool zlib = srcLen >= 2 && (src[0] & 0x0F) == 8 && ((src[0] << 8) | src[1]) % 31 == 0;
            using (MemoryStream input = new MemoryStream(src, 0, srcLen))
            using (Stream inflater = zlib ? (Stream)new ZLibStream(input, CompressionMode.Decompress) : new DeflateStream(input, CompressionMode.Decompress))
            {
                int total = 0;
                while (total < dstLen)
                {
                    int n = inflater.Read(dst, total, dstLen - total);
                    if (n <= 0)
                        break;
                    total += n;
                }
                return total;
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning("DataDeflate.Inflate failed: {0}", e.Message);
            return -1;
        }
    }
}

// Combines hash codes field by field (GetHashCode of composite keys).
public class HashUtil
{
    public static int InitHashValue()
    {
        return 17;
    }

    public static void HashCode<T>(ref int hash, T value)
    {
        unchecked
        {
            hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
        }
    }
}

public class JsonHelper
{
    public static string ToJson(object obj)
    {
        return JsonMapper.ToJson(obj);
    }

    public static T ToObject<T>(string json)
    {
        return JsonMapper.ToObject<T>(json);
    }
}

public class StructOperateHelper
{
    // Reads a struct laid out as in memory from the start of bytes; null when bytes is too short.
    public static object ByteToStruct(byte[] bytes, Type type)
    {
        int size = Marshal.SizeOf(type);
        if (bytes == null || bytes.Length < size)
            return null;
        IntPtr p = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.Copy(bytes, 0, p, size);
            return Marshal.PtrToStructure(p, type);
        }
        finally
        {
            Marshal.FreeHGlobal(p);
        }
    }
}

// Version of the loaded data tables, reported with error logs.
public class DataRow
{
    public static int m_data_version = 0;
}

// Results of an HttpAccessor request, compared with HttpRequestResult.Status.
public static class RequestResultType
{
    public const HttpStatusCode Http_ResultOK = HttpStatusCode.OK;
}

// StringUtil's ordinal prefix/suffix tests as string extensions (CommonProxy, ParticleInstance).
public static class StringUtilExtensions
{
    public static bool CustomStartsWith(this string value, string start)
    {
        return StringUtil.CustomStartsWith(value, start);
    }

    public static bool CustomEndsWith(this string value, string end)
    {
        return StringUtil.CustomEndsWith(value, end);
    }
}
