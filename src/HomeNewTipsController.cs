/*
 * Checks HomeTipsManager once at start and then every second through InvokeRepeating, and shows or
 * hides the tips marker for its type. For type 2, the player's activityStatus being 1 then
 * overrides the flag whenever player info exists.
 */
using UnityEngine;
using Message;

public class HomeNewTipsController : MonoBehaviour
{
	public GameObject tips;
	public int type;//HomeTipsManager 定义对应 
	// Use this for initialization
	void Start ()
	{  
		UpdateTips ();
		InvokeRepeating ("UpdateTips", 1, 1);
	}

	private void UpdateTips ()
	{
		bool value = HomeTipsManager.GetInstance ().GetHasNewMsgFlag (type);
		if (value != tips.activeSelf) {
			tips.SetActive (value);
		}
		if (type == 2) {
			if (PlayerDataManager.GetInstance ().GetPlayerInfo () != null) {
				tips.SetActive (PlayerDataManager.GetInstance ().GetPlayerInfo ().activityStatus == 1);
			}
		}

	}
}
