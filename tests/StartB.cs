// Shared by the tests: the engine's state is process-wide, so the tests run one at a time in one
// collection, on one start-B scene (UITestMain) built as Player builds it.
using UnityEngine;
using Xunit;

[CollectionDefinition("Engine")]
public class EngineCollection : ICollectionFixture<StartB>
{
}

public class StartB
{
	public StartB()
	{
		Program.BuildUITestMain();
		EngineLoop.Run(3);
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
}
