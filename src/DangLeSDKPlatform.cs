/*
 * Bridges the game to a native channel SDK whose init result comes back as a separate reply.
 * SDKInit only starts native init, and InitCallback(string) later turns that reply into a call to
 * the base initFinishCallBack. Login stores userName and token on the MyApp singleton, and
 * SDKLoginGame sends them to the server. SDKPay forwards the order fields plus the player's
 * nickname.
 */
using System;
using LitJson;
public class DangLeSDKPlatform : BaseSDKPlatform
{
	public DangLeSDKPlatform () : base()
	{

	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log DangLeSDKPlatform SDKInit");
		UnityCallSDKMethod("gotoInit");
	}

	/// <summary>
	/// This is an overload of the bool version, so a string reply can be received. bool.Parse
	/// accepts "true" or "false" in any letter case and throws FormatException on other text.
	/// Nothing happens if no callback was registered.
	/// </summary>
	public virtual void InitCallback(string value)
	{
		GLogger.Log("sdk log DangLeSDKPlatform InitCallback");
		if(this.initFinishCallBack != null)
		{
			this.initFinishCallBack(bool.Parse(value));
		}
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log DangLeSDKPlatform SDKLoginCallBack");
		if(value!=null)
		{
			string str = (string)value;
			GLogger.Log("sdk log DangLeSDKPlatform str "+str.Length+" "+str);

			string[] data = str.Split('*');

			// Three parts are needed, as in "true*u1*t9".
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
		GLogger.Log("sdk log DangLeSDKPlatform SDKLoginGame");
		NetManager.LoginDataReq.GetInstance().GetLoginInf(LoginConst.DANGLE.ToString(),PlayerPrefsManager.GetInstance().playerData.serverId,MyApp.GetInstance().token,MyApp.GetInstance().userName,LoginEventCallback);


	}




	public override void SDKPay(JsonData payParam)
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		GLogger.Log("sdk log DangLeSDKPlatform SDKPay "+payParam.ToJson());
		
		string price = payParam ["productPrice"].ToString();
		string productName = payParam ["productName"].ToString();
		string orderNo = payParam ["orderNo"].ToString();
		string helpTips = "卡牌当乐服";

		// productName fills two positional slots, followed by price, order number, the fixed
		// helpTips text and the nickname.
		this.UnityCallSDKMethod("gotoPay",productName,productName,price,orderNo,helpTips,PlayerDataManager.GetInstance().GetPlayerInfo().nickname);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log DangLeSDKPlatform ExitGame");
		this.UnityCallSDKMethod("quitGame");
	}

}
