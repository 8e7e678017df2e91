/*
 * Bridges the game to a native channel SDK. Init is reported as succeeded right after the native
 * call, and SDKLogin starts nothing. The login reply fills userName and token on the MyApp
 * singleton for SDKLoginGame. SDKPay forwards the order fields.
 */
using LitJson;
public class SDK4399Platform : BaseSDKPlatform 
{

	public SDK4399Platform () : base()
	{

	}
	
	
	public override void SDKInit()
	{
		GLogger.Log("sdk log SDK4399Platform SDKInit");
		this.UnityCallSDKMethod("gotoInit");
		this.InitCallback(true);
	}
	
	
	//登录接口跳过
	public override void SDKLogin()
	{
		GLogger.Log("sdk log SDK4399Platform SDKLogin skip");
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDK4399Platform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;

			string[] data = str.Split('*');
			GLogger.Log("sdk log SDK4399Platform str "+str.Length+" "+str);

			// "true*user*token" is needed. For example, "true*u1*t9" passes, while "true*u1" has
			// only two parts and fails with the tip shown.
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
		GLogger.Log("sdk log SDK4399Platform SDKLoginGame");
		// Sends the token and userName saved by SDKLoginCallBack.
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.SDK4399.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName,LoginEventCallback);
	}
	

	//支付裸接口
	public override void SDKPay(JsonData payParam                                                               )
	{
		GLogger.Log("dev test SDK4399Platform SDKPay "+payParam.ToJson());
		
		string productName = payParam["productName"].ToString();
		string price = payParam ["productPrice"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		
		// productName fills both the first and the third positional slots.
		this.UnityCallSDKMethod("gotoPay",productName,price,productName,orderNo);
	}
}
