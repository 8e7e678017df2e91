/*
 * Bridges the game to a native channel SDK. Login yields a token that SDKLoginGame sends to the
 * server. SDKPay forwards the order fields, including a privateKey read from the order JSON, to
 * the native pay call.
 */
using LitJson;

public class LenovoSDKPlatform : BaseSDKPlatform
{
	public LenovoSDKPlatform () : base()
	{

	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log LenovoSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log LenovoSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');
			// "true*token" is needed. For example, "true*t9" stores "t9", while "true" alone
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
	}

	public override void SDKLoginGame (EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log LenovoSDKPlatform SDKLoginGame");
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.LENOVO.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam                              )
	{
		GLogger.Log("sdk log LenovoSDKPlatform SDKPay");
		// A null payParam is logged as an error, and no native call is made.
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		string productId = payParam ["productId"].ToString();
		string price = payParam ["productPrice"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		string privateKey = payParam["privateKey"].ToString();
		
		// The positional order is order number, price, product id, key.
		this.UnityCallSDKMethod("gotoPay",orderNo,price,productId,privateKey);
	}

	public override void ExitGame()
	{
		this.UnityCallSDKMethod("quitGame");
	}
}
