/*
 * Reads little-endian integers, raw bytes and length-prefixed ASCII strings from a MemoryStream,
 * treating m_buffer_size rather than the stream's length as its end. Each Read overload checks for
 * a missing stream, clamps the request to GetSpace, advances the stream position and returns the
 * number of bytes it consumed, so callers can total the bytes read.
 */
using System;
using System.Text;
using System.IO;

public class XReadStream
{
    public MemoryStream m_buffer;
    public MemoryStream m_current;
    public int m_curry_positon;
    /// <summary>
    /// Logical end of the data; GetSpace measures the remaining bytes against this, not against the
    /// stream's own length.
    /// </summary>
    public UInt32 m_buffer_size;
    public XReadStream()
    {
        m_buffer = null;
        m_current = null;
        m_buffer_size = 0;
    }
    public XReadStream(MemoryStream buffer, UInt32 buffer_size)
    {
        m_buffer = buffer;
        m_current = buffer;
        // Reading always starts from the beginning of the given stream.
        m_current.Position = 0;
        m_buffer_size = buffer_size;
    }
    public UInt32 Read(byte[] buf, UInt32 maxsize)
    {
        if (null == m_current)
        {
            return 0;
        }
        // Example: with 10 bytes left and maxsize 16, 10 bytes are read and copied to the start of
        // buf.
        UInt32 remainSize = Math.Min(maxsize, GetSpace());
        byte[] b = new byte[remainSize];
        m_current.Read(b, 0, (int)remainSize);
        Buffer.BlockCopy(b, 0, buf, 0, (int)remainSize);
        return remainSize;
    }

    public UInt32 Read(out Int32 value)
    {
        if (null == m_current)
        {
            value = 0;
            return 0;
        }
        UInt32 size = Math.Min(4, GetSpace());
        byte[] b = new byte[size];
        m_current.Read(b, 0, (int)size);
        // Little-endian: bytes 78 56 34 12 give 0x12345678.
        value = bytesToInt(b, 0);
        return size;
    }


    public UInt32 Read(out UInt32 value)
    {
        if (null == m_current)
        {
            value = 0;
            return 0;
        }
        UInt32 size = Math.Min(4, GetSpace());
        byte[] b = new byte[size];
        m_current.Read(b, 0, (int)size);
        value = (UInt32)bytesToInt(b, 0);
        return size;
    }

    public UInt32 Read(out float value)
    {
        if (null == m_current)
        {
            value = 0;
            return 0;
        }
        UInt32 size = Math.Min(4, GetSpace());
        byte[] b = new byte[size];
        m_current.Read(b, 0, (int)size);
        value = BitConverter.ToSingle(b, 0);
        return size;
    }

    public UInt32 Read(out UInt16 value)
    {
        if (null == m_current)
        {
            value = 0;
            return 0;
        }
        UInt32 size = Math.Min(2, GetSpace());
        byte[] b = new byte[size];
        m_current.Read(b, 0, (int)size);
        value = System.BitConverter.ToUInt16(b, 0);
        return size;
    }

    public UInt32 Read(out char value)
    {
        if (null == m_current)
        {
            value = (char)(0);
            return 0;
        }
        UInt32 size = Math.Min(1, GetSpace());
        byte[] b = new byte[size];
        m_current.Read(b, 0, (int)size);
        // One raw byte widened to char, with no text decoding.
        value = (char)b[0];
        return size;
    }
    public UInt32 Read(byte[][] value, int width, int height)
    {
        if (null == m_current)
        {
            value = new byte[1][];
            value[0] = new byte[1];
            value[0][0] = 0;
            return 0;
        }
        // Fills the caller's rows in place, width rows of height bytes each; the return value is
        // width times height clamped to the space left, not a count of bytes actually read.
        UInt32 buf_size = (UInt32)(width * height);
        UInt32 size = Math.Min(buf_size, GetSpace());
        for(int i = 0; i < width; ++i)
        {
            m_current.Read(value[i], 0, height);
        }
        return size;
    }

    public UInt32 Read(out UInt16[] value)
    {
        // Always hands back a new array of four values; with no stream all four stay 0.
        value = new UInt16[4];
        if (null == m_current)
        {
            return 0;
        }
        UInt32 size = Math.Min(2, GetSpace());
        byte[] b = new byte[size];
        UInt32 total = 0;
        for (int i = 0; i < 4; ++i )
        {
            // The total adds up the bytes each Read really returned.
            total += (UInt32)m_current.Read(b, 0, (int)size);
            UInt16 t = System.BitConverter.ToUInt16(b, 0);
            value[i] =  t;
        }
        return total;
    }

    // 读取以0x0d ：字符串长度 + 字符串类型
    public UInt32 Read(out string str)
    {
        //先读取一个int 表示这个字符串有多长
        int size;
        // The length prefix is a 4-byte little-endian int.
        Read(out size);
        //长度还要加上4的头

        if (size > 0)
        {
            // Example: prefix 5 then "hello" returns 9. A prefix longer than the data left gives a
            // shortened string; a zero or negative prefix returns null and 4. Non-ASCII bytes
            // decode as '?'.
            int readSize = (int)Math.Min((UInt32)size, GetSpace());
            byte[] bytes = new byte[readSize];
            m_current.Read(bytes, 0, readSize);
            str = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
            return (UInt32)(readSize + 4);
        }
        str = null;
        return 4;
    }

    public static int bytesToInt(byte[] src, int offset)
    {
        int value;
        value = ((src[offset] & 0xFF) | ((src[offset + 1] & 0xFF) << 8) | ((src[offset + 2] & 0xFF) << 16) | ((src[offset + 3] & 0xFF) << 24));
        return value;
    }
   
    public void Seek(UInt32 offset)
    {
        // Moves forward from the current position, clamped so it can't pass m_buffer_size.
        offset = Math.Min(offset, GetSpace());
        m_current.Seek(offset, SeekOrigin.Current);
    }
    public UInt32 GetSpace()
    {
        return (UInt32)(m_buffer_size - m_current.Position);
    }
}
