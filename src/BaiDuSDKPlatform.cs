/*
 * Connects the game to a native channel SDK. Init and pay are forwarded through
 * UnityCallSDKMethod. The login result supplies only a token, which is kept on the MyApp singleton
 * for SDKLoginGame to send to the server.
 */
using LitJson;
public class BaiDuSDKPlatform:BaseSDKPlatform {
	public BaiDuSDKPlatform ()
	{

	}


	public override void SDKInit()
	{
		GLogger.Log("sdk log BaiDuSDKPlatform SDKInit");
		this.UnityCallSDKMethod("gotoInit");
		this.InitCallback(true);
	}



	//登录接口跳过
	public override void SDKLogin()
	{
		GLogger.Log("sdk log BaiDuSDKPlatform SDKLogin skip");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log BaiDuSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log BaiDuSDKPlatform str "+str.Length+" "+str);
			
			// At least "true*token" is needed. For example, "true*t9" yields two parts, so data[1]
			// is the token; any further parts are ignored.
			string[] data = str.Split('*');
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
		GLogger.Log("sdk log BaiDuSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance ().GetLoginInf (LoginConst.BAIDU.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token,  LoginEventCallback);

	}


	//支付裸接口
	public override void SDKPay(JsonData payParam                                                               )
	{
		GLogger.Log("dev test BaiDuSDKPlatform SDKPay "+payParam.ToJson());
		
		string productName = payParam["productName"].ToString();
		string price = payParam ["productPrice"].ToString();
		string orderNo = payParam ["orderNo"].ToString();

		// The argument order is name, price, order number, and the native side reads them by
		// position.
		this.UnityCallSDKMethod("gotoPay",productName,price,orderNo);
	}
}
