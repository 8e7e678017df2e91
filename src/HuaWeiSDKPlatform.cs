/*
 * Bridges the game to a native channel SDK. Login yields a token, which is stored on the MyApp
 * singleton for SDKLoginGame to send to the server. Pay forwards the order fields together with a
 * privateKey read from the order JSON.
 */
using LitJson;
public class HuaWeiSDKPlatform:BaseSDKPlatform {

	public HuaWeiSDKPlatform ()
	{

	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log HuaWeiSDKPlatform SDKInit");
		// Success is reported at once without waiting for the kit.
		this.UnityCallSDKMethod("gotoInit");
		this.InitCallback(true);
	}



	//登录接口跳过
	public override void SDKLogin()
	{
		GLogger.Log("sdk log HuaWeiSDKPlatform SDKLogin skip");
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log HuaWeiSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;

			string[] data = str.Split('*');
			GLogger.Log("sdk log HuaWeiSDKPlatform str "+str.Length+" "+str);

			// Only data[1] is used: "true*t9" stores "t9" as the token, while a bare "true" fails
			// the Length > 1 check.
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
		GLogger.Log("sdk log HuaWeiSDKPlatform SDKLoginGame");
		NetManager.LoginDataReq.GetInstance ().GetLoginInf (LoginConst.HUAWEI.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token,  LoginEventCallback);
		
	}
	
	
	//支付裸接口
	public override void SDKPay(JsonData payParam                                                               )
	{
		GLogger.Log("dev test HuaWeiSDKPlatform SDKPay");
		
		string productName = payParam["productName"].ToString();
		string price = payParam ["productPrice"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		string privateKey = payParam["privateKey"].ToString();
		

		
		// productName fills both the first and the third positional slots, and privateKey is
		// passed through as read from payParam.
		this.UnityCallSDKMethod("gotoPay",productName,price,productName,orderNo,privateKey);
	}
}
