/*
 * Connects an iOS build to a native SDK linked into the app itself ("__Internal"). Init, login and
 * pay requests go out through the three extern functions. Replies come back as strings to the
 * public callback methods, which pass them into the BaseSDKPlatform delegate chain.
 */
using UnityEngine;
using Glogger;
using System.Runtime.InteropServices;

//ios 爱苹果基类
public class BaseIOSSDKPlatform : BaseSDKPlatform
{
	[DllImport("__Internal")]
	public static extern void SendInitMsg2SDK();
	[DllImport("__Internal")]
	public static extern void SendLoginMsg2SDK();
	[DllImport("__Internal")]
	public static extern void SendPayMsg2SDK(string productName, string productPrice, string orderNo);

	public override void SDKInit ()
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKInit");

		SendInitMsg2SDK();
	}

	public void InitCallback4IOS(string result)
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKInitCallback " + result);
		
		// The result string is only logged, so init is reported as successful whatever the native
		// side sends.
		base.InitCallback (true);
	}

	public override void SDKLogin ()
	{
		GLogger.Log("sdk log IOSXYSDKPlatform SDKLogin");
		
		SendLoginMsg2SDK ();
	}
	
	/// <summary>
	/// The raw string goes to the base unparsed, so any non-null reply counts as a successful
	/// login.
	/// </summary>
	public virtual void SDKLoginCallback4IOS(string result)
	{
		base.SDKLoginCallBack (result);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("jdoe test IOSXYSDKPlatform SDKPay "+payParam.ToJson());
		//productPrice productName orderNo
		string productPrice = payParam["productPrice"].ToString();
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		
		// The native function takes name, price, order number in that order, which differs from
		// the order the fields are read above.
		SendPayMsg2SDK(productName, productPrice, orderNo);
	}
}
