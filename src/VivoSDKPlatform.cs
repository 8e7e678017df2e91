/*
 * Vivo adapter. The login reply has the form true*token and only the token is stored. The
 * game-server login sends the token alone. Payment calls the Java gotoPay method with the order
 * and key fields.
 */
using UnityEngine;
using Glogger;

public class VivoSDKPlatform : BaseSDKPlatform
{
	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log VivoSDKPlatform SDKLoginCallBack");
		
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log VivoSDKPlatform str " + str.Length);
			
			// For example, true*abc gives token abc. A reply starting with false, or one without a
			// '*', is a failure. A null value returns without calling the base.
			string[] str1 = str.Split('*');
			if(str1.Length > 1 && "true"==str1[0])
			{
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
		GLogger.Log("sdk log VivoSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_VIVO+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , LoginEventCallback);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		GLogger.Log("sdk log VivoSDKPlatform SDKPay");
		
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		
		string productPrice = payParam["productPrice"].ToString();
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		string platformOrderNo = payParam["platformOrderNo"].ToString();
		string privateKey = payParam["privateKey"].ToString();
		
		// The product name is sent twice, between the private key and the price, and the game's
		// order number comes last.
		UnityCallSDKMethod ("gotoPay", platformOrderNo , privateKey , productName,productName,productPrice,orderNo);
	}
}
