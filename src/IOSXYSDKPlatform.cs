/*
 * iOS adapter that derives straight from BaseSDKPlatform and declares its own native imports with
 * explicit entry points. The login reply is parsed into MyApp.mid and token, which SDKLoginGame
 * later sends to the game server. Pay and exit replies also come back as strings from the native
 * side. An exit reply always returns the player to the login scene.
 */
using UnityEngine;
using Glogger;
using System.Runtime.InteropServices;

public class IOSXYSDKPlatform : BaseSDKPlatform
{
	[DllImport("__Internal", EntryPoint="SendInitMsg2SDK")]
	public static extern void SendInitMsg2SDK();
	[DllImport("__Internal", EntryPoint="SendLoginMsg2SDK")]
	public static extern void SendLoginMsg2SDK();
	[DllImport("__Internal", EntryPoint="SendPayMsg2SDK")]
	public static extern void SendPayMsg2SDK(string productName, string productPrice, string orderNo);

	void Start()
	{
		GLogger.Log ("sdk log IOSXYSDKPlatform script be loaded");
	}

	public override void SDKInit ()
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKInit");

		SendInitMsg2SDK();
	}

	public void InitCallback4IOS(string result)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKInitCallback " + result);
		
		base.InitCallback (true);
	}

	public override void SDKLogin ()
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKLogin");
		
		SendLoginMsg2SDK ();
	}
	
	public void SDKLoginCallback4IOS(string result)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKLoginCallback4IOS");

		// Expected format is 1#mid#token. For example, 1#10086#abc gives mid 10086 and token abc,
		// and any extra parts are ignored. long.Parse needs the mid part to be an integer.
		string[] str1 = result.Split('#');
		
		if(str1.Length > 2 && "1"==str1[0])
		{
			MyApp.GetInstance().mid = long.Parse(str1[1]);
			MyApp.GetInstance().token = str1[2];
			GLogger.Log("sdk log IOSXYSDKPlatform userName: " + MyApp.GetInstance().mid);

			base.SDKLoginCallBack(result);
		}
		else
		{
			// Passing null makes the base report false and keep the login delegate registered for
			// a retry.
			base.SDKLoginCallBack(null);
			GameUtils.showTipsMsg("登录失败" , 2);
		}
	}
	
	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKLoginGame");
		GLogger.Log("sdk log IOSXYSDKPlatform userName: " + MyApp.GetInstance().mid);
		
		// The login type enum is sent as its decimal text, and the mid is sent as text as well.
		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_IosXY+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , MyApp.GetInstance().mid + "", LoginEventCallback);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("jdoe test IOSXYSDKPlatform SDKPay "+payParam.ToJson());
		//productPrice productName orderNo
		string productPrice = payParam["productPrice"].ToString();
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		
		// The native function takes name, price, order number in that order.
		SendPayMsg2SDK(productName, productPrice, orderNo);
	}
	
	public void SDKPayCallback4IOS(string result)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKPayCallback4IOS " + result);

		// The raw result string goes to the recharge delegate unparsed.
		base.SDKPayCallBack (result);
	}
	
	/// <summary>
	/// Declares its own BackToLogin with the same steps as the base class version.
	/// </summary>
	public void BackToLogin(){
		AudioManager.GetInstance ().PlayWhichEffect ((int)GlobalData.EffectAudioType.ExitGameBtn);
		
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		
		GameUtils.ClearAllData();
		
		SceneSwitch.GetInstance().toLogin();
		
		Destroy(gameObject.transform.parent.gameObject);
		Destroy(HomeBGCache.GetInstance().gb);
		Destroy(PublicGameObject.publicGameObj);
	}
	//退出游戏结果回调
	public void SDKExitCallback4IOS(string result)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKExitCallback4IOS " + result);
		// Whatever the result, the player is sent back to login. The string is only logged.
		BackToLogin();
	}
}
