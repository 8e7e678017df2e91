/*
 * Wandoujia adapter. The login reply has the form true*user*token and both values are stored in
 * MyApp. The game-server login sends the token and the user name. Payment calls the Java gotoPay
 * method.
 */
using UnityEngine;
using Glogger;

public class WanDouJiaSDKPlatform : BaseSDKPlatform
{
	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log WanDouJiaSDKPlatform SDKLoginCallBack");
		
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log WanDouJiaSDKPlatform str " + str.Length);
			
			// For example, true*u1*tk gives userName u1 and token tk. Fewer than three parts, or a
			// first part other than true, is a failure. Null does nothing.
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
		GLogger.Log("sdk log WanDouJiaSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_WanDouJia+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , MyApp.GetInstance().userName, LoginEventCallback);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		GLogger.Log("sdk log WanDouJiaSDKPlatform SDKPay "+payParam.ToJson());

		string productName = payParam["productName"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		
		// Java gotoPay receives name, price and order number in that order.
		UnityCallSDKMethod ("gotoPay", productName , productPrice , orderNo);
	}
}
