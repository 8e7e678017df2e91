/*
 * Uses the inherited iOS init and login paths and forwards login replies unchanged, while payment
 * and game-server login do nothing.
 */
using Glogger;
public class IAppleSDKPlatform : BaseIOSSDKPlatform
{

	public override void SDKLoginCallback4IOS (string result)
	{
		base.SDKLoginCallBack (result);
	}
	
	public override void SDKPay(LitJson.JsonData payParam)
	{
		
	}
	
	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
	}
}
