// Test helpers for start A and the network tests: the stand-in server (stubs/Server) on a free loopback
// port with its own copy of the update data, and the built Player run as a subprocess (either start).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class StandInServer : IDisposable
{
	public readonly int Port;
	public readonly int SocketPort;
	public readonly string Data;
	public readonly string Posted;
	public string Url { get { return "http://127.0.0.1:" + Port; } }
	readonly Process m_Process;
	readonly StringBuilder m_Out = new StringBuilder();
	// Once one server has started, the later ones run it without building it again.
	static bool s_Built;

	public static string Root
	{
		get
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(SourceFile()) })
				for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (File.Exists(Path.Combine(d.FullName, "Client.csproj"))) return d.FullName;
			throw new InvalidOperationException("repository root not found");
		}
	}

	static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string path = "") { return path; }

	public static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	public static string TempDir(string name)
	{
		string d = Path.Combine(Path.GetTempPath(), "startA_" + name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
		Directory.CreateDirectory(d);
		lock (s_TempDirs) s_TempDirs.Add(d);
		return d;
	}

	static readonly List<string> s_TempDirs = new List<string>();

	public static void RemoveTempDirs()
	{
		lock (s_TempDirs)
			foreach (string d in s_TempDirs)
				try { Directory.Delete(d, true); } catch (Exception) { }
	}

	static void Copy(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
		foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
	}

	// Starts the server on a copy of stubs/Server/data; change (data) lets a test alter its copy first.
	public StandInServer(Action<string> change = null)
	{
		Port = FreePort();
		SocketPort = FreePort();
		Data = TempDir("data");
		Copy(Path.Combine(Root, "stubs", "Server", "data"), Data);
		if (change != null) change(Data);
		Posted = TempDir("posted");
		var psi = new ProcessStartInfo("dotnet")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
			WorkingDirectory = Data,
		};
		// Where parallel builds use slots (a local Directory.Build.props), the server gets its own one.
		uint h = 2166136261;
		foreach (char c in AppContext.BaseDirectory) { h ^= c; h *= 16777619; }
		string slot = "-p:BuildSlot=server" + h.ToString("x8");
		foreach (string a in new[] { "run", "--project", Path.Combine(Root, "stubs", "Server", "Server.csproj"), slot, "--",
			"--port", Port.ToString(), "--socket-port", SocketPort.ToString(), "--data", Data, "--posted", Posted })
			psi.ArgumentList.Add(a);
		if (s_Built)
			psi.ArgumentList.Insert(4, "--no-build");
		// Its build starts no shared build processes (MSBuild nodes, compiler server) that Dispose's
		// kill of the process tree would end under other builds.
		psi.Environment["MSBUILDDISABLENODEREUSE"] = "1";
		psi.Environment["DOTNET_CLI_USE_MSBUILD_SERVER"] = "0";
		psi.Environment["UseSharedCompilation"] = "false";
		var ready = new ManualResetEventSlim();
		m_Process = new Process { StartInfo = psi };
		m_Process.OutputDataReceived += (s, e) => { if (e.Data == null) return; lock (m_Out) m_Out.AppendLine(e.Data); if (e.Data.Contains("[server] ready")) ready.Set(); };
		m_Process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_Out) m_Out.AppendLine(e.Data); };
		m_Process.Start();
		m_Process.BeginOutputReadLine();
		m_Process.BeginErrorReadLine();
		DateTime end = DateTime.Now.AddSeconds(180);
		while (!ready.Wait(200))
			if (m_Process.HasExited || DateTime.Now > end)
				throw new InvalidOperationException("stand-in server did not start:\n" + Output);
		s_Built = true;
	}

	public string Output { get { lock (m_Out) return m_Out.ToString(); } }

	public string Get(string path)
	{
		using (var c = new System.Net.Http.HttpClient())
			return c.GetStringAsync(Url + path).Result;
	}

	public void Dispose()
	{
		try { m_Process.Kill(true); } catch (Exception) { }
		m_Process.Dispose();
	}

	// Player as a subprocess with its own writable folder (start A against the server on port), with
	// the script Player runs, if any, and the network type, if given; returns its output.
	public static string RunPlayer(string start, int port, string persistent, int frames, string script = null, string network = null)
	{
		var psi = new ProcessStartInfo("dotnet")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
			WorkingDirectory = persistent,
		};
		psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		psi.ArgumentList.Add(start);
		if (script != null)
		{
			File.WriteAllText(Path.Combine(persistent, "script.lua"), script);
			psi.ArgumentList.Add(Path.Combine(persistent, "script.lua"));
		}
		psi.ArgumentList.Add(frames.ToString());
		psi.Environment["STANDIN_SERVER_PORT"] = port.ToString();
		psi.Environment["UNITY_PERSISTENT_PATH"] = persistent;
		psi.Environment["UNITY_STREAMING_ASSETS"] = Path.Combine(Root, "StreamingAssets");
		if (network != null)
			psi.Environment["UNITY_INTERNET_REACHABILITY"] = network;
		using (var p = Process.Start(psi))
		{
			var err = p.StandardError.ReadToEndAsync();
			var output = p.StandardOutput.ReadToEndAsync();
			string killed = "";
			if (!p.WaitForExit(180000)) { p.Kill(true); killed = "\n(killed: still running after 180 s)"; }
			return output.Result + err.Result + killed;
		}
	}
}
