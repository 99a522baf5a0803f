/*
 * Declares Cdecl P/Invoke entry points into the native commonlib library for XXTEA encryption and
 * decryption of byte buffers. Encrypt takes a managed byte array, while decrypt takes a native
 * pointer. Each call reports its result size through out_len, and the returned native buffer is
 * released through xxtea_free. The variants ending in 2 take no key argument.
 */
using System.Runtime.InteropServices;

public class CommonInterface
{
    /// <summary>
    /// The platform loader resolves this library name at the first call of any import, so a missing
    /// library shows up as a DllNotFoundException at that point.
    /// </summary>
    private const string COMMONDLL = "commonlib";
    //加密,data:数据，len:数据长度，key:秘钥，out_len:加密后长度. 返回：加密后数据
    [DllImport(COMMONDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr xxtea_encrypt(byte[] data, int len, string key, out int out_len);
    //解密,data:数据，len:数据长度，key:秘钥，out_len:解密后长度. 返回：解密后数据
    [DllImport(COMMONDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr xxtea_decrypt(System.IntPtr data, int len, string key, out int out_len);
    //释放加密/解密申请的内存
    [DllImport(COMMONDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void xxtea_free(System.IntPtr ptr);


    //加密,data:数据，len:数据长度，out_len:加密后长度. 返回：加密后数据
    [DllImport(COMMONDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr xxtea_encrypt2(byte[] data, int len, out int out_len);
    //解密,data:数据，len:数据长度，out_len:解密后长度. 返回：解密后数据
    [DllImport(COMMONDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr xxtea_decrypt2(System.IntPtr data, int len, out int out_len);
}
