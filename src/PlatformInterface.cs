/*
 * Reports used memory through GetUsedMemory, which always returns 0.
 */
using UnityEngine;

public class PlatformInterface
{
    private const string PLATFORMDLL = "platform";
	
	public static int GetUsedMemory()
	{
		return 0;
	}
}
