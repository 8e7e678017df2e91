/*
 * Yingyonghui adapter. The login reply has the form true*token and the token is stored. The
 * game-server login sends the token alone. Payment calls the Java gotoPay method with price, order
 * number and product id.
 */
using UnityEngine;
using Glogger;

public class YingYongHuiSDKPlatform : BaseSDKPlatform
{

	public override void SDKLoginCallBack (object value)
	{
		GLogger.Log("sdk log YingYongHuiSDKPlatform SDKLoginCallBack");
		
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log YingYongHuiSDKPlatform str " + str.Length);
			
			// For example, true*abc gives token abc. Fewer than two parts, or a first part other
			// than true, is a failure. A null value does nothing.
			string[] str1 = str.Split('*');
			
			if(str1.Length > 1 && "true"==str1[0])
			{
				MyApp.GetInstance().token = str1[1];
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
		GLogger.Log("sdk log YingYongHuiSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetLoginInf((int)GlobalData.LoginInt.Login_YingYongHui+"" , PlayerPrefsManager.GetInstance().playerData.serverId , MyApp.GetInstance().token , LoginEventCallback);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log YingYongHuiSDKPlatform SDKPay "+payParam.ToJson());
		
		string orderNo = payParam["orderNo"].ToString();
		
		string productPrice = payParam["productPrice"].ToString();
		string productId = payParam["productId"].ToString();
		
		// Java gotoPay receives price, order number and product id in that order.
		UnityCallSDKMethod("gotoPay",productPrice,orderNo,productId);
	}
}
