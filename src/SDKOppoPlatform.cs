/*
 * OPPO adapter. The whole login reply string is the token. The game-server login sends that token
 * without a user name. Payment and role submission call Java activity methods.
 */
using UnityEngine;
using Glogger;


public class SDKOppoPlatform : BaseSDKPlatform
{
	private string callBackUrl = "http://pay.example:5555/game/api/trade/oppo_cb";
	private int gameId = 0;//oppo奔跑吧精灵 ID

	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log SDKOppoPlatform SDKLoginCallBack");

		// A null value returns without calling the base. An empty string is reported as a failure.
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log SDKOppoPlatform SDKLoginCallBack "+str.Length);
			if (str != string.Empty) {
				MyApp.GetInstance ().token = str;
				base.SDKLoginCallBack (value);
			} else {
				base.SDKLoginCallBack (null);
				GameUtils.showTipsMsg("登录失败" , 2);
			}
		}
	}

	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		NetManager.LoginDataReq.GetInstance ().GetLoginInf ((int)GlobalData.LoginInt.Login_OPPO + "", PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, LoginEventCallback);
	}

	public override void SDKPay(LitJson.JsonData payParam)
	{
		GLogger.Log("sdk log SDKOppoPlatform SDKLoginCallBack"+payParam.ToString());
		string orderNo = payParam["orderNo"].ToString();
		string productName = payParam["productName"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		string productId = payParam["productId"].ToString();
		
		// The order number fills both of the first two positions, followed by price, name and the
		// payment callback URL.
		UnityCallSDKMethod("gotoPay",orderNo,orderNo,productPrice,productName,callBackUrl);
	}
	
	public override void enterGameCallSkdMethod(LitJson.JsonData json)
	{
		string name = json ["roleName"].ToString ();
		// Sends the role name from the JSON together with gameId, which is 0 here.
		UnityCallSDKMethod ("extendInfoSubmit",gameId,name);
	}

}
