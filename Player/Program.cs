// The host's part: builds the first scene of a start, as the engine would load it, and runs the
// stand-in's frame loop. Usage: Player MainStart [script.lua] [frames] | Player UITestMain [script.lua] [frames]
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string start = args.Length > 0 ? args[0] : "MainStart";
		int frames = 10;
		string script = null;
		for (int i = 1; i < args.Length; i++)
		{
			int n;
			if (int.TryParse(args[i], out n))
				frames = n;
			else
				script = File.ReadAllText(args[i]);
		}

		if (start == "MainStart")
			BuildMainStart();
		else if (start == "UITestMain")
			BuildUITestMain();
		else
		{
			Console.Error.WriteLine("unknown start: " + start + " (MainStart or UITestMain)");
			return 2;
		}

		if (script != null && start == "MainStart")
		{
			// Start A: the script runs once main.lua has started (after the update flow), through the
			// same entry the test panel's button uses.
			if (!RunWhenStarted(script, frames))
				Console.Error.WriteLine("main.lua has not started: is the stand-in server up?");
		}
		else if (script != null)
		{
			// The panel opens during the first frames; the script is typed in once it is there.
			EngineLoop.Run(3);
			if (!RunScript(script))
				Console.Error.WriteLine("LuaTestPanel is not open: DoLuaBtn or lb_lua not found");
		}
		EngineLoop.Run(frames);
		EngineLoop.Quit();
		// Unity ends the worker threads at quit; .NET would wait for them.
		Environment.Exit(0);
		return 0;
	}

	// Start A: the first scene's Main Camera carries MainStart.
	public static GameObject BuildMainStart()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<MainStart>();
		return camera;
	}

	// Start B: the UI test scene's object carries UITestMain; the scene holds a Main Camera, as a new
	// scene does.
	public static GameObject BuildUITestMain()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject go = new GameObject("UITestMain");
		go.AddComponent<UITestMain>();
		return go;
	}

	// Runs frames until main.lua's start has run (at most maxFrames), then the script.
	public static bool RunWhenStarted(string script, int maxFrames)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			EngineLoop.RunFrame();
			object[] started = LuaScriptMgr.Instance.DoString("return game_started");
			if (started != null && started.Length > 0 && true.Equals(started[0]))
			{
				// An uncaught Lua error is logged, as the engine logs one from the panel's button.
				try
				{
					LuaHelper.DoLuaString(script);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
				return true;
			}
		}
		return false;
	}

	// Types the script into the panel's label and presses its button, as a player's touch would.
	public static bool RunScript(string script)
	{
		GameObject label = GameObject.Find("lb_lua");
		GameObject button = GameObject.Find("DoLuaBtn");
		if (label == null || button == null)
			return false;
		label.GetComponent<UILabel>().text = script;
		button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}
}
