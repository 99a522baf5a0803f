// Stand-in for the game's server, on 127.0.0.1 only: serves a folder of update data (the config
// reply HTTPParser reads, the remote file list with MD5s, the files to download, level packs), keeps
// every POST body (and the UDP log lines) in a folder, and echoes the game socket's length-prefixed packets.
// Usage: Server [--port N] [--socket-port N] [--data DIR] [--posted DIR]
//   port: --port, else STANDIN_SERVER_PORT, else 8765 (platform/platform.lua reads the same setting);
//   socket port (TCP game socket, UDP log lines): --socket-port, else STANDIN_SOCKET_PORT, else port + 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class Program
{
	const string RemoteListPath = "/version/remote/android_remote_file.json";

	static string s_data;
	static string s_posted;
	static int s_postCount;

	public static int Main(string[] args)
	{
		int port = IntSetting(args, "--port", "STANDIN_SERVER_PORT", 8765);
		int socketPort = IntSetting(args, "--socket-port", "STANDIN_SOCKET_PORT", port + 1);
		s_data = Path.GetFullPath(Setting(args, "--data", "STANDIN_SERVER_DATA") ?? FindData());
		s_posted = Path.GetFullPath(Setting(args, "--posted", "STANDIN_SERVER_POSTED") ?? Path.Combine(Directory.GetCurrentDirectory(), "server_posted"));
		Directory.CreateDirectory(s_posted);

		var http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + port + "/");
		http.Start();
		var socket = new TcpListener(IPAddress.Loopback, socketPort);
		socket.Start();
		new Thread(() => AcceptLoop(socket)) { IsBackground = true }.Start();
		var logs = new UdpClient(new IPEndPoint(IPAddress.Loopback, socketPort));
		new Thread(() => LogLoop(logs)) { IsBackground = true }.Start();

		Console.WriteLine("[server] http://127.0.0.1:" + port + "/  socket (tcp) and log lines (udp) 127.0.0.1:" + socketPort);
		Console.WriteLine("[server] data: " + s_data);
		Console.WriteLine("[server] posted bodies kept in: " + s_posted);
		Console.WriteLine("[server] ready");
		while (true)
		{
			HttpListenerContext ctx = http.GetContext();
			ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
		}
	}

	static string Setting(string[] args, string flag, string env)
	{
		int i = Array.IndexOf(args, flag);
		if (i >= 0 && i + 1 < args.Length) return args[i + 1];
		string v = Environment.GetEnvironmentVariable(env);
		return string.IsNullOrEmpty(v) ? null : v;
	}

	static int IntSetting(string[] args, string flag, string env, int def)
	{
		int n;
		return int.TryParse(Setting(args, flag, env), out n) ? n : def;
	}

	// stubs/Server/data, looked for upward from the working folder, the program's and the source's folders.
	static string FindData()
	{
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, Path.GetDirectoryName(SourceFile()) })
			for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				if (File.Exists(Path.Combine(d.FullName, "data", "update.json"))) return Path.Combine(d.FullName, "data");
				string p = Path.Combine(d.FullName, "stubs", "Server", "data");
				if (Directory.Exists(p)) return p;
			}
		return "data";
	}

	static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string path = "") { return path; }

	// ---------------- HTTP ----------------

	static void Handle(HttpListenerContext ctx)
	{
		HttpListenerRequest req = ctx.Request;
		string path = req.Url.AbsolutePath;
		int status = 200;
		byte[] body;
		try
		{
			string host = "http://" + req.Url.Authority;
			if (req.HttpMethod == "POST")
				body = Keep(req, path);
			else if (path == "/control/mobile_config.php")
				body = Utf8(ConfigReply(host));
			else if (path == "/control/level_pack.php")
				body = Utf8(LevelPackReply());
			else if (path == "/echo")
				body = Utf8("echo:" + req.Url.Query.TrimStart('?'));
			else if (path.StartsWith("/status/"))
			{
				status = int.Parse(path.Substring(8));
				body = Utf8("status " + status);
			}
			else if (path == "/posted")
				body = Utf8(string.Join("\n", Directory.GetFiles(s_posted).Select(Path.GetFileName).OrderBy(n => n)));
			else if (path.StartsWith("/res/"))
			{
				body = ResFile(path.Substring(4));
				if (body == null) { status = 404; body = Utf8("not found"); }
			}
			else
			{
				status = 404;
				body = Utf8("not found");
			}
		}
		catch (Exception e)
		{
			status = 500;
			body = Utf8(e.Message);
		}

		try
		{
			// gzip when the client asks for it (header or ?gzip=1): HttpAccessor inflates it.
			string enc = req.Headers["Accept-Encoding"] ?? "";
			if (enc.Contains("gzip") || req.QueryString["gzip"] == "1")
			{
				var ms = new MemoryStream();
				using (var gz = new GZipStream(ms, CompressionLevel.Optimal, true)) gz.Write(body, 0, body.Length);
				body = ms.ToArray();
				ctx.Response.AddHeader("Content-Encoding", "gzip");
			}
			ctx.Response.StatusCode = status;
			ctx.Response.ContentLength64 = body.Length;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.OutputStream.Close();
		}
		catch (Exception)
		{
		}
		Console.WriteLine("[server] " + req.HttpMethod + " " + req.Url.PathAndQuery + " -> " + status + " (" + body.Length + " bytes)");
	}

	static byte[] Utf8(string s) { return Encoding.UTF8.GetBytes(s); }

	// Keeps a POST body as posted/<n>_<path>.txt and answers "ok".
	static byte[] Keep(HttpListenerRequest req, string path)
	{
		var ms = new MemoryStream();
		req.InputStream.CopyTo(ms);
		int n = Interlocked.Increment(ref s_postCount);
		string name = n.ToString("D4") + "_" + new string(path.Trim('/').Select(c => char.IsLetterOrDigit(c) || c == '.' ? c : '_').ToArray()) + ".txt";
		File.WriteAllBytes(Path.Combine(s_posted, name), ms.ToArray());
		Console.WriteLine("[server] kept " + ms.Length + " bytes posted to " + path + " as " + name);
		return Utf8("ok");
	}

	// ---------------- update data ----------------

	static JsonElement Update()
	{
		return JsonDocument.Parse(File.ReadAllText(Path.Combine(s_data, "update.json"))).RootElement;
	}

	static int Int(JsonElement e, string key, int def)
	{
		JsonElement v;
		return e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : def;
	}

	static string Md5(byte[] b)
	{
		return Convert.ToHexString(MD5.HashData(b)).ToLowerInvariant();
	}

	static string ResRoot { get { return Path.Combine(s_data, "res"); } }

	// Files of data/res by path "/a/b" (the generated remote list included).
	static byte[] ResFile(string path)
	{
		if (path == RemoteListPath) return Utf8(RemoteList());
		string full = Path.GetFullPath(Path.Combine(ResRoot, path.TrimStart('/')));
		if (!full.StartsWith(Path.GetFullPath(ResRoot) + Path.DirectorySeparatorChar) || !File.Exists(full)) return null;
		return File.ReadAllBytes(full);
	}

	static IEnumerable<string> ResPaths()
	{
		if (!Directory.Exists(ResRoot)) return new string[0];
		return Directory.GetFiles(ResRoot, "*", SearchOption.AllDirectories)
			.Select(f => "/" + Path.GetRelativePath(ResRoot, f).Replace('\\', '/')).OrderBy(p => p, StringComparer.Ordinal);
	}

	static string Entry(string md5, int version, int size, int priority, int level)
	{
		return "{\"md5\":\"" + md5 + "\",\"version\":" + version + ",\"size\":" + size + ",\"priority\":" + priority + ",\"level\":" + level + "}";
	}

	// The remote file list ResService reads: every file of data/res (level 1) and every file inside
	// its level packs pack/level_<n>.zip (level n), with MD5 and size.
	static string RemoteList()
	{
		int version = Int(Update(), "remote_version", 1);
		var parts = new List<string>();
		foreach (string p in ResPaths())
		{
			byte[] b = File.ReadAllBytes(Path.Combine(ResRoot, p.TrimStart('/')));
			parts.Add(JsonSerializer.Serialize(p) + ":" + Entry(Md5(b), version, b.Length, 1, 1));
			if (!p.EndsWith(".zip")) continue;
			int level = PackLevel(p);
			using (var zip = ZipFile.OpenRead(Path.Combine(ResRoot, p.TrimStart('/'))))
				foreach (ZipArchiveEntry e in zip.Entries)
				{
					if (e.FullName.EndsWith("/")) continue;
					var ms = new MemoryStream();
					using (Stream s = e.Open()) s.CopyTo(ms);
					parts.Add(JsonSerializer.Serialize("/" + e.FullName) + ":" + Entry(Md5(ms.ToArray()), version, (int)e.CompressedLength, 1, level));
				}
		}
		return "{\"list\":{" + string.Join(",", parts) + "}}";
	}

	static int PackLevel(string path)
	{
		string name = Path.GetFileNameWithoutExtension(path);
		int n;
		return name.StartsWith("level_") && int.TryParse(name.Substring(6), out n) ? n : 2;
	}

	// The reply ConfigRequestState parses: a JSON part (status, zip_mode, diff_file_list, the remote
	// list's md5/size) and a Lua part (MobileTable), each between HTTPParser's markers.
	static string ConfigReply(string host)
	{
		JsonElement u = Update();
		int version = Int(u, "remote_version", 1);
		var diff = new List<string>();
		int total = 0;
		JsonElement list;
		if (u.TryGetProperty("diff", out list))
			foreach (JsonElement p in list.EnumerateArray())
			{
				byte[] b = ResFile(p.GetString());
				if (b == null) continue;
				string md5 = Md5(b);
				JsonElement forced;
				if (u.TryGetProperty("md5_override", out forced) && forced.TryGetProperty(p.GetString(), out forced)) md5 = forced.GetString();
				diff.Add(JsonSerializer.Serialize(p.GetString()) + ":{\"priority\":1,\"md5\":\"" + md5 + "\",\"version\":" + version + ",\"size\":" + b.Length + "}");
				total += b.Length;
			}
		byte[] remote = Utf8(RemoteList());
		string json = "{\"status\":" + Int(u, "status", 0) + ",\"zip_mode\":" + Int(u, "zip_mode", 0)
			+ ",\"diff_file_list\":{\"list\":{" + string.Join(",", diff) + "},\"size\":" + total + "}"
			+ ",\"remote_file_md5\":\"" + Md5(remote) + "\",\"remote_file_size\":" + remote.Length + "}";
		string lua = "MobileTable = {\n"
			+ "  res_root = \"" + host + "/res\",\n"
			+ "  res_root_bak = \"" + host + "/res\",\n"
			+ "  remote_version = " + version + ",\n"
			+ "  force_update = " + Int(u, "force_update", 0) + ",\n"
			+ "  skip_download = " + Int(u, "skip_download", 0) + ",\n"
			+ "  android_update_url = \"" + host + "/client/android.apk\",\n"
			+ "  error_url = \"" + host + "/report/error\",\n"
			+ "  upLoad_clientLog_url = \"" + host + "/report/log\",\n"
			+ "  upLoad_last_clientLog_flag = 0,\n"
			+ "  open_dllupdate = " + Int(u, "open_dllupdate", 0) + ",\n"
			+ "  open_testin = 0, open_urlrewrite = 0, is_open_bugly = 0,\n"
			+ "}\n";
		return "xzg_json_start:" + json + "xzg_json_end\nxzg_lua_start:" + lua + "xzg_lua_end\n";
	}

	// The pack list LevelZipManager.GetAvailableZip hands to Lua.
	static string LevelPackReply()
	{
		var packs = new List<string>();
		foreach (string p in ResPaths().Where(p => p.StartsWith("/pack/") && p.EndsWith(".zip")))
		{
			byte[] b = ResFile(p);
			packs.Add("{\"level\":" + PackLevel(p) + ",\"url\":" + JsonSerializer.Serialize(p.TrimStart('/')) + ",\"md5\":\"" + Md5(b) + "\",\"size\":" + b.Length + "}");
		}
		return "{\"packs\":[" + string.Join(",", packs) + "]}";
	}

	// ---------------- game socket ----------------

	// Packets are a 4-byte little-endian length and the payload (NetManaInterface); each is echoed.
	static void AcceptLoop(TcpListener listener)
	{
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Console.WriteLine("[server] socket accepted " + client.Client.RemoteEndPoint);
			new Thread(() => Echo(client)) { IsBackground = true }.Start();
		}
	}

	static void Echo(TcpClient client)
	{
		try
		{
			NetworkStream s = client.GetStream();
			var header = new byte[4];
			while (ReadFully(s, header))
			{
				int len = BitConverter.ToInt32(header, 0);
				if (len < 0 || len > 16 * 1024 * 1024) break;
				var data = new byte[len];
				if (!ReadFully(s, data)) break;
				Console.WriteLine("[server] socket packet of " + len + " bytes, echoed");
				s.Write(header, 0, 4);
				s.Write(data, 0, len);
			}
		}
		catch (Exception)
		{
		}
		client.Close();
		Console.WriteLine("[server] socket closed");
	}

	// Log lines sent by QLog's RemoteLog (UDP datagrams) are appended to posted/remote_log.txt.
	static void LogLoop(UdpClient udp)
	{
		var from = new IPEndPoint(IPAddress.Any, 0);
		while (true)
		{
			byte[] line = udp.Receive(ref from);
			lock (udp) File.AppendAllText(Path.Combine(s_posted, "remote_log.txt"), Encoding.UTF8.GetString(line).TrimEnd('\n') + "\n");
		}
	}

	static bool ReadFully(NetworkStream s, byte[] buf)
	{
		int read = 0;
		while (read < buf.Length)
		{
			int n = s.Read(buf, read, buf.Length - read);
			if (n <= 0) return false;
			read += n;
		}
		return true;
	}
}
