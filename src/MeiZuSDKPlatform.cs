/*
 * Bridges the game to a native channel SDK. Login stores userName and token on the MyApp singleton
 * for SDKLoginGame to use. SDKPay forwards a sign taken from the order JSON, together with the
 * fixed signType and the stored userName.
 */
using LitJson;

public class MeiZuSDKPlatform : BaseSDKPlatform
{
	/// <summary>
	/// Sent as the final pay argument, alongside sign. It is static, so every instance shares it.
	/// </summary>
	private static  string signType = "md5";

	public MeiZuSDKPlatform() : base()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log MeiZuSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log MeiZuSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');
			// "true*user*token" is needed; for example, "true*u1*t9" stores "u1" and "t9".
			if(data.Length>2&&data[0]=="true")
			{
				MyApp.GetInstance().userName = data[1];
				MyApp.GetInstance().token = data[2];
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
		GLogger.Log("sdk log MeiZuSDKPlatform SDKLoginGame");
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.MEIZU.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,MyApp.GetInstance().userName,LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam                              )
	{


		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log MeiZuSDKPlatform SDKPay "+payParam.ToJson());
		string orderNo = payParam ["orderNo"].ToString();
		string price = payParam ["productPrice"].ToString();
		string productId = payParam ["productId"].ToString();
		string productName = payParam ["productName"].ToString();
		// Read as-is from payParam; this code does not compute it.
		string sign = payParam ["sign"].ToString();


		// userName is the value stored by SDKLoginCallBack, not a field of payParam.
		UnityCallSDKMethod("gotoPay",orderNo,price,productId,productName,MyApp.GetInstance().userName,sign,signType);
	}
}
