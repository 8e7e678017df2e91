using UnityEngine;

/// <summary>
/// 网络等待遮罩: an operation mask over the screen while the game waits (scene change, config
/// download). Not kept across scenes, so a scene change also removes it.
/// </summary>
public class NetDataRequestTip
{
	private static GameObject loading = null;

	public static void showLoading ()
	{
		if (loading != null) {
			return;
		}
		GameObject prefab = ResManager.LoadRes (BaseRes.RES_OPRATION_MASKPANEL_PREFAB) as GameObject;
		if (prefab == null) {
			GLogger.LogWarning (BaseRes.RES_OPRATION_MASKPANEL_PREFAB + " do not exist");
			return;
		}
		loading = GameObject.Instantiate (prefab) as GameObject;
	}

	public static void removeLoading ()
	{
		if (loading != null) {
			GameObject.Destroy (loading);
		}
		loading = null;
	}
}
