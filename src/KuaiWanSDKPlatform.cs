/*
 * Bridges the game to a native channel SDK whose login reply is split on '&' rather than '*'. The
 * token it yields is kept on the MyApp singleton. SDKLoginGame sends it to the server, and it is
 * passed again as the first argument of the native pay call. On entering the game, the zone id
 * from the supplied JSON is reported to the native side.
 */
using System;
using LitJson;

public class KuaiWanSDKPlatform : BaseSDKPlatform
{
	string key = "YOUR_KUAIWAN_APP_KEY";
	public KuaiWanSDKPlatform () : base()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log KuaiWanSDKPlatform SDKLoginCallBack "+value);
		string str = (string)value;
		
		string[] data = str.Split('&');
		GLogger.Log("sdk log KuaiWanSDKPlatform str "+str.Length+" "+str);
		// "true&t9" gives two parts and stores "t9". A reply using '*' stays a single part and
		// fails.
		if(data.Length>1&&data[0]=="true")
		{
			MyApp.GetInstance().token = data[1];
			base.SDKLoginCallBack(value);
		}
		else
		{
			base.SDKLoginCallBack(null);
			GameUtils.showTipsMsg ("登录失败");
		}
	}

	public override void SDKLoginGame (EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log KuaiWanSDKPlatform SDKLoginGame ");
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.KUAIWAN.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,LoginEventCallback);

	}

	public override void SDKPay(JsonData payParam                              )
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log KuaiWanSDKPlatform SDKPay "+payParam.ToJson());
		
		string price = payParam ["productPrice"].ToString();
		string productName = payParam ["productName"].ToString();
		string productId = payParam ["productId"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		// serverId comes from the saved player prefs, not from payParam.
		UnityCallSDKMethod("gotoPay",MyApp.GetInstance().token,PlayerPrefsManager.GetInstance().playerData.serverId.ToString(),price,productName,orderNo,productId);
	}

	public override void enterGameCallSkdMethod (JsonData json)
	{
		GLogger.Log("sdk log KuaiWanSDKPlatform enterGameCallSkdMethod"+json.ToJson());
		string id = json["zoneId"].ToString();
		UnityCallSDKMethod("getEnterGameStatics",id);
	}
}
