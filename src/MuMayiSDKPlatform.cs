/*
 * Bridges the game to a native channel SDK. Init is reported as succeeded right after the native
 * call. Login stores userName and token on the MyApp singleton for SDKLoginGame to send to the
 * server. SDKPay adds the server id, nickname and level to the order fields.
 */
using LitJson;


public class MuMayiSDKPlatform : BaseSDKPlatform
{

	public MuMayiSDKPlatform() : base()
	{
	}
	public override void SDKInit()
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKInit");
		this.UnityCallSDKMethod("gotoInit");
		this.InitCallback(true);
	}



	//登录接口跳过
	public override void SDKLogin()
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLogin skip");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log MuMayiSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');
			// "true*u1*t9" gives three parts and stores both values. Fewer than three parts fails.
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
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance ().GetLoginInf (LoginConst.MUMAYI.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
		
	}

	//支付裸接口
	public override void SDKPay(JsonData payParam                              )
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log MuMayiSDKPlatform SDKPay "+payParam.ToJson());
		
		string price = payParam ["productPrice"].ToString();
		string productName = payParam ["productName"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		Player p = PlayerDataManager.GetInstance().GetPlayerInfo ();
		// serverId comes from the saved prefs; nickname and level come from the current player
		// record.
		this.UnityCallSDKMethod("gotoPay",productName,price,orderNo,PlayerPrefsManager.GetInstance().playerData.serverId.ToString(),p.nickname,p.level);
	}
}
