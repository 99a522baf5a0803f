/*
 * Makes the static state and methods of Protocal callable from Lua. Register publishes Lua-named
 * functions and getter/setter pairs for Protocal's static fields. Each binding takes its arguments
 * off the Lua stack, calls the matching Protocal member, pushes any results and returns how many
 * values it pushed, following the Lua C-function convention. Most typed Read functions have two
 * forms: with no arguments they return a value, and with one numeric argument they pass that
 * number on as a pointer and return nothing. Write functions pass the Lua state itself, so
 * Protocal reads the values to write directly from the stack.
 */
using System;
using LuaInterface;

public class ProtocalWrap
{
	public static void Register(LuaState L)
	{
		// Registration must run between BeginClass and EndClass, with object as the base type;
		// every RegFunction and RegVar call below attaches to this class table, so moving one
		// outside that pair would leave it off the class.
		L.BeginClass(typeof(Protocal), typeof(object), null);
		L.RegFunction("ReadFmt", new LuaCSFunction(ReadFmt));
		L.RegFunction("ReadFMT", new LuaCSFunction(ReadFMT));
		L.RegFunction("SetFileSavePath", new LuaCSFunction(SetFileSavePath));
		L.RegFunction("SetFileSaveFormate", new LuaCSFunction(SetFileSaveFormate));
		L.RegFunction("ReadChar", new LuaCSFunction(ReadChar));
		L.RegFunction("ReadUchar", new LuaCSFunction(ReadUchar));
		L.RegFunction("ReadShort", new LuaCSFunction(ReadShort));
		L.RegFunction("ReadUshort", new LuaCSFunction(ReadUshort));
		L.RegFunction("ReadInt", new LuaCSFunction(ReadInt));
		L.RegFunction("ReadUint", new LuaCSFunction(ReadUint));
		L.RegFunction("ReadLong", new LuaCSFunction(ReadLong));
		L.RegFunction("ReadUlong", new LuaCSFunction(ReadUlong));
		L.RegFunction("ReadFloat", new LuaCSFunction(ReadFloat));
		L.RegFunction("ReadDouble", new LuaCSFunction(ReadDouble));
		L.RegFunction("ReadString", new LuaCSFunction(ReadString));
		L.RegFunction("ReadFileHelp", new LuaCSFunction(ReadFileHelp));
		L.RegFunction("WriteBegin", new LuaCSFunction(WriteBegin));
		L.RegFunction("WriteFmt", new LuaCSFunction(WriteFmt));
		L.RegFunction("WriteFMT", new LuaCSFunction(WriteFMT));
		L.RegFunction("WriteChar", new LuaCSFunction(WriteChar));
		L.RegFunction("WriteUchar", new LuaCSFunction(WriteUchar));
		L.RegFunction("WriteShort", new LuaCSFunction(WriteShort));
		L.RegFunction("WriteUshort", new LuaCSFunction(WriteUshort));
		L.RegFunction("WriteInt", new LuaCSFunction(WriteInt));
		L.RegFunction("WriteUint", new LuaCSFunction(WriteUint));
		L.RegFunction("WriteLong", new LuaCSFunction(WriteLong));
		L.RegFunction("WriteUlong", new LuaCSFunction(WriteUlong));
		L.RegFunction("WriteFloat", new LuaCSFunction(WriteFloat));
		L.RegFunction("WriteDouble", new LuaCSFunction(WriteDouble));
		L.RegFunction("WriteString", new LuaCSFunction(WriteString));
		L.RegFunction("WriteFileHelp", new LuaCSFunction(WriteFileHelp));
		L.RegFunction("Send", new LuaCSFunction(Send));
		L.RegFunction("EncodeSupported", new LuaCSFunction(EncodeSupported));
		L.RegFunction("StartEncode", new LuaCSFunction(StartEncode));
		L.RegFunction("StopEncode", new LuaCSFunction(StopEncode));
		L.RegFunction("pset_gs_id", new LuaCSFunction(pset_gs_id));
		L.RegFunction("pcur_msg_to_hex_string", new LuaCSFunction(pcur_msg_to_hex_string));
		// Lua constructs instances with Protocal.New, which maps to _CreateProtocal rather than to
		// a method of the same name.
		L.RegFunction("New", new LuaCSFunction(_CreateProtocal));
		// Each RegVar pairs a getter and a setter, so Lua can both read and assign these static
		// fields as if they were plain table entries.
		L.RegVar("g_read_msg_type", new LuaCSFunction(get_g_read_msg_type), new LuaCSFunction(set_g_read_msg_type));
		L.RegVar("g_read_msg_length", new LuaCSFunction(get_g_read_msg_length), new LuaCSFunction(set_g_read_msg_length));
		L.RegVar("g_read_msg", new LuaCSFunction(get_g_read_msg), new LuaCSFunction(set_g_read_msg));
		L.RegVar("g_cur_read_length", new LuaCSFunction(get_g_cur_read_length), new LuaCSFunction(set_g_cur_read_length));
		L.RegVar("g_write_msg", new LuaCSFunction(get_g_write_msg), new LuaCSFunction(set_g_write_msg));
		L.RegVar("g_write_msg_type", new LuaCSFunction(get_g_write_msg_type), new LuaCSFunction(set_g_write_msg_type));
		L.RegVar("g_cur_write_length", new LuaCSFunction(get_g_cur_write_length), new LuaCSFunction(set_g_cur_write_length));
		L.RegVar("g_write_msg_length", new LuaCSFunction(get_g_write_msg_length), new LuaCSFunction(set_g_write_msg_length));
		L.RegVar("m_reader_SByte", new LuaCSFunction(get_m_reader_SByte), new LuaCSFunction(set_m_reader_SByte));
		L.RegVar("m_reader_byte", new LuaCSFunction(get_m_reader_byte), new LuaCSFunction(set_m_reader_byte));
		L.RegVar("m_reader_Int16", new LuaCSFunction(get_m_reader_Int16), new LuaCSFunction(set_m_reader_Int16));
		L.RegVar("m_reader_UInt16", new LuaCSFunction(get_m_reader_UInt16), new LuaCSFunction(set_m_reader_UInt16));
		L.RegVar("g_gs_id", new LuaCSFunction(get_g_gs_id), new LuaCSFunction(set_g_gs_id));
		L.RegVar("g_cur_savefile_path", new LuaCSFunction(get_g_cur_savefile_path), new LuaCSFunction(set_g_cur_savefile_path));
		L.RegVar("g_cur_savefile_format", new LuaCSFunction(get_g_cur_savefile_format), new LuaCSFunction(set_g_cur_savefile_format));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// runtimes need in order to hand the method to the Lua library as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateProtocal(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// Only the argument-free form is accepted; any argument logs an error and returns 0, so
		// the Lua caller receives no object.
		if (num == 0)
		{
			Protocal obj = new Protocal();
			ToLua.PushObject(L, obj);
			result = 1;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type object for Protocal as a single result.
		ToLua.Push(L, typeof(Protocal));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_read_msg_type(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_read_msg_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_read_msg_length(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_read_msg_length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_read_msg(IntPtr L)
	{
		// The byte array is cast to Array so the Array overload of ToLua.Push is chosen, exposing
		// the buffer to Lua as one object rather than a converted value.
		ToLua.Push(L, (Array)Protocal.g_read_msg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_cur_read_length(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_cur_read_length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_write_msg(IntPtr L)
	{
		// Same Array cast as the read buffer getter, for the outgoing buffer.
		ToLua.Push(L, (Array)Protocal.g_write_msg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_write_msg_type(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_write_msg_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_cur_write_length(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_cur_write_length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_write_msg_length(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_write_msg_length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_reader_SByte(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.m_reader_SByte);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_reader_byte(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.m_reader_byte);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_reader_Int16(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.m_reader_Int16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_reader_UInt16(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.m_reader_UInt16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_gs_id(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_gs_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_cur_savefile_path(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_cur_savefile_path);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_g_cur_savefile_format(IntPtr L)
	{
		LuaScriptMgr.Push(L, Protocal.g_cur_savefile_format);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_read_msg_type(IntPtr L)
	{
		// Setters read the new value from stack index 3, after the table and key that a Lua field
		// assignment passes; the Lua number is truncated toward zero, so assigning 7.9 stores 7.
		Protocal.g_read_msg_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_read_msg_length(IntPtr L)
	{
		Protocal.g_read_msg_length = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_read_msg(IntPtr L)
	{
		// GetNetObject retrieves the byte array object held at index 3, so Lua must assign an
		// array object here, not a Lua table or string.
		Protocal.g_read_msg = LuaScriptMgr.GetNetObject<byte[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_cur_read_length(IntPtr L)
	{
		Protocal.g_cur_read_length = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_write_msg(IntPtr L)
	{
		Protocal.g_write_msg = LuaScriptMgr.GetNetObject<byte[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_write_msg_type(IntPtr L)
	{
		// Unlike the read message type, the write message type is stored as uint, so the Lua
		// number is cast to uint rather than int.
		Protocal.g_write_msg_type = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_cur_write_length(IntPtr L)
	{
		Protocal.g_cur_write_length = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_write_msg_length(IntPtr L)
	{
		Protocal.g_write_msg_length = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_reader_SByte(IntPtr L)
	{
		// The Lua number is narrowed to sbyte; with a value such as 5.0 the field becomes 5.
		Protocal.m_reader_SByte = (sbyte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_reader_byte(IntPtr L)
	{
		Protocal.m_reader_byte = (byte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_reader_Int16(IntPtr L)
	{
		Protocal.m_reader_Int16 = (short)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_reader_UInt16(IntPtr L)
	{
		Protocal.m_reader_UInt16 = (ushort)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_gs_id(IntPtr L)
	{
		Protocal.g_gs_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_cur_savefile_path(IntPtr L)
	{
		// String fields take the value at index 3 through GetString rather than a numeric cast.
		Protocal.g_cur_savefile_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_g_cur_savefile_format(IntPtr L)
	{
		Protocal.g_cur_savefile_format = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadFmt(IntPtr L)
	{
		// Exactly one argument, the format string, is required.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		object[] array = Protocal.ReadFmt(luaString);
		// Two results are returned: the array of values read and its element count, so a read
		// yielding three values gives Lua (array, 3).
		ToLua.Push(L, (Array)array);
		int i = array.Length;
		LuaScriptMgr.Push(L, i);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadFMT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// Protocal.ReadFMT receives the Lua state, pushes its own results and its return value is
		// used as the result count, so it must return exactly how many values it pushed.
		int result = Protocal.ReadFMT(luaString, L);
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadChar(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// With no arguments the value read is pushed as the single result.
		if (num == 0)
		{
			sbyte b = Protocal.ReadChar();
			LuaScriptMgr.Push(L, b);
			result = 1;
		}
		else if (num == 1)
		{
			// With one argument the Lua number is converted to long and then to IntPtr, dropping
			// any fraction, and the pointer overload is called; nothing is pushed, so Lua receives
			// no result.
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadChar(L2);
			result = 0;
		}
		else
		{
			// Any other argument count logs an error and returns no results instead of raising a
			// Lua error.
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadChar");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadUchar(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			byte value = Protocal.ReadUchar();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadUchar(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadUchar");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadShort(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// Same two-form dispatch as ReadChar: zero arguments returns the value, one numeric
		// argument calls the pointer overload.
		if (num == 0)
		{
			short value = Protocal.ReadShort();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadShort(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadShort");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadUshort(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			ushort value = Protocal.ReadUshort();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadUshort(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadUshort");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadInt(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			int value = Protocal.ReadInt();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadInt(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadInt");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadUint(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			uint value = Protocal.ReadUint();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadUint(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadUint");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadLong(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			long value = Protocal.ReadLong();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadLong(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadLong");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadUlong(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			ulong value = Protocal.ReadUlong();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadUlong(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadUlong");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadFloat(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			float value = Protocal.ReadFloat();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadFloat(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadFloat");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadDouble(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			double value = Protocal.ReadDouble();
			LuaScriptMgr.Push(L, value);
			result = 1;
		}
		else if (num == 1)
		{
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			Protocal.ReadDouble(L2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadDouble");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadString(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// ReadString shifts the two forms by one argument: a single argument is the length and the
		// string read is returned.
		if (num == 1)
		{
			int length = (int)LuaScriptMgr.GetNumber(L, 1);
			string str = Protocal.ReadString(length);
			LuaScriptMgr.Push(L, str);
			result = 1;
		}
		else if (num == 2)
		{
			// With two arguments, the first is converted to a pointer and the second is the
			// length, and nothing is returned to Lua.
			IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 1));
			int length2 = (int)LuaScriptMgr.GetNumber(L, 2);
			Protocal.ReadString(L2, length2);
			result = 0;
		}
		else
		{
			Debugger.LuaLog(1, "invalid arguments to method: Protocal.ReadString");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFileSavePath(IntPtr L)
	{
		// Rejects calls whose argument count is not exactly one before the path string is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		Protocal.SetFileSavePath(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFileSaveFormate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		Protocal.SetFileSaveFormate(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadFileHelp(IntPtr L)
	{
		// Takes no arguments and returns the string produced by Protocal.ReadFileHelp.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string str = Protocal.ReadFileHelp();
		LuaScriptMgr.Push(L, str);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteBegin(IntPtr L)
	{
		// The message id is truncated to uint before WriteBegin, whose int result is returned to
		// Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint msgid = (uint)LuaScriptMgr.GetNumber(L, 1);
		int i = Protocal.WriteBegin(msgid);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteFmt(IntPtr L)
	{
		// WriteFmt takes a variable number of arguments and has no count check; everything after
		// the format string becomes the field list.
		int num = LuaDLL.lua_gettop(L);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// ToParamsObject collects num - 1 values starting at index 2, so WriteFmt("fmt", 1, 2)
		// gives num = 3 and a two-element field array.
		object[] fields = ToLua.ToParamsObject(L, 2, num - 1);
		int i = Protocal.WriteFmt(luaString, fields);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteFMT(IntPtr L)
	{
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// Only the format string is read here; Protocal.WriteFMT gets the Lua state and reads the
		// remaining values from the stack itself.
		int i = Protocal.WriteFMT(luaString, L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteChar(IntPtr L)
	{
		// One argument, the value to write, is required; Protocal.WriteChar reads it from the
		// state, and its int result is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteChar(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteUchar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteUchar(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteShort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteShort(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteUshort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteUshort(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteInt(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteUint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteUint(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteLong(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteUlong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteUlong(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteFloat(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int i = Protocal.WriteDouble(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The length at index 2 is read here, while the string at index 1 is left on the stack for
		// Protocal.WriteString to read through the state.
		int l = (int)LuaScriptMgr.GetNumber(L, 2);
		int i = Protocal.WriteString(L, l);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteFileHelp(IntPtr L)
	{
		// Exactly one argument is required; it is fetched as a string here and the state is then
		// passed to Protocal.WriteFileHelp, whose int result is returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		int i = Protocal.WriteFileHelp(L);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Send(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument is truncated to uint before Send, and Send's int result is returned
		// to Lua.
		uint tm = (uint)LuaScriptMgr.GetNumber(L, 1);
		int i = Protocal.Send(tm);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EncodeSupported(IntPtr L)
	{
		// Takes no arguments and returns the int from EncodeSupported as the only result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int i = Protocal.EncodeSupported();
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartEncode(IntPtr L)
	{
		// StartEncode and StopEncode take no arguments and return nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Protocal.StartEncode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopEncode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Protocal.StopEncode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int pset_gs_id(IntPtr L)
	{
		// Unlike the static bindings, this calls an instance method: index 1 must be a Protocal
		// object and index 2 a number converted to a pointer.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Protocal protocal = LuaScriptMgr.GetNetObject<Protocal>(L, 1);
		IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 2));
		int i = protocal.pset_gs_id(L2);
		LuaScriptMgr.Push(L, i);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int pcur_msg_to_hex_string(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape as pset_gs_id: a Protocal instance at index 1, a numeric pointer at index 2,
		// and the method's int result pushed as the only value.
		Protocal protocal = LuaScriptMgr.GetNetObject<Protocal>(L, 1);
		IntPtr L2 = (IntPtr)((long)LuaScriptMgr.GetNumber(L, 2));
		int i = protocal.pcur_msg_to_hex_string(L2);
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
