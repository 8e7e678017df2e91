/*
 * Drives login through to the first guide. LoginServerByPriviviaAccount stores the credentials and
 * logs in through an SDK platform if one exists, or through LoginDataReq otherwise.
 * LoginEventCallback maps the status to a tip or to loginSuccess, which registers push handlers,
 * saves the player id and requests the full player data. InitData4PlayerRequestCallback fills the
 * data managers and then either starts the stored guide or, after a reconnect, replays pending
 * requests. ReLoginCallback is registered with ConnectionManager, so a reconnect clears local
 * caches and runs the same path again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Message;
using NetManager;


public class LoginController : MonoBehaviour
{
	private PlayerDataManager playerDataManager;
	private MessageDataManager messageDataManager;

	private bool isLocked = false;

	public delegate void ClickGoBackDelegate ();

	public ClickGoBackDelegate clickGoBackDelegate;

	public delegate void HiddenProgess ();

	public HiddenProgess hiddenProgress;

	private bool isRelogin;


	// Use this for initialization
	void Start ()
	{
		GlobalConfig.randomNum = GameUtils.GenerateCheckCode (10); 
		int isPlayMusic = PlayerPrefsManager.GetInstance ().playerData.isPlayMusic;
		if (isPlayMusic == 0) {
		}

		//初始化登陆UI
		playerDataManager = PlayerDataManager.GetInstance ();
		messageDataManager = MessageDataManager.GetInstance ();

		DevelopIDESetGuide ();

		isRelogin = false;
	}


	private void DevelopIDESetGuide ()
	{
	}

	/// <summary>
	/// clickGoBackDelegate must be assigned, or the call throws; the object is detached from its
	/// parent before it is destroyed.
	/// </summary>
	private void GoBackButtonHandler (GameObject gb)
	{
		clickGoBackDelegate ();
		this.transform.parent = null;
		Destroy (this.gameObject);
	}

	public void LoginServerByPriviviaAccount (string _name, string _password)
	{
		string name = _name;
		string password = _password;
		MyApp.GetInstance ().userName = name;
		MyApp.GetInstance ().pwd = password;
			
		// Set before Login, so that a later reconnect reruns login through ReLoginCallback.
		ConnectionManager.GetInstance().reconnectLogin = ReLoginCallback;
		Login ();
	}

	private void Login ()
	{
		string deviceID = SystemInfo.deviceUniqueIdentifier;     
		string deviceModel = SystemInfo.deviceName;
		
		GLogger.Log ("登录");
		GLogger.Log ("用户：" + MyApp.GetInstance ().userName);
		GLogger.Log ("设备：" + deviceModel + "\nID:" + deviceID);
		GLogger.Log ("平台：" + GlobalConfig.loginPlatform);
		
		// An SDK platform, when present, handles login itself; otherwise the stored name,
		// password, mid, token and saved serverId go to LoginDataReq. Both report to
		// LoginEventCallback.
		BaseSDKPlatform instance = SDKPlatformFactory.GetInstance ().GetSDKPlatform ();
		if (instance != null) {
			instance.SDKLoginGame (LoginEventCallback);
		} else {
			LoginDataReq.GetInstance ().GetLoginInf (MyApp.GetInstance ().userName, MyApp.GetInstance ().pwd, MyApp.GetInstance ().mid, MyApp.GetInstance ().token, PlayerPrefsManager.GetInstance ().playerData.serverId, LoginEventCallback);
		}
	}
	

	/// <summary>
	/// Empties the card, prop, pill and chat caches before logging in again. isRelogin makes the
	/// player-data callback replay pending requests instead of restarting the guide.
	/// </summary>
	private void ReLoginCallback ()
	{
		CardDataManager.GetInstance ().ClearAll ();
		PropDataManager.GetInstance ().ClearAll ();
		PillDataManager.GetInstance ().ClearAll ();
		ChatDataManager.GetInstance ().ClearnAll ();
		
		isRelogin = true;
		this.Login ();
	}
	
	
	private void LoginEventCallback (EventBase eb)
	{
		string eventName = eb.eventName;
		object eventValue = eb.eventValue;
		// Only enter responses with a value are handled. Status 1 returns early into loginSuccess;
		// statuses 2 to 6 show a tip, and statuses 0 to 6 other than 1 reset the access view.
		if ("connector.entryHandler.enter".Equals (eventName) && eventValue != null) {
			CommonResult<LoginData> cr = (CommonResult<LoginData>)eventValue;
			int loginState = cr.data.status;
			switch (loginState) {
			case 0:
				GLogger.Log ("UserName is null");
				gameObject.GetComponent<LoginAccessView> ().Init ();
				break;
			case 1:
				GLogger.Log ("login sucess");
				GlobalConfig.isRelogin = true;
				
				loginSuccess (cr.data);
				
				return;
			case 2:
				GLogger.Log ("password error");
				GameUtils.showTipsMsg ("用户名或密码错误", 2f);
				gameObject.GetComponent<LoginAccessView> ().Init ();

				break;
			case 3:
				GLogger.Log ("password is wrong");
				GameUtils.showTipsMsg ("用户不存在", 2f);
				gameObject.GetComponent<LoginAccessView> ().Init ();
				break;
			case 4:
				GLogger.Log ("password is wrong");
				GameUtils.showTipsMsg ("用户帐号异常", 2f);
				gameObject.GetComponent<LoginAccessView> ().Init ();
				break;
			case 5:
				GLogger.Log ("password is wrong");
				GameUtils.showTipsMsg ("服务器登录异常需要重新登录", 2f);
				gameObject.GetComponent<LoginAccessView> ().Init ();
				break;
			
			case 6:
				GLogger.Log ("server over load");
				GameUtils.showTipsMsg ("服务器人数已满，请选择其他服务器", 2f);
				gameObject.GetComponent<LoginAccessView> ().Init ();
				break;
			}
		}
		// Reached by every outcome except success, including unknown statuses and other event
		// names.
		gameObject.SetActive (true);
	}

	void loginSuccess (LoginData data)
	{
				
		// Without a player nothing is registered and no player data is requested.
		if (data.player == null) {
			GLogger.LogError ("the server player is null!");
            return;
		}
		// The returned token replaces the stored one only when it is non-empty and loginPlatform
		// is 116.
		if(data.token != string.Empty && GlobalConfig.loginPlatform == 116){
			MyApp.GetInstance ().token = data.token; 
		}
		playerDataManager.registerPushData ();
		playerDataManager.registerStatusPushData ();
		messageDataManager.messagePushData ();
		TaskDataManager.GetInstance ().RegisterTaskPushData ();
		ChatDataManager.GetInstance ().registerPushData ();
		SplendidActivityDataManager.GetInstance ().RegisterPushData ();
		InitPlayerData (data.player.playerId);
		playerDataManager.SetPlayerInfo (data.player);

		

		string serverId = PlayerPrefsManager.GetInstance ().playerData.serverId.ToString ();
		string serverName = PlayerPrefsManager.GetInstance ().playerData.servername;
		PlayerPrefsManager.GetInstance ().playerData.SetPlayerId (data.player.playerId);
		PlayerPrefsManager.GetInstance ().SetData ();
		// A null nickname becomes a single space before it goes into the SDK role data below.
		if (data.player.nickname == null) {
			data.player.nickname = " ";
		}
		RegisterPush rp = new RegisterPush ();
		rp.RegisterFactionFirePushData ();
		rp.RegisterFactionDismissPushData ();
		rp.RegisterAddFriendsPushData ();

		// Role and zone details reach the SDK only when a platform exists.
		BaseSDKPlatform instance = SDKPlatformFactory.GetInstance ().GetSDKPlatform ();
		if (instance != null) {
			LitJson.JsonData jd = new LitJson.JsonData ();
			jd ["roleId"] = data.player.playerId.ToString ();
			jd ["roleName"] = data.player.nickname;
			jd ["roleLevel"] = data.player.level.ToString ();
			jd ["zoneId"] = serverId;
			jd ["zoneName"] = serverName;
			instance.enterGameCallSkdMethod (jd);
		}
        
	}



	private void InitPlayerData (int userId)
	{
		GLogger.Log ("InitPlayerData   InitPlayerData   " + userId);
		PlayerDataReq.GetInstance ().GetPlayerData (userId, InitData4PlayerRequestCallback);
                
	}
	
	
	/// <summary>
	/// Handles only getPlayer responses that carry a value. Chat history is converted to push form
	/// and added to the chat list, and the rest is spread across the data managers by
	/// InitData4Player.
	/// </summary>
	private void InitData4PlayerRequestCallback (EventBase eb)
	{
		string eventName = eb.eventName;
		object eventValue = eb.eventValue;
		if ("logic.playerHandler.getPlayer".Equals (eventName) && eventValue != null) {
			CommonResult<PlayerInfoWhenLogin> cr = (CommonResult<PlayerInfoWhenLogin>)eventValue;
			PlayerDataManager.GetInstance ().openServerDate = cr.data.openServerDate;
			List<ChatData> chatInfo = cr.data.chatInfo;
			if (chatInfo != null) {
				for (int i = 0; i < chatInfo.Count; i++) {
					ChatDataPush tempChatData = ChatDataManager.GetInstance ().DatatoPush (cr.data.chatInfo [i]);
					ChatDataManager.GetInstance ().AddMsg (tempChatData);
				}
			}
			GLogger.Log ("重新连接"); 
			PlayerDataManager.GetInstance ().islogin = true;
			HomeTipsManager.GetInstance ().istarGiftStatus = cr.data.starGiftStatus == 0 ? false : true;
			InitData4Player (cr.data);
			MessageDataManager.GetInstance ().setMessageList (cr.data.mails);
			if (isRelogin) {
				isRelogin = false;
				ConnectionManager.GetInstance ().ReRequest ();
			} else {
				// First login: currGuideId comes from the player's guide field and is forced to -1
				// when guides are off. Guide 1 calls hiddenProgress if it is set. Any id other
				// than -1 that is below 10011 turns on isDisplayBillboard, so 500 does and 10011
				// does not. With guides off, showGuide calls guildFinishCallBack at once.
				MyApp.GetInstance ().currGuideId = playerDataManager.GetPlayerInfo ().guide;
				
				PlayerDataManager.GetInstance().GetPlayerInfo().activityStatus = cr.data.activityStatus;
				if(!GlobalConfig.isShowGuide)
				{
					MyApp.GetInstance ().currGuideId = -1;
				}
				else if(hiddenProgress != null && MyApp.GetInstance().currGuideId == 1)
				{
					hiddenProgress();
				}
				if(MyApp.GetInstance().currGuideId != -1&&MyApp.GetInstance().currGuideId<10011){
				PlayerDataManager.GetInstance().isDisplayBillboard = true;
				}
					GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId,guildFinishCallBack);
			}
			
		}
	}

	/// <summary>
	/// Copies the login payload into the data managers. Home tip flags 1, 3 and 4 are set from
	/// hasInvitee, hasNewFightReport and getHasGift.
	/// </summary>
	private void InitData4Player (PlayerInfoWhenLogin data4Player)
	{
		PlayerDataManager.GetInstance ().SetEliteResetTimes (data4Player.eliteResetTimes);
		PlayerDataManager.GetInstance ().SetHuiShenDanTimes (data4Player.HSDTimes);
		PlayerDataManager.GetInstance ().soulForceTimes = data4Player.soulForceTimes;
		PlayerDataManager.GetInstance ().SetFreeCardLeftTime (data4Player.freeDrawTime);
		PlayerDataManager.GetInstance ().SetStatus (data4Player);
		PillDataManager.GetInstance ().SetPillDataList (data4Player.pills);
		BattleArrayDataManager.GetInstance ().SetOrderedBattleArray (data4Player.orderedBattleArray);
		
		CardDataManager.GetInstance ().AddCardsInPackage (data4Player.cards);
		CardDataManager.GetInstance ().AddExpCardInPackage (data4Player.expCards);
		SutraDataManager.GetInstance ().SetPackageSutras (data4Player.sutras);
		PropDataManager.GetInstance ().SetPackagProps (data4Player.props);
		FusionDataManager.GetInstance ().SetPlayerFusion (data4Player.fusions);
		PlayerDataManager.GetInstance ().SetFormArray (data4Player.forms, 1);
		PlayerDataManager.GetInstance ().SetPackageData (data4Player.knapsack);
		PlayerDataManager.GetInstance ().SetTaskAwardData (data4Player.taskReward);
		BattleArrayDataManager.GetInstance ().InitBattleArrayData ();
		
		FactionDataManager.GetInstance ().GetFactionData ().factionId = data4Player.factionId;
		HomeTipsManager.GetInstance ().SetHasNewMsgFlag (1, data4Player.hasInvitee == 0 ? false : true);
		HomeTipsManager.GetInstance ().SetHasNewMsgFlag (3, data4Player.hasNewFightReport == 0 ? false : true);
		
		SpriteSkillDataManager.GetInstance ().SetSpriteSkill (data4Player.lingqiSkill);
		SpriteSkillDataManager.GetInstance ().SetEquipedSpriteSkill (data4Player.equipLingqiSkill);
		
		HomeTipsManager.GetInstance ().SetHasNewMsgFlag (4, data4Player.getHasGift > 0);

		
		playerDataManager.GetPlayerInfo ().contribute = data4Player.contribute;
		playerDataManager.GetPlayerInfo ().reputation = data4Player.reputation;
		
		playerDataManager.monthCardLeftDay = data4Player.monthCardLeftDay;
		
		PlayerDataManager.GetInstance ().GetIllustrationHistory ();
	}

	/// <summary>
	/// When the current record has viewId 0 and a positive guidePrefabId, view 3 is made current
	/// and the guide advances with click name "Login". Otherwise a loading tip is shown and the
	/// Home scene is loaded.
	/// </summary>
	private void guildFinishCallBack ()
	{
			GuideData  mGuideData = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);
			if (mGuideData != null && mGuideData.viewId == 0 && mGuideData.guidePrefabId > 0) {
				GuideController.GetInstance ().curViewId = 3;
				GuideController.GetInstance ().nextGuide ("Login");
			} else {
				NetDataRequestTip.showLoading ();
				SceneSwitch.GetInstance ().toHome ();
			}
	}
}
