/*
 * UC adapter that calls the UCGameSdk wrapper directly instead of Java activity methods. Init
 * applies the UCConfig settings. The login reply is stored as MyApp.sid and later passed to
 * GetUCLoginInf. Exit is handed to the SDK instead of the base confirmation dialog.
 */
using UnityEngine;
using Glogger;
using HutongGames.PlayMaker;
using UCPlatform;
using UCCallback;


public class UCSDKPlatform : BaseSDKPlatform
{
	/// <summary>
	/// Unlike the base, this does not call InitCallback itself.
	/// </summary>
	public override void SDKInit ()
	{
		GLogger.Log("sdk log UCSDKPlatform SDKInit ");
		
		UCGameSdk.setLogLevel(UCConfig.logLevel);
		UCGameSdk.setOrientation(UCConfig.orientation);
		//设置登录界面是否自己实现 
		UCGameSdk.setLoginUISwitch(UCConfig.loginUISwitch);
		//最后调用以下方法进行初始化 
		UCGameSdk.initSDK(UCConfig.debugMode, UCConfig.logLevel, UCConfig.cpid, UCConfig.gameid, UCConfig.serverid, UCConfig.servername, UCConfig.enablePayHistory,UCConfig.enableLogout);
		
	}

	public override void SDKLogin ()
	{
		GLogger.Log("sdk log UCSDKPlatform SDKLogin");

		UCGameSdk.login(false,string.Empty);//包含默认界面


	}
	
	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log UCSDKPlatform SDKLoginCallBack");


		// Unlike most channels, a null value is still passed to the base, so the login delegate
		// receives false.
		if(value!=null)
		{
			string str = (string)value;

			GLogger.Log("sdk log UCSDKPlatform SDKLoginCallBack "+str.Length);
			MyApp.GetInstance().sid = str;
		}
		
		base.SDKLoginCallBack (value);
	}
	
	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log UCSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetUCLoginInf(MyApp.GetInstance().sid , ((int)GlobalData.LoginInt.Login_UC).ToString() , PlayerPrefsManager.GetInstance().playerData.serverId, LoginEventCallback);
	}
	
	public override void enterGameCallSkdMethod(LitJson.JsonData param)
	{
		GLogger.Log("sdk log UCSDKPlatform enterGameCallSkdMethod");

		UCGameSdk.submitExtendData("loginGameRole" , param.ToJson());
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		if(payParam == null)
		{
			GLogger.LogError("pay param is null ！");
			return;
		}
		
		GLogger.Log("sdk log UCSDKPlatform SDKPay "+payParam.ToJson());
		
		string orderNo = payParam["orderNo"].ToString();
		
		// The price is parsed as a float, so "6.00" becomes 6.0. The order number fills two
		// arguments of the pay call.
		float productPrice = float.Parse(payParam["productPrice"].ToString());
		UCGameSdk.pay(false,productPrice, 0, string.Empty , string.Empty , string.Empty , orderNo , orderNo, string.Empty);
		
	}
	
	public override void ExitGame ()
	{
		GLogger.Log("sdk log UCSDKPlatform ExitGame");
		// Replaces the base confirmation dialog and Application.Quit with the SDK's own exit.
		UCGameSdk.exitSDK();
	}
}
