/*
 * Opens the Midas touch popup window through a lazily created shared controller.
 */
using Games.Configs.LocalConfigData;
using GameSys.Sound;
using GameSys.Window;
using UnityEngine;

public class MidasTouchController
{
	private static MidasTouchController instance = null;

	public static MidasTouchController GetInstance()
	{
		if (instance == null)
			instance = new MidasTouchController();

		return instance;
	}
	
	/// <summary>
	/// Instantiates the prefab, hands it to GameUtils.PopupComponent, then stores the caller's
	/// delegate on the MidasTouchComponent read from the new object, so that component must be on
	/// the prefab's root.
	/// </summary>
	public void PopUpMidasWindow(MidasTouchComponent.ClickMidasButtonDelegate _clickMidasButtonDelegate = null, GameObject parent = null)
	{
		GameObject obj = (GameObject)MonoBehaviour.Instantiate(ResManager.LoadRes("Prefab/Common/MidasTouch"));
		GameUtils.PopupComponent(obj, null , true ,1000);
		MidasTouchComponent comp = obj.GetComponent<MidasTouchComponent>();
		comp.clickMidasButtonDelegate = _clickMidasButtonDelegate;
	}
}
