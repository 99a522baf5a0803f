/*
 * Packs and unpacks binary network messages in fixed static buffers, driven by format strings
 * whose letters choose each field's type and width, with 's' plus digits for a fixed-width string
 * and 'F' for a length-prefixed file. Reads walk g_read_msg from the cursor g_read_msg_length and
 * either return C# objects or push values onto a Lua stack. Writes fill g_write_msg from the
 * cursor g_cur_write_length, taking values from C# arguments or Lua stack slots. A message is
 * built by WriteBegin, then the field writers, then Send, which sends plainly or through
 * xxtea_encrypt2 as the encode flag says. All state is static, so every caller shares one cursor
 * per direction.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;
using Object = System.Object;

public class Protocal {
    public enum            AnonymousEnum {
        MT_INVALID = 0
    };
    /* ----------------------------- START: BUFFER BEGIN -------------------------------------*/
    public static int g_read_msg_type = 0, g_read_msg_length = 0;
    /// <summary>
    /// 64 * 1024 * 2 = 131072 bytes. Only the file readers check bounds; any other read that runs
    /// past the end throws from Array.Copy or BitConverter.
    /// </summary>
    public static byte[] g_read_msg = new byte[64 * 1024 * 2];
    /// <summary>
    /// Index of the current value in WriteFMT. Each Lua-side writer reads stack slot m_write_index
    /// + 2, so values start at slot 2 and slot 1 is never read as a field.
    /// </summary>
    private static int m_write_index = 0;

    public struct MessageHeader
    {
        public uint msg_type { set; get; }
    };

    public static int     g_cur_read_length = 0;

    /// <summary>
    /// g_cur_write_length is both the write cursor and the byte count that Send transmits.
    /// </summary>
    public static byte[]  g_write_msg = new byte[64 * 1024 * 2];
    /// <summary>
    /// Toggled by StartEncode and StopEncode; Send uses it to choose between the plain path and the
    /// encoded path.
    /// </summary>
    private static bool   g_encode_flag = false;
    /// <summary>
    /// Send copies encoded output here only when it fits in 131072 bytes; a longer output is freed
    /// without being sent.
    /// </summary>
    public static byte[]  g_encode_msg = new byte[64 * 1024 * 2];
    public static uint    g_write_msg_type = 0;
    public static int     g_cur_write_length = 0;
    public static int     g_write_msg_length = 0;

    /// <summary>
    /// The last value read by each Lua-side reader is kept here before it is pushed.
    /// </summary>
    public static sbyte  m_reader_SByte;
    public static byte   m_reader_byte;
    public static Int16  m_reader_Int16;
    public static UInt16 m_reader_UInt16;
    public static Int32  m_reader_Int32;
    public static UInt32 m_reader_Uint32;
    public static Int64  m_reader_Int64;
    public static UInt64 m_reader_Uint64;
    public static float  m_reader_float;
    public static double m_reader_double;
    public static string m_reader_string = string.Empty;
    /// <summary>
    /// Scratch buffers handed out by GetByteArray. They are reused by every string read, so bytes
    /// from earlier reads remain past the length copied this time.
    /// </summary>
    public static byte[] m_reader_byte16 = new byte[16];
    public static byte[] m_reader_byte32 = new byte[32];
    public static byte[] m_reader_byte64 = new byte[64];
    public static byte[] m_reader_byte128 = new byte[128];
    public static byte[] m_reader_byte256 = new byte[256];
    public static byte[] m_reader_byte512 = new byte[512];
    public static byte[] m_reader_byte1024 = new byte[1024];
    /// <summary>
    /// ReadString(IntPtr, int) uses these as its byte count and source position while it scans.
    /// </summary>
    public static int    m_read_string_len1;
    public static int    m_read_string_len2;

    public static int    g_gs_id = 0;

    /// <summary>
    /// Set by SetFileSavePath and SetFileSaveFormate; both ReadFileHelp variants build their output
    /// file path and extension from these two values.
    /// </summary>
    public static string g_cur_savefile_path = string.Empty;
    public static string g_cur_savefile_format = "tmp";

    /// <summary>
    /// CheckProtocolAlign empties this, and it does so on every Send.
    /// </summary>
    public static string m_align_string_fmt = string.Empty;

    public static bool   m_is_check_protocol_align = false;

    // 统计字符串里字母个数
    private static int CharaterCount(string str)
    {
        // Counts letters with Char.IsLetter, so width digits are not counted: "is16h" gives 3, one
        // slot for each field ReadFmt will decode.
        int count = 0;
        for (int i = 0; i < str.Length; i++)
        {
            if (Char.IsLetter(str[i]))
            { count++; }
        }
        return count;
    }
    #region network read message protocol begin

    /// <summary>
    /// Decodes fields in format order into an object array sized by CharaterCount. Example: "is8h"
    /// yields an Int32, an 8-byte string and an Int16, and moves the cursor 4 + 8 + 2 = 14 bytes.
    /// </summary>
    public static object[] ReadFmt(string fmt)
    {
        Int32 i;
        Int32 j = 0;
        Object[] objs = new Object[CharaterCount(fmt)];
        for (i = 0; i < fmt.Length; i++)
        {
            switch (fmt[i])
            {
                case 'i': objs[j] = ReadInt(); break;
                case 'I': objs[j] = ReadUint(); break;
                case 'h': objs[j] = ReadShort(); break;
                case 'H': objs[j] = ReadUshort(); break;
                case 'c': objs[j] = ReadChar(); break;
                case 'C': objs[j] = ReadUchar(); break;
                case 'l': objs[j] = ReadLong(); break;
                case 'L': objs[j] = ReadUlong(); break;
                case 'f': objs[j] = ReadFloat(); break;
                case 'd': objs[j] = ReadDouble(); break;
                case 's':
                    // ++i steps onto the first width digit; a missing width logs, returns null,
                    // and leaves the cursor past the fields already read.
                    if (!Char.IsDigit(fmt[++i]))
                    {
                        QLog.Log("ERROR: pwrite_fmt param s has error format");
                        return null;
                    }
                    Int32 size = 0;
                    // Parses the decimal width. For "s16h" this leaves i on 'h' with size 16; i--
                    // then steps back so the for loop's i++ lands on 'h' again.
                    for (; i < fmt.Length && Char.IsDigit(fmt[i]); i++)
                    {
                        size = size * 10 + (fmt[i] - '0');
                    }
                    objs[j] = ReadString(size); i--;
                    break;
                case 'F': objs[j] = ReadFileHelp(); break;
                // Any other character, including spaces, ends decoding early; the slots not yet
                // filled stay null.
                default: return objs;
            }
            j++;
        }
        return objs;
    }

    /// <summary>
    /// Same grammar as ReadFmt, but each value is pushed onto the Lua stack L instead of stored. j
    /// counts the pushes and is returned as the number of results.
    /// </summary>
    public static Int32 ReadFMT(string fmt, IntPtr L)
    {
        Int32 i;
        Int32 j = 0;
        for (i = 0; i < fmt.Length; i++) {
            switch (fmt[i]) {
            case 'i': ReadInt(L); break;
            case 'I': ReadUint(L); break;
            case 'h': ReadShort(L); break;
            case 'H': ReadUshort(L); break;
            case 'c': ReadChar(L); break;
            case 'C': ReadUchar(L); break;
            case 'l': ReadLong(L); break;
            case 'L': ReadUlong(L); break;
            case 'f': ReadFloat(L); break;
            case 'd': ReadDouble(L); break;
            case 's':
                  if (!Char.IsDigit(fmt[++i]))
                  {
                      QLog.Log("ERROR: pwrite_fmt param s has error format");
                      return i;
                  }
                  Int32 size = 0;
                  for (; i < fmt.Length && Char.IsDigit(fmt[i]); i++)
                  {
                      size = size * 10 + (fmt[i] - '0');
                  }
                  ReadString(L, size); i--;
                  break;
            case 'F': ReadFileHelp(L); break;
            default: return i;
            }
            j++;
        }
        return j;
    }

    /// <summary>
    /// Resolves file_path under Application.persistentDataPath and creates the folder if it is
    /// missing. Call it before reading any 'F' field; otherwise g_cur_savefile_path is empty and
    /// Path.Combine yields the bare file name.
    /// </summary>
    public static void SetFileSavePath(string file_path)
    {
        string path = string.Empty;
        path = Application.persistentDataPath;
        path = Path.Combine(path, file_path);

        g_cur_savefile_path = path;
        DirectoryInfo folder = new DirectoryInfo(path);
        if (!folder.Exists)
        {
            folder.Create();
        }
    }

    /// <summary>
    /// Stores the extension that the file readers append, e.g. "png" gives "file_&lt;n&gt;.png".
    /// </summary>
    public static void SetFileSaveFormate(string cur_formate)
    {
        g_cur_savefile_format = cur_formate;
    }

    /// <summary>
    /// Reinterprets the byte as signed, so 0xFF reads as -1.
    /// </summary>
    public static SByte ReadChar()
    {
        byte[] temp = new byte[1];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 1);
        g_read_msg_length += 1;
        SByte n = (SByte)temp[0];
        return n;
    }

    public static byte ReadUchar()
    {
        byte[] temp = new byte[1];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 1);
        g_read_msg_length += 1;
        return temp[0];
    }

    /// <summary>
    /// Every numeric read and write goes through BitConverter, so the byte order is that of the
    /// running machine. On a little-endian machine, bytes 0x34 0x12 read as 0x1234.
    /// </summary>
    public static Int16 ReadShort()
    {
        byte[] temp = new byte[2];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 2);
        g_read_msg_length += 2;
        Int16 n = BitConverter.ToInt16(temp, 0);
        return n;
    }

    public static UInt16 ReadUshort()
    {
        byte[] temp = new byte[2];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 2);
        g_read_msg_length += 2;
        UInt16 n = BitConverter.ToUInt16(temp, 0);
        return n;
    }

    public static Int32 ReadInt()
    {
        byte[] temp = new byte[4];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 4);
        g_read_msg_length += 4;
        Int32 n = BitConverter.ToInt32(temp, 0);
        return n;
    }

	public static UInt32 ReadUint()
	{
		byte[] temp = new byte[4];
		Array.Copy (g_read_msg, g_read_msg_length, temp, 0, 4);
		g_read_msg_length += 4;
		UInt32 n = BitConverter.ToUInt32 (temp, 0);
		return n;
	}

	public static Int64 ReadLong()
	{
		byte[] temp = new byte[8];
		Array.Copy (g_read_msg, g_read_msg_length, temp, 0, 8);
		g_read_msg_length += 8;
		Int64 n = BitConverter.ToInt64 (temp, 0);
		return n;
	}

	public static UInt64 ReadUlong()
	{
		byte[] temp = new byte[8];
		Array.Copy (g_read_msg, g_read_msg_length, temp, 0, 8);
		g_read_msg_length += 8;
		UInt64 n = BitConverter.ToUInt64 (temp, 0);
		return n;
	}

	/// <summary>
	/// Reads 4 bytes as an IEEE single-precision value.
	/// </summary>
	public static float ReadFloat()
	{
		byte[] temp = new byte[4];
        Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 4);
		g_read_msg_length += 4;
		float i = BitConverter.ToSingle(temp, 0);
		return i;
	}

	public static Double ReadDouble()
	{
		byte[] temp = new byte[8];
		Array.Copy (g_read_msg, g_read_msg_length, temp, 0, 8);
		g_read_msg_length += 8;
		Double n = BitConverter.ToDouble (temp, 0);
		return n;
	}

	/// <summary>
	/// Rounds the request up to the nearest shared buffer: a len of 20 gets the 32-byte one, and a
	/// len of 0 or less gets the 16-byte one. Past 1024 bytes, a new array is allocated. A shared
	/// buffer is only good until the next call.
	/// </summary>
	private static byte[] GetByteArray(int len)
    {
        if (len <= 16)
        { return m_reader_byte16;  }
        else if (len <= 32)
        { return m_reader_byte32; }
        else if (len <= 64)
        { return m_reader_byte64; }
        else if (len <= 128)
        { return m_reader_byte128; }
        else if (len <= 256)
        { return m_reader_byte256; }
        else if (len <= 512)
        { return m_reader_byte512; }
        else if (len <= 1024)
        { return m_reader_byte1024; }
        else
        { return new byte[len]; }
    }

    /// <summary>
    /// Decodes all len bytes as UTF-8, so zero padding stays in the result: "ab" in an s8 field
    /// comes back as "ab" followed by six '\0' characters. The cursor always advances by len.
    /// </summary>
    public static String ReadString(int len)
    {
        byte[] temp = GetByteArray(len);
		Array.Copy(g_read_msg, g_read_msg_length, temp, 0, len);
		g_read_msg_length += len;

		return System.Text.Encoding.UTF8.GetString (temp, 0, len);
	}

	public static String ReadFileHelp()
	{
        // 先清空缓存
        CommonConst.StringBuffer.Length = 0;
        // Names the file from Time.time in microseconds; at 12.5 seconds this gives
        // "file_12500000.<format>".
        CommonConst.StringBuffer.AppendFormat("file_{0}.{1}", ((long)(Time.time * 1000000)).ToString(), g_cur_savefile_format);
        string file_name = CommonConst.StringBuffer.ToString();
        string path = Path.Combine(g_cur_savefile_path, file_name);

        byte[] temp = new byte[4];
		Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 4);
		g_read_msg_length += 4;

		// The file body is a 4-byte length followed by that many bytes.
		int file_size = BitConverter.ToInt32(temp, 0);
		// The cursor has already moved past the length. With the cursor at 100, the body may be at
		// most 131072 - 100 = 130972 bytes; a negative or larger size throws before any
		// allocation.
		if (file_size < 0 || file_size > g_read_msg.Length - g_read_msg_length)
		{
		    throw new InvalidDataException("file size out of range: " + file_size);
		}
		byte[] file_data = new byte[file_size];
	    Array.Copy(g_read_msg, g_read_msg_length, file_data, 0, file_size);
	    // Returns only the generated name, not the full path, so the caller must join it with
	    // g_cur_savefile_path to open the file.
	    g_read_msg_length += file_size;

        // write file
        FileHelperEx.WriteFile(file_data, path);
	    // the file length was skipped above
        return file_name;
	}

	// read to lua
	public static Int32 ReadChar(IntPtr L)
	{
		// Reads in place without a temporary array. Returning 1 tells the Lua caller that one
		// value was pushed; every reader below follows the same rule.
		m_reader_SByte = (SByte)g_read_msg[g_read_msg_length];
		g_read_msg_length += 1;
		LuaScriptMgr.Push(L, m_reader_SByte);
         return 1;
	}

	public static Int32 ReadUchar(IntPtr L)
	{
		m_reader_byte = g_read_msg[g_read_msg_length];
		g_read_msg_length += 1;
		LuaScriptMgr.Push(L, m_reader_byte);
        return 1;
	}

	public static Int32 ReadShort(IntPtr L)
	{
		// BitConverter reads straight from g_read_msg at the cursor, so no copy is made.
		m_reader_Int16 = BitConverter.ToInt16(g_read_msg, g_read_msg_length);
		g_read_msg_length += 2;
		LuaScriptMgr.Push(L, m_reader_Int16);
        return 1;
	}

	public static Int32 ReadUshort(IntPtr L)
	{
		m_reader_UInt16 = BitConverter.ToUInt16(g_read_msg, g_read_msg_length);
		g_read_msg_length += 2;
		LuaScriptMgr.Push(L, m_reader_UInt16);
        return 1;
	}

    public static Int32 ReadInt(IntPtr L)
    {
		m_reader_Int32 = BitConverter.ToInt32(g_read_msg, g_read_msg_length);
		g_read_msg_length += 4;
		LuaScriptMgr.Push(L, m_reader_Int32);
        return 1;
    }

    public static Int32 ReadUint(IntPtr L)
    {
		m_reader_Uint32 = BitConverter.ToUInt32(g_read_msg, g_read_msg_length);
		g_read_msg_length += 4;
		LuaScriptMgr.Push(L, m_reader_Uint32);
        return 1;
    }

    public static Int32 ReadLong(IntPtr L)
    {
		m_reader_Int64 = BitConverter.ToInt64(g_read_msg, g_read_msg_length);
		g_read_msg_length += 8;
		LuaScriptMgr.Push(L, m_reader_Int64);
        return 1;
    }

    public static Int32 ReadUlong(IntPtr L)
    {
		m_reader_Uint64 = BitConverter.ToUInt64(g_read_msg, g_read_msg_length);
		g_read_msg_length += 8;
		LuaScriptMgr.Push(L, m_reader_Uint64);
        return 1;
    }

    public static Int32 ReadFloat(IntPtr L)
    {
		m_reader_float = (float)BitConverter.ToSingle(g_read_msg, g_read_msg_length);
        g_read_msg_length += 4;
        LuaScriptMgr.Push(L, m_reader_float);
        return 1;
    }

    public static Int32 ReadDouble(IntPtr L)
    {
		m_reader_double = BitConverter.ToDouble(g_read_msg, g_read_msg_length);
		g_read_msg_length += 8;
		LuaScriptMgr.Push(L, m_reader_double);
        return 1;		
    }

    /// <summary>
    /// Copies bytes up to the first zero or until len bytes are taken, and pushes only those. "ab"
    /// in an s8 field pushes two bytes, yet the cursor still moves the full 8.
    /// </summary>
    public static Int32 ReadString(IntPtr L, int len)
    {
        byte[] temp = GetByteArray(len);
		m_read_string_len1 = 0;
		m_read_string_len2 = g_read_msg_length;
		while (g_read_msg[m_read_string_len2] != 0 && m_read_string_len1 < len) {
		    temp[m_read_string_len1] = g_read_msg[m_read_string_len2];
		    m_read_string_len1++;
		    m_read_string_len2++;
		}

		g_read_msg_length += len;
		LuaScriptMgr.Push(L, temp, m_read_string_len1);
        return 1;
    }

    /// <summary>
    /// Same steps as ReadFileHelp(), but the generated name is pushed onto the Lua stack instead of
    /// returned.
    /// </summary>
    public static Int32 ReadFileHelp(IntPtr L)
    {
        // 先清空缓存
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("file_{0}.{1}", ((long)(Time.time * 1000000)).ToString(), g_cur_savefile_format);
        string file_name = CommonConst.StringBuffer.ToString();
        string path = Path.Combine(g_cur_savefile_path, file_name);

        byte[] temp = new byte[4];
		Array.Copy(g_read_msg, g_read_msg_length, temp, 0, 4);
		g_read_msg_length += 4;

		int file_size = BitConverter.ToInt32(temp, 0);
		if (file_size < 0 || file_size > g_read_msg.Length - g_read_msg_length)
		{
		    throw new InvalidDataException("file size out of range: " + file_size);
		}
		byte[] file_data = new byte[file_size];
	    Array.Copy(g_read_msg, g_read_msg_length, file_data, 0, file_size);
	    g_read_msg_length += file_size;

        // write file
        FileHelperEx.WriteFile(file_data, path);
	    // the file length was skipped above

	    LuaScriptMgr.Push(L, file_name);
        return 1;			
    }
    #endregion
    // network read message protocol end

	// network write message protocol begin
	// write to network i.e. client to server
    public static int WriteBegin(uint msg_type)
	{
		// Zeroes the bytes the previous message used, so padding in fixed-width fields reads as
		// zero. The cursor is then reset and the 4-byte type is written at offset 0, which leaves
		// the cursor at 4. This must open every message; Send clears bytes but leaves the cursor
		// where it was.
		Array.Clear(g_write_msg, 0, g_cur_write_length);
		g_write_msg_type = msg_type;
		// The outgoing type is copied into g_read_msg_type, and FilterProtocol then tests it.
		g_read_msg_type = (int)g_write_msg_type;
		g_cur_write_length = 0;
		// write msg type
		Array.Copy(BitConverter.GetBytes(msg_type), 0, g_write_msg, g_cur_write_length, 4);
		g_cur_write_length += 4;
		    
		return 0;
	}

	// format spicification
	// 'I': unsigned int
	// 'i': int
	// 'h': short
	// 'H': unsigned short
	// 'c': byte char
	// 'C': unsigned char
	// 'l': long long
	// 'L': unsigned long long
	// 'f': float
	// 'd': double
	// 's': c-string, end char is '\0', e.g. s256
	public static int WriteFmt(string fmt, params Object[] args)
	{
		// Walks fmt and args in step and stops at whichever ends first. The return value is the
		// fmt index reached: "is4" with (7, "ab") writes 8 bytes and returns 3.
		int i;
		int j;
		for (i = 0, j = 0; i < fmt.Length && j < args.Length; j++, i++)
		{
			try
			{
				switch(fmt[i])
				{
				// Convert rounds fractional values to the nearest even integer, so 2.5 is written
				// as 2.
				case 'i': WriteInt(Convert.ToInt32(args[j])); break;
				case 'I': WriteUint(Convert.ToUInt32(args[j])); break;
				case 'h': WriteShort(Convert.ToInt16(args[j])); break;
				case 'H': WriteUshort(Convert.ToUInt16(args[j])); break;
				case 'c': WriteChar(Convert.ToSByte(args[j])); break;
				case 'C': WriteUchar(Convert.ToByte(args[j])); break;
				case 'l': WriteLong(Convert.ToInt64(args[j])); break;
				case 'L': WriteUlong(Convert.ToUInt64(args[j])); break;
				case 'f': WriteFloat(Convert.ToSingle(args[j])); break;
				case 'd': WriteDouble(Convert.ToDouble(args[j])); break;
				case 's':
						  if (!Char.IsDigit(fmt[++i]))
						  {
							  QLog.Log("ERROR: pwrite_fmt param s has error format");
							  return 0;
						  }
						  Int32 size = 0;
						  for (; i < fmt.Length && Char.IsDigit(fmt[i]); i++)
						  {
							  size = size * 10 + (fmt[i] - '0');
						  }
						  // The argument is cast directly, so a non-string argument throws
						  // InvalidCastException, which the catch below does not handle.
						  WriteString((string)args[j], size); i--; 
						  break;
				case 'F': WriteFileHelp(Convert.ToString(args[j])); break;
				default: return i;
				}
			}catch(System.OverflowException e)
			{
				// Only OverflowException is caught, e.g. Convert.ToInt16(70000). Nothing is
				// written for that field, an alert is raised, and the loop goes on to the next
				// field/argument pair.
				QLog.LogError("WriteFmt OverflowException, index {0}, reason {1}", j, e.Message);
				StatHelper.Instance().AlertWindow("WriteFmt OverflowException", e.Message, true);
			}
		}
		return i;
	}

    // pwrite_fmt("iF" or "if")
    public static Int32 WriteFMT(string fmt, System.IntPtr L)
    {
        // The count of stack values after slot 1. The loop ends when the format or those values
        // run out: with a top of 3, at most two fields are written, from slots 2 and 3.
        int param_index = LuaDLL.lua_gettop(L) - 1;
        Int32 i;
        m_write_index = 0;
		for (i = 0; i < fmt.Length && m_write_index < param_index; i++) {
            switch (fmt[i]) {
            case 'i': WriteInt(L); break;
            case 'I': WriteUint(L); break;
            case 'h': WriteShort(L); break;
            case 'H': WriteUshort(L); break;
            case 'c': WriteChar(L); break;
            case 'C': WriteUchar(L); break;
            case 'l': WriteLong(L); break;
            case 'L': WriteUlong(L); break;
            case 'f': WriteFloat(L); break;
            case 'd': WriteDouble(L); break;
            case 's':
                    if (!Char.IsDigit(fmt[++i])) {
                        QLog.Log("ERROR: pwrite_fmt param s has error format");
                        return 0;
                    }
                    Int32 size = 0;
                    for (; i < fmt.Length && Char.IsDigit(fmt[i]); i++) {
                        size = size * 10 + (fmt[i] - '0');
                    }
                    WriteString(L, size); i--;
                    break;
            case 'F': WriteFileHelp(L); break;
            default: return i;
            }
            m_write_index++;
        }
        return i;
    }

	/// <summary>
	/// GetBytes((short)i) gives two bytes and only the first is copied; on a little-endian machine
	/// that is the low byte, so -1 is written as 0xFF.
	/// </summary>
	public static Int32 WriteChar(SByte i)
	{
		Array.Copy(BitConverter.GetBytes((short)i), 0, g_write_msg, g_cur_write_length, 1);
		g_cur_write_length += 1;
		return 1;
	}

	public static Int32 WriteUchar(byte i)
	{
		Array.Copy(BitConverter.GetBytes((short)i), 0, g_write_msg, g_cur_write_length, 1);
		g_cur_write_length += 1;
		return 1;
	}

    public static Int32 WriteShort(Int16 i)
    {
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 2);
        g_cur_write_length += 2;
        return 1;
    }

	public static Int32 WriteUshort(UInt16 i)
	{
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 2);
		g_cur_write_length += 2;
		return 1;
	}

    public static Int32 WriteInt(Int32 i)
    {
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
        g_cur_write_length += 4;
        return 1;
    }

    public static Int32 WriteUint(UInt32 i)
    {
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
        g_cur_write_length += 4;
        return 1;
    }

    public static Int32 WriteLong(Int64 i)
    {
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
		g_cur_write_length += 8;
		return 1;
    }

	public static Int32 WriteUlong(UInt64 i)
	{
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
		g_cur_write_length += 8;
		return 1;
	}

    public static Int32 WriteFloat(float i)
	{
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
		g_cur_write_length += 4;
		return 1;
	}

    public static Int32 WriteDouble(double i)
	{
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
		g_cur_write_length += 8;
		return 1;
	}

    /// <summary>
    /// The UTF-8 bytes are copied only if they fit, and the cursor always moves the full width. For
    /// example, "héllo" is 6 bytes, so in s8 it is followed by two zero bytes. A null string throws
    /// from GetBytes.
    /// </summary>
    public static Int32 WriteString(String str, Int32 len)
    {
        if (Encoding.UTF8.GetBytes(str).Length <= len)
        {
            Array.Copy(Encoding.UTF8.GetBytes(str), 0, g_write_msg, g_cur_write_length, Encoding.UTF8.GetBytes(str).Length);
            g_cur_write_length += len;
            return 1;
        }
        // A string too long for its field leaves the field blank, so the fields after it stay in
        // place.
        g_cur_write_length += len;
        return 0;
    }

    /// <summary>
    /// An empty name writes nothing, not even a length. Otherwise it reads the whole file under
    /// persistentDataPath and writes a 4-byte length followed by the bytes.
    /// </summary>
    public static Int32 WriteFileHelp(String file_name)
    {
        if (file_name != System.String.Empty)
        {
            string attach_file = string.Empty;
            attach_file = Application.persistentDataPath;
            attach_file += "/";
            attach_file += file_name;

            // 读文件
            FileInfo t = new FileInfo(attach_file);
            // FileInfo.Length throws FileNotFoundException for a missing file. Here, unlike the
            // Lua variant, nothing is checked beforehand.
            Int32 file_size = (Int32)t.Length;
            FileStream fs = new FileStream(attach_file, FileMode.Open, FileAccess.Read);
            byte[] temp = new byte[file_size];
            fs.Read(temp, 0, file_size);
            fs.Close();

            WriteInt(file_size);
            // The write buffer has no bounds check; a file that passes its 131072-byte end makes
            // Array.Copy throw after the length field has already been written.
            Array.Copy(temp, 0, g_write_msg, g_cur_write_length, file_size);
            g_cur_write_length += file_size;
        }

        return 0;
    }

	// write lua msg
	public static Int32 WriteChar(IntPtr L)
	{
		// Takes the value from stack slot m_write_index + 2, which WriteFMT advances after each
		// field; all writers below read their slot the same way.
		SByte i = (SByte)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes((short)i), 0, g_write_msg, g_cur_write_length, 1);
		g_cur_write_length += 1;
		return 1;
	}

	public static Int32 WriteUchar(IntPtr L)
	{
		byte i = (byte)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes((short)i), 0, g_write_msg, g_cur_write_length, 1);
		g_cur_write_length += 1;
		return 1;
	}

    public static Int32 WriteShort(IntPtr L)
    {
        Int16 i = (Int16)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 2);
		g_cur_write_length += 2;
        return 1;
    }

	public static Int32 WriteUshort(IntPtr L)
	{
		UInt16 i = (UInt16)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 2);
		g_cur_write_length += 2;
		return 1;
	}

    public static Int32 WriteInt(IntPtr L)
    {
        Int32 i = (Int32)LuaScriptMgr.GetNumber(L, m_write_index + 2);
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
        g_cur_write_length += 4;
        return 1;
    }

    public static Int32 WriteUint(IntPtr L)
    {
        UInt32 i = (UInt32)LuaScriptMgr.GetNumber(L, m_write_index + 2);
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
        g_cur_write_length += 4;
        return 1;
    }

    public static Int32 WriteLong(IntPtr L)
    {
        Int64 i = (Int64)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
		g_cur_write_length += 8;
		return 1;
    }

	public static Int32 WriteUlong(IntPtr L)
	{
		UInt64 i = (UInt64)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
		g_cur_write_length += 8;
		return 1;
	}

    public static Int32 WriteFloat(IntPtr L)
    {
        float i = (float)LuaScriptMgr.GetNumber(L, m_write_index + 2);
		Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 4);
		g_cur_write_length += 4;
        return 1;
    }

    public static Int32 WriteDouble(IntPtr L)
    {
        Double i = (Double)LuaScriptMgr.GetNumber(L, m_write_index + 2);
        Array.Copy(BitConverter.GetBytes(i), 0, g_write_msg, g_cur_write_length, 8);
        g_cur_write_length += 8;
        return 1;
    }

    /// <summary>
    /// The bytes come from the LuaStringBuffer as they are, with no re-encoding, and the same fit
    /// rule as WriteString(String, Int32) applies.
    /// </summary>
    public static Int32 WriteString(IntPtr L, Int32 len)
    {
        // 自定义长度 
        LuaStringBuffer str = LuaScriptMgr.GetStringBuffer(L, m_write_index + 2);
        if (str.buffer.Length <= len)
        {
            Array.Copy(str.buffer, 0, g_write_msg, g_cur_write_length, str.buffer.Length);
            g_cur_write_length += len;
            return 1;
        }
        // As above: the field is left blank and the cursor still passes it.
        g_cur_write_length += len;
        return 0;
    }

    /// <summary>
    /// An empty name writes nothing. A name whose file does not exist writes a zero length, so the
    /// receiver sees an empty file rather than a missing field.
    /// </summary>
    public static Int32 WriteFileHelp(IntPtr L)
    {
        string file_name = LuaScriptMgr.GetString(L, m_write_index + 2);
        if (file_name != System.String.Empty)
        {
            string attach_file = string.Empty;
            attach_file = Application.persistentDataPath;
            attach_file += "/";
            attach_file += file_name;

            // 检测是否存在

            if (File.Exists(attach_file))
            {
                // 读文件
                FileInfo t = new FileInfo(attach_file);
                Int32 file_size = (Int32)t.Length;
                FileStream fs = new FileStream(attach_file, FileMode.Open, FileAccess.Read);
                byte[] temp = new byte[file_size];
                fs.Read(temp, 0, file_size);
                fs.Close();

                Array.Copy(BitConverter.GetBytes(file_size), 0, g_write_msg, g_cur_write_length, 4);
                g_cur_write_length += 4;
                Array.Copy(temp, 0, g_write_msg, g_cur_write_length, file_size);
                g_cur_write_length += file_size;
            }
            else
            {
                Array.Copy(BitConverter.GetBytes(0), 0, g_write_msg, g_cur_write_length, 4);
                g_cur_write_length += 4;
            }
        }
        return 0;
    }

    // 校验格式串有效性
    public static bool checkFmt(string fmt)
    {
        // Checks that small fields pack into 4-byte groups and that string widths are multiples of
        // 4. "hh", "hcc" and "chc" pass, while "hc" (3 bytes) and "ccc" fail. 'i', 'I', 'l', 'L',
        // 'f', 'd', 'F' and any other character pass unchecked.
        int i;
        int j;
        int k;
        for (i = 0; i < fmt.Length; i++) {
            switch (fmt[i])
            {
                case 'i':
                case 'I':
                case 'l':
                case 'L':
                case 'f':
                case 'd':
                    break;
                case 'h':
                case 'H':
                     // j totals the group's bytes, starting from this field's size. The scan stops
                     // as soon as j reaches 4, or at the first code that is not a short or char.
                     j = 2;
                     for (k = i + 1; k < fmt.Length; k++)
                     {
                         if ( (fmt[k] == 'H') || (fmt[k] == 'h') ) {
                             j = j + 2;
                         } else if ((fmt[k] == 'C') || (fmt[k] == 'c')) {
                            j++;
                         } else {
                             break;
                         }
                         if (j == 4) 
                            break;
                     }
                     // A group that ends below 4, or overshoots to 5 as in "chh", fails.
                     if (j != 4)
                         return false;
                     // k is the last character of the group, so the outer i++ moves on to the next
                     // field: "hhi" resumes at 'i'.
                     i = k;
                     break;
                case 'c':
                case 'C':
                     j = 1;
                     for (k = i + 1; k < fmt.Length; k++)
                     {
                         if ( (fmt[k] == 'H') || (fmt[k] == 'h') ) {
                             j = j + 2;
                         } else if ((fmt[k] == 'C') || (fmt[k] == 'c')) {
                            j++;
                         } else {
                             break;
                         }
                         if (j == 4) 
                            break;
                     }
                     if (j != 4)
                         return false;
                    i = k;
                    break;
                case 's':
                      Int32 size = 0;
                      // Parses the width after 's'. A missing width gives size 0, which passes,
                      // while "s6" fails and "s8" passes.
                      for (i++; i < fmt.Length && Char.IsDigit(fmt[i]); i++)
                      {
                          size = size * 10 + (fmt[i] - '0');
                      }
                      i--; 
                      if (size % 4 != 0)
                          return false;
                      break;
                case 'F':
                     break;
                default:
                    break;
            }
        }
        return true;
    }

    // for web protocol debug
    // 过滤不应该输出的协议
    public static bool FilterProtocol()
    {
        // Returns false for type 701, 8150, 8151 and for 8100 through 8105 inclusive; every other
        // type returns true.
        if ((701 == g_read_msg_type) || (8150 == g_read_msg_type) || (8151 == g_read_msg_type) ||
                ((g_read_msg_type >= 8100) && (g_read_msg_type <= 8105)))
            return false;
        return true;
    }

    public static void CheckProtocolAlign()
    {
        // Only resets m_align_string_fmt; Send calls it first.
        m_align_string_fmt = string.Empty;
    }

    #region network protocol end
    public static void StopEncode()
    {
        g_encode_flag = false;
    }

    public static void StartEncode()
    {
        g_encode_flag = true;
    }

    public static bool IsEncode()
    {
        return g_encode_flag;
    }

    /// <summary>
    /// Always reports 1.
    /// </summary>
    public static Int32 EncodeSupported()
    {
        return 1;
    }

    // send packet
    public static Int32 Send(uint net_id)
    {
        // check align protocol
        CheckProtocolAlign();
        // send package to network
        if (!g_encode_flag)
        {
            // The plain path sends the first g_cur_write_length bytes, that is, the 4-byte type
            // plus every field written since WriteBegin.
            Singleton<NetManager>.GetInstance().Send(net_id, g_write_msg, g_cur_write_length);
        }
        else
        {
            int enc_out_length = 0;
            // The encoded path hands the bytes to xxtea_encrypt2, which returns a native pointer
            // and writes the output length into enc_out_length.
            IntPtr out_ptr = CommonInterface.xxtea_encrypt2(g_write_msg, g_cur_write_length, out enc_out_length);
            if ((out_ptr != IntPtr.Zero) && (enc_out_length > 0))
            {
                // The output is copied and sent only if it fits g_encode_msg. The pointer is
                // passed to xxtea_free whenever it is non-zero and the length is positive, whether
                // or not anything was sent.
                if (enc_out_length <= g_encode_msg.Length)
                {
                    Marshal.Copy(out_ptr, g_encode_msg, 0, enc_out_length);
                    // send
                    Singleton<NetManager>.GetInstance().Send(net_id, g_encode_msg, enc_out_length);
                    // clear 
                    Array.Clear(g_encode_msg, 0, enc_out_length);
                }
                // free
                CommonInterface.xxtea_free(out_ptr);
            }
        }
        // clear to prepare for next package 
        Array.Clear(g_write_msg, 0, g_cur_write_length);
        // The buffer is cleared on both paths, but the cursor keeps its value, so WriteBegin must
        // start the next message.
        return 0;
    }

    // 发送群剧情gs_id
    public Int32 pset_gs_id(IntPtr L)
    {
        return 0;
    }

    public Int32 pcur_msg_to_hex_string(IntPtr L)
    {
        return 1;
    }
    #endregion
}
