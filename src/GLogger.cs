using UnityEngine;

// The files that import Glogger find GLogger in the global namespace.
namespace Glogger
{
}

/// <summary>
/// The game's logger: writes through Unity's Debug, so its lines reach the player's log.
/// </summary>
public static class GLogger
{
	public static void Log(object str)
	{
		Debug.Log(str);
	}

	public static void LogWarning(object str)
	{
		Debug.LogWarning(str);
	}

	public static void LogError(object str)
	{
		Debug.LogError(str);
	}
}
