/*
 * Bridges the game to a native channel SDK. Login yields a token stored on the MyApp singleton,
 * and SDKLoginGame sends it to the server. SDKPay passes that token, plus player data and a fixed
 * callback address, to the native pay call. The native side can also close the application through
 * QuitGameCallBack.
 */
using System;
using LitJson;

public class SDK360Platform : BaseSDKPlatform
{
	/// <summary>
	/// Passed as the cbUrl argument of every pay call.
	/// </summary>
	string callBackUrl = "http://www.gamehost.example/api/trade/callBack360";
	public SDK360Platform () : base()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDK360Platform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log SDK360Platform SDKLoginCallBack "+str);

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
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.SDK360.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam                              )
	{
		GLogger.Log("sdk log SDK360Platform SDKLoginCallBack"+payParam.ToString ());
		string productName = payParam ["productName"].ToString();		
		string orderNo = payParam ["orderNo"].ToString();	
		string price = payParam ["productPrice"].ToString ();
		string productId = payParam ["productId"].ToString ();

		// userId, nickname and playerId come from the current player record.
		Player p = PlayerDataManager.GetInstance ().GetPlayerInfo ();


		//gotoPay:token,uid,money,productName,productId,cbUrl,playName,playerId,orderNo
		this.UnityCallSDKMethod ("gotoPay",MyApp.GetInstance().token,p.userId,price,productName,productId,callBackUrl,p.nickname,p.playerId.ToString(),orderNo);
	}

	public override void ExitGame()
	{
		this.UnityCallSDKMethod("quitGame");
	}

	/// <summary>
	/// Ignores its argument and closes the application through Unity's Application.Quit.
	/// </summary>
	public void QuitGameCallBack(string n)
	{
		UnityEngine.Application.Quit ();
	}

}
