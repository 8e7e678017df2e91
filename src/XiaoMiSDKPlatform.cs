/*
 * Xiaomi adapter. Init reports success at once. The login reply has the form true*user*token, and
 * the game-server login sends the token and the user name. Payment uses the base gotoPay call.
 */
using UnityEngine;
using Glogger;

public class XiaoMiSDKPlatform : BaseSDKPlatform
{
	public override void SDKInit ()
	{
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKInit");

		InitCallback(true);
	}

	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log XiaoMiSDKPlatform str " + str.Length);
			
			// For example, true*u1*tk gives userName u1 and token tk. Any other shape is reported
			// as a failure. Null does nothing.
			string[] str1 = str.Split('*');
			
			if(str1.Length > 2 && "true"==str1[0])
			{
				MyApp.GetInstance().userName = str1[1];
				MyApp.GetInstance().token = str1[2];
				base.SDKLoginCallBack(value);
			}
			else
			{
				base.SDKLoginCallBack(null);
				GameUtils.showTipsMsg("登录失败" , 2);
			}
		}
	}
	
	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_XiaoMi+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , MyApp.GetInstance().userName, LoginEventCallback);
	}
}
