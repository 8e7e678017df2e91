/*
 * Bridges the game to a native channel SDK that supplies only a user name at login. SDKLoginGame
 * sends that name to the server with an empty token. Pay and exit are forwarded through
 * UnityCallSDKMethod. The native side can also report its music switch through SDKMusicCallBack,
 * which rewrites the saved audio prefs, starts or stops sound, and saves the prefs.
 */
using LitJson;

public class MiGuSDKPlatform : BaseSDKPlatform
{

	public MiGuSDKPlatform() : base()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log MiGuSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log MiGuSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');
			// "true*u1" stores "u1" as userName. The token on MyApp is left untouched.
			if(data.Length>1&&data[0]=="true")
			{
				MyApp.GetInstance().userName = data[1];

				base.SDKLoginCallBack(value);
			}
			else
			{
				base.SDKLoginCallBack(null);
				GameUtils.showTipsMsg ("登录失败");
			}
		}
	}

	public override void SDKLoginGame (EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log MiGuSDKPlatform SDKLoginGame");
		// The token argument is always an empty string for this platform.
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.MIGU.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,"",MyApp.GetInstance().userName,LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam                              )
	{


		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log MiGuSDKPlatform SDKPay "+payParam.ToJson());
		string productId = payParam ["productId"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		string productName = payParam ["productName"].ToString();
		string price = payParam ["productPrice"].ToString();

		UnityCallSDKMethod("gotoPay",productId,orderNo,productName,price);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log MiGuSDKPlatform ExitGame");
		this.UnityCallSDKMethod("quitGame");
	}



	public void SDKMusicCallBack(object value)
	{

		GLogger.Log("sdk log MiGuSDKPlatform SDKMusicCallBack "+value);

			// Expects "true" or "false"; bool.Parse throws FormatException on other text.
			bool isOpen = bool.Parse((string)value);

			if(isOpen)
			{

				// In these prefs, 0 means on and 1 means off, the inverse of the bool received.
				PlayerPrefsManager.GetInstance().playerData.isPlayMusic = 0;
				PlayerPrefsManager.GetInstance().playerData.isPlayEffect = 0;

				AudioManager.GetInstance().PlayWhichMusic(AudioConst.MUSIC_UI);
				AudioManager.GetInstance().TurnOnEffect();
			}
			else 
			{

			
				PlayerPrefsManager.GetInstance().playerData.isPlayMusic = 1;
				PlayerPrefsManager.GetInstance().playerData.isPlayEffect = 1;

				AudioManager.GetInstance().CloseBGMusic();
				AudioManager.GetInstance().TurnOffEffect();
			}
					
		// Saves the updated prefs after either branch.
		GameUtils.SetPlayerPrefs();

	}
	
}
