/*
 * Bridges the game to a native channel SDK. Login yields a token stored on the MyApp singleton.
 * SDKLoginGame sends that token to the server, and SDKPay passes the same token, with order and
 * player fields, to the native pay call.
 */
using LitJson;
public class KuPaiSDKPlatform : BaseSDKPlatform
{
	public KuPaiSDKPlatform () : base()
	{

	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log KuPaiSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log KuPaiSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');
			// "true*token" is needed; for example, "true*t9" stores "t9".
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
		GLogger.Log("sdk log KuPaiSDKPlatform SDKLoginGame");
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.KUPAI.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam                              )
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log KuPaiSDKPlatform SDKPay "+payParam.ToJson());
		
		string productId = payParam ["productId"].ToString();
		string price = payParam ["productPrice"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		Player temp = PlayerDataManager.GetInstance().GetPlayerInfo();
		// The token here is the one stored by SDKLoginCallBack. userId and nickname come from the
		// current player record.
		this.UnityCallSDKMethod("gotoPay",MyApp.GetInstance().token,temp.userId,productId,price,orderNo,temp.nickname);
	}

}
