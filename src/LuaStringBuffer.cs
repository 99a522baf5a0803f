/// <summary>
/// Raw bytes of a Lua string (e.g. a packet field), kept as bytes so binary data survives the
/// trip between Lua and C#.
/// </summary>
public class LuaStringBuffer
{
    public byte[] buffer;

    public LuaStringBuffer(byte[] buf)
    {
        buffer = buf ?? new byte[0];
    }

    public LuaStringBuffer(System.IntPtr source, int len)
    {
        buffer = new byte[len];
        if (len > 0 && source != System.IntPtr.Zero)
            System.Runtime.InteropServices.Marshal.Copy(source, buffer, 0, len);
    }

    public override string ToString()
    {
        return System.Text.Encoding.UTF8.GetString(buffer);
    }
}
