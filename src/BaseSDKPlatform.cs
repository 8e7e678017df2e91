/*
 * Base adapter for each distribution channel's SDK. Callers set the init, login and recharge
 * delegates and then call SDKInit, SDKLogin or SDKPay. The SDK's reply arrives at the matching
 * callback method, which invokes the delegate. The default requests reach Android through
 * UnityCallSDKMethod. Subclasses override the callbacks to parse a channel-specific login string
 * into MyApp before calling the base version. Exit confirmation and the return to the login scene
 * are also here.
 */
using UnityEngine;
using Glogger;
using HutongGames.PlayMaker;

public class BaseSDKPlatform : MonoBehaviour
{
	public delegate void RechargeFinishCallback(object value);
	public RechargeFinishCallback rechargeFinishCallback;
	
	public delegate void LoginFinishCallBack(bool value);
	public LoginFinishCallBack loginFinishCallBack;

	public delegate void InitFinishCallBack(bool value);
	public InitFinishCallBack initFinishCallBack;

	public virtual void SDKInit ()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKInit");

		// The base has no SDK to wait for, so it reports init success at once.
		InitCallback(true);
	}
	
	public virtual void InitCallback(bool value)
	{
		GLogger.Log("sdk log BaseSDKPlatform InitCallback");
		
		if(initFinishCallBack != null)
		{
			initFinishCallBack.Invoke(value);
		}
	}
	
	public virtual void SDKLogin ()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLogin");
		
		UnityCallSDKMethod("gotoLogin");
	}
	
	public virtual void SDKLoginCallBack(object value)
	{
		GLogger.Log ("sdk log BaseSDKPlatform SDKLoginCallBack");

		if(loginFinishCallBack != null)
		{
			// A null value means failure and yields false. After a success the delegate is
			// cleared, so a later login reply cannot run the same handler again. After a failure
			// it stays set, so a retry can still report.
			loginFinishCallBack.Invoke(value==null?false:true);

			if(value!=null)
			{
				loginFinishCallBack = null;
			}
		}
	}
	
	/// <summary>
	/// Does nothing here. Channel subclasses override it to send the game-server login request that
	/// carries the stored token.
	/// </summary>
	public virtual void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLoginGame");
	}
	
	public virtual void SDKPay(LitJson.JsonData payParam)
	{
		if(payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		
		GLogger.Log("sdk log BaseSDKPlatform SDKPay "+payParam.ToJson());
		
		string orderNo = payParam["orderNo"].ToString();

		string productPrice = payParam["productPrice"].ToString();
		
		// The Java gotoPay method receives the price first and then the order number. The product
		// name is not sent by this default.
		UnityCallSDKMethod("gotoPay",productPrice,orderNo);
	}
	
	public virtual void SDKPayCallBack(object value)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKPayCallBack");

		if(rechargeFinishCallback != null)
		{
			rechargeFinishCallback.Invoke(value);
		}	
	}

	public virtual void enterGameCallSkdMethod(LitJson.JsonData json)
	{
		GLogger.Log ("sdk log BaseSDKPlatform enterGameCallSkdMethod");
	}
	
	public virtual void ExitGame ()
	{
		GLogger.Log("sdk log BaseSDKPlatform ExitGame");

		// The game quits only if the player confirms, through ExitGameCallBack.
		AlertConfirmController.GetInstance().pushAlertMsg("是否退出游戏！",ExitGameCallBack);
	}


	private void ExitGameCallBack(bool isConfirm)
	{
		if(isConfirm)
		{
			Application.Quit();
		}
	}

	public virtual void ChangeAccountCallBack()
	{
		GLogger.Log("jdoe test BaseSDKPlatform ChangeAccountCallBack");
		
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		
		GameUtils.ClearAllData();
		
		Destroy(HomeBGCache.GetInstance().gb);
		
		GameUtils.RemovePublicgameobject();
		
		SceneSwitch.GetInstance().toLogin();
	}

	public void BackToLogin(){
		AudioManager.GetInstance ().PlayWhichEffect ((int)GlobalData.EffectAudioType.ExitGameBtn);
		
		ConnectionManager.GetInstance().ReLoginAndDisconnect();

		GameUtils.ClearAllData();
		
		SceneSwitch.GetInstance().toLogin();
		
		// Destroying the parent also destroys this component's own GameObject with it.
		Destroy(gameObject.transform.parent.gameObject);
		Destroy(HomeBGCache.GetInstance().gb);
		Destroy(PublicGameObject.publicGameObj);
	}
	
	/// <summary>
	/// The args array is passed on as the Java method's arguments. The UnityPlayer class and
	/// activity references are created and disposed on every call.
	/// </summary>
	public void UnityCallSDKMethod(string methodName,params object[] args)
	{
		GLogger.Log("UnityCallSDKMethod======>>>>>> " + methodName);
		
		using(AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call(methodName,args);
			}
		}
	}
}
