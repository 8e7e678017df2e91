/*
 * Bridges the game to a native channel SDK whose login reply carries extra verification fields.
 * SDKInit starts native init, and InitCallback(string) relays the reply to initFinishCallBack.
 * SDKLoginCallBack keeps userName and token on the MyApp singleton, and deviceType, imei, r and
 * sign on this instance. SDKLoginGame sends all of them through GetKaoPuLoginInf, so it must
 * follow a successful callback on the same object.
 */
using LitJson;
public class KaoPuSDKPlatform : BaseSDKPlatform
{
	public KaoPuSDKPlatform () : base()
	{

	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log KaoPuSDKPlatform SDKInit");
		UnityCallSDKMethod("gotoInit");
	}

	/// <summary>
	/// bool.Parse accepts "true" or "false" in any letter case and throws FormatException on other
	/// text. Nothing happens if no callback is registered.
	/// </summary>
	public virtual void InitCallback(string value)
	{
		GLogger.Log("sdk log KaoPuSDKPlatform InitCallback");
		if(this.initFinishCallBack != null)
		{
			this.initFinishCallBack(bool.Parse(value));
		}
	}
	
	/// <summary>
	/// These are set only by a successful SDKLoginCallBack. Until then they hold null when
	/// SDKLoginGame reads them.
	/// </summary>
	string deviceType;
	string imei;
	string r;
	string sign;
	public override	void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log KaoPuSDKPlatform SDKLoginCallBack "+value);
		string str = (string)value;

		// The reply is split on '&' and needs seven parts: true&user&token&deviceType&imei&r&sign.
		string[] data = str.Split('&');
		GLogger.Log("sdk log KaoPuSDKPlatform str "+str.Length+" "+str);
		if(data.Length>6&&data[0]=="true")
		{
			MyApp.GetInstance().userName = data[1];
			MyApp.GetInstance().token = data[2];

			deviceType = data[3];
			imei = data[4];

			r = data[5];
			sign = data[6];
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
		GLogger.Log("sdk log KaoPuSDKPlatform SDKLoginGame ");
		// sign is passed before r, the reverse of their order in the login string.
		NetManager.LoginDataReq.GetInstance().GetKaoPuLoginInf(LoginConst.KAOPU.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,MyApp.GetInstance().userName,deviceType,imei,sign,r,LoginEventCallback);

	}

	public override void SDKPay(JsonData payParam                              )
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log KaoPuSDKPlatform SDKPay "+payParam.ToJson());

		string orderNo = payParam ["orderNo"].ToString();
		string price = payParam ["productPrice"].ToString();
		string name = payParam ["productName"].ToString();
		UnityCallSDKMethod("gotoPay",orderNo,price,name,PlayerDataManager.GetInstance().GetPlayerInfo().playerId.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId.ToString());
	}

	public override void enterGameCallSkdMethod (JsonData json)
	{
		GLogger.Log("sdk log KaoPuSDKPlatform enterGameCallSkdMethod"+json.ToJson());
		string name = json["roleName"].ToString();
		string roleId = json["roleId"].ToString();
		UnityCallSDKMethod("getEnterGameStatics",name,roleId);
	}

}
