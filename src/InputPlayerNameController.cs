/*
 * Runs the nickname popup that the guide opens. shwo instantiates the prefab as a popup and wires
 * its confirm button, onClickConfimBtn sends a 2 to 6 character name to the server, and the
 * response either shows a tip or stores the updated player and continues the guide through GoNext.
 */
using UnityEngine;
using NetManager ;
using Message;

public class InputPlayerNameController : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<InputPlayerName> ().callBack = onClickConfimBtn;
	}
	
	public void onClickConfimBtn ()
	{
		string tempStr = gameObject.GetComponent<InputPlayerName> ().newName.value;
		
		// Names outside 2 to 6 characters are not sent and get no tip; the log below runs in
		// either case.
		if (tempStr.Length >= 2 && tempStr.Length <= 6) {
			SettingDataReq.GetInstance ().AlterNickname (PlayerDataManager.GetInstance ().GetPlayerInfo ().playerId, tempStr, false, AlterNicknameCallback);
		}
		GLogger.Log ("notify the server change player name " + tempStr);
		
	}
	
	
	public static void shwo ()
	{
		GameObject audioDetailObj = GameObject.Instantiate (ResManager.LoadRes ("Prefab/Login/InputPlayerName") as GameObject) as GameObject;
		GameUtils.PopupComponent (audioDetailObj, null, false, 1000);
		
		// Rewires the callback to the new instance's controller right away, in addition to the
		// assignment in Start.
		audioDetailObj.GetComponent<InputPlayerName> ().callBack = audioDetailObj.GetComponent<InputPlayerNameController> ().onClickConfimBtn;
	}
	
	
	
	private void AlterNicknameCallback (EventBase eb)
	{
		object obj = eb.eventValue;
		
		if (obj != null) {
			
			CommonResult<PlayerreName> data = (CommonResult<PlayerreName>)obj;
			// Statuses 2 and 3 only show a tip and leave the popup open for another try; only
			// status 1 with a returned nickname moves on.
			if (data.code == 200) {
				switch (data.data.status) {
				case 1:
					break;
				case 2: //提示玩家灵石不足
					GameUtils.showTipsMsg ("灵石不足！", 2.0f);
					break;
				case 3://提示玩家登陆名重复，再次请求玩家输入。
					GameUtils.showTipsMsg ("昵称重复，请重新输入", 2.0f);
					break;
				default:
					break;    
				}              
				if (data.data.status == 1 && data.data.player != null && data.data.player.nickname != null) {
					PlayerDataManager.GetInstance ().SetPlayerInfo (data.data.player);
					GLogger.Log (data.data.player.playerId);
					GLogger.Log (data.data.player.nickname);
					GoNext ();
				}
			}
		}
		
	}
	
	/// <summary>
	/// Calls nextGuide only when the current record and its next record both exist; the popup is
	/// closed in every case.
	/// </summary>
	public void GoNext ()
	{
		GuideData gd = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);

		if (gd != null) {  

			gd = SQLiteDataManager.GetInstance ().GetGuideData (gd.nextGuideId);
			if (gd != null) { 
				GuideController.GetInstance ().nextGuide ();
			}
		}
		
		GameUtils.removePopupComponent (this.gameObject);
	}
}
