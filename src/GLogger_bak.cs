/*
 * Forwards log, error and warning messages to GLogger, and drops all of them while isDebug is
 * false.
 */
using UnityEngine;

public static class GLogger_bak
{

    public static bool isDebug = true;

	public static void Log(object str)
	{
		if (!isDebug){
			return ;
		}
		GLogger.Log(str);
	}

	public static void LogError(object str)
	{
		if (!isDebug) {
			return;
		}
		GLogger.LogError(str);
	}

	public static void LogWarning(object str)
	{
		if (!isDebug) {
			return;
		}
		GLogger.LogWarning (str);
	}
}
