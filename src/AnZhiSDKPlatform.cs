/*
 * Bridges the game to a native channel SDK through UnityCallSDKMethod. SDKLoginCallBack parses the
 * login string into the MyApp singleton's userName and token. SDKLoginGame later reads both values
 * to request login info from the server, so it has to follow a successful callback. SDKPay reads
 * three order fields and passes them by position to the native pay call.
 */
using LitJson;
public class AnZhiSDKPlatform : BaseSDKPlatform
{
	public AnZhiSDKPlatform() : base()
	{
	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log AnZhiSDKPlatform SDKInit");
		this.UnityCallSDKMethod("gotoInit");
		this.InitCallback(true);
	}



	//登录接口跳过
	public override void SDKLogin()
	{
		GLogger.Log("sdk log AnZhiSDKPlatform SDKLogin skip");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log AnZhiSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log AnZhiSDKPlatform str "+str.Length+" "+str);

			// The expected format is "true*user*token". For example, "true*u1*t9" gives three
			// parts and passes. "false", or a two-part string, fails: nothing is stored and the
			// tip is shown.
			string[] data = str.Split('*');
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
		GLogger.Log("sdk log AnZhiSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance ().GetLoginInf (LoginConst.ANZHI.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
		
	}

	//支付裸接口
	public override void SDKPay(JsonData payParam                              )
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log AnZhiSDKPlatform SDKPay "+payParam.ToJson());
		
		string price = payParam ["productPrice"].ToString();
		string productName = payParam ["productName"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		// The native side reads the arguments by position: name, order number, price.
		this.UnityCallSDKMethod("gotoPay",productName,orderNo,price);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log AnZhiSDKPlatform ExitGame");
		this.UnityCallSDKMethod("quitGame");
	}

}
