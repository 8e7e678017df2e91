/*
 * Amigo adapter. The login reply has the form user&token and is stored in MyApp. Both parts go to
 * the game server. Payment calls the Java gotoPay method with the API key.
 */
using UnityEngine;
using Glogger;
using HutongGames.PlayMaker;

public class SDKAmigoPlatform : BaseSDKPlatform
{
	public string apikey = "YOUR_AMIGO_API_KEY";
	/// <summary>
	/// A null value returns without calling the base, so the login delegate is not invoked. For
	/// example, alice&amp;t1 gives userName alice and token t1. a&amp;b&amp;c has three parts and
	/// is treated as a failure.
	/// </summary>
	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log SDKAmigoPlatform SDKLoginCallBack");
		
		if(value!=null)
		{
			string str = (string)value;
			Debug.LogError("sdk log SDKAmigoPlatform str " + str.Length);
			
			string[] str1 = str.Split('&');
			
			if(2==str1.Length)
			{
				MyApp.GetInstance().userName = str1[0];
				MyApp.GetInstance().token = str1[1];
				base.SDKLoginCallBack(value);
			}
			else
			{
				base.SDKLoginCallBack(null);
				GameUtils.showTipsMsg("登录失败" , 2);
			}
		}
	}
	
	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_Amigo+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , MyApp.GetInstance().userName, LoginEventCallback);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		GLogger.Log("sdk log SDKOppoPlatform SDKLoginCallBack");
		string orderNo = payParam["orderNo"].ToString();
		string platformOrderNo =  payParam["platformOrderNo"].ToString();
		string privateKey =  payParam["privateKey"].ToString();
		
		// Java gotoPay receives the API key, the order number and the private key in that order.
		UnityCallSDKMethod("gotoPay",apikey,orderNo,privateKey);
		
	}
}
