/*
 * Bridges the game to a native channel SDK whose login reply, split on '*', supplies userName,
 * loginTime and token to the MyApp singleton. SDKLoginGame then sends those three values to the
 * server through GetKuGouLoginInf.
 */
using LitJson;

public class KuGouSDKPlatform : BaseSDKPlatform
{
	public KuGouSDKPlatform () : base()
	{
	}

	public override void SDKLoginCallBack(object value)
	{//true*userName*loginTime*token*mobile*channelId
		GLogger.Log("sdk log KuGouSDKPlatform SDKLoginCallBack "+value);
		string str = (string)value;
		
		string[] data = str.Split('*');
		GLogger.Log("sdk log KuGouSDKPlatform str "+str.Length+" "+str);
		// Of the six parts in the format shown above, only indices 1 to 3 (userName, loginTime and
		// token) are stored.
		if(data[0]=="true")
		{
			MyApp.GetInstance().userName = data[1];
			MyApp.GetInstance().loginTime = data[2];
			MyApp.GetInstance().token = data[3];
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
		GLogger.Log("sdk log KuGouSDKPlatform SDKLoginGame ");
		// userName comes first in this call, before the platform name.
		NetManager.LoginDataReq.GetInstance().GetKuGouLoginInf(MyApp.GetInstance().userName, LoginConst.KUGOU.ToString(), MyApp.GetInstance().loginTime ,PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,LoginEventCallback);
	}

	public override void enterGameCallSkdMethod (JsonData json)
	{
		GLogger.Log("sdk log KuGouSDKPlatform enterGameCallSkdMethod");
		// The JSON argument is not used; the native call carries no arguments.
		UnityCallSDKMethod("getEnterGameStatics");
	}
}
