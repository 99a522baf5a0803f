// Shared by the tests: the engine's state is process-wide, so the tests run one at a time in one
// collection, on start A's scene as Player builds it ("Main Camera" with MainStart, which adds
// xClientProxy: the managers' per-frame ticks, the coroutine host, CommonProxy's hooks). Start A's
// update flow runs against the stand-in server until main.lua's start has run, as on a player's
// first start (a fresh writable folder). Start B has a scene of its own: its tests run Player as its
// own process (RunStartB).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using Xunit;

// One worker thread for the tests: the thread that runs the first frame is the engine's main thread
// (Application.logMessageReceived is raised on it only), so every test runs on that thread.
[assembly: CollectionBehavior(MaxParallelThreads = 1)]

[CollectionDefinition("Engine")]
public class EngineCollection : ICollectionFixture<Starts>
{
}

public sealed class Starts : IDisposable
{
	public readonly StandInServer Server;
	public readonly string Persistent;

	// platform.lua reads the server's port with Lua's os.getenv, which reads the C library's environment.
	[DllImport("libc", EntryPoint = "setenv")]
	static extern int SetNativeEnv(string name, string value, int overwrite);

	public Starts()
	{
		Server = new StandInServer();
		Environment.SetEnvironmentVariable("STANDIN_SERVER_PORT", Server.Port.ToString());
		SetNativeEnv("STANDIN_SERVER_PORT", Server.Port.ToString(), 1);
		Persistent = StandInServer.TempDir("persistent");
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_PATH", Persistent);
		// Builds in another output folder (BuildSlot) do not lie under the repository's StreamingAssets.
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS")))
			Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", Path.Combine(StandInServer.Root, "StreamingAssets"));

		Program.BuildMainStart();
		DateTime end = DateTime.Now.AddSeconds(60);
		do
		{
			if (DateTime.Now > end)
			{
				Server.Dispose();
				throw new InvalidOperationException("start A's main.lua has not started within 60 s");
			}
			EngineLoop.RunFrame();
			Thread.Sleep(1);
		}
		while (!Started());
	}

	bool Started()
	{
		object[] r = LuaScriptMgr.Instance.DoString("return game_started");
		return r != null && r.Length > 0 && true.Equals(r[0]);
	}

	// Runs a Lua chunk on the program's own Lua state and returns what it returns.
	public object[] Lua(string chunk)
	{
		return LuaScriptMgr.Instance.DoString(chunk);
	}

	public void Frames(int n)
	{
		EngineLoop.Run(n);
	}

	// A press and release at the object's screen position, through Input, the EventSystem and the raycasters.
	public void Tap(GameObject go, int holdFrames = 1)
	{
		Camera cam = UI.UIManager.Instance.GetUICameraRoot().GetComponent<Camera>();
		Vector2 p = RectTransformUtility.WorldToScreenPoint(cam, go.transform.position);
		Input.SetMousePosition(p);
		Input.SetMouseButton(0, true);
		Frames(holdFrames);
		Input.SetMouseButton(0, false);
		Frames(1);
	}

	// Start B (Player UITestMain) in its own process: the script is typed into its Lua test panel and
	// run, then the frames; returns what Player printed.
	public static string RunStartB(string script, int frames = 30)
	{
		return StandInServer.RunPlayer("UITestMain", 0, StandInServer.TempDir("startB"), frames, script);
	}

	public void Dispose()
	{
		Server.Dispose();
		StandInServer.RemoveTempDirs();
	}
}
