/*
 * Handles DCN login and payment on Android outside the BaseSDKPlatform hierarchy. The requests
 * call methods on the current Unity activity. Results arrive as strings at LoginDCN and
 * RechargeDcnCallback. The login reply is split into fields, stored in MyApp and saved to player
 * prefs, and then loginDCNCallBack runs.
 */
using UnityEngine;
using Glogger;
using HutongGames.PlayMaker;

//DCN
public class DCNPlatform : MonoBehaviour 
{
    private string platform;
    private string name;
    private long openId;
    private string token;
    private string nickname;

	public delegate void LoginDCNCallBack();
	public LoginDCNCallBack loginDCNCallBack;

	public delegate void RechargeDCNCallBack(bool isSuccess);
	public RechargeDCNCallBack rechargeDCNCallBack = null;

	public void DCNLogin()
    {
        GLogger.Log("");
        using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("loginWithDCN");
            }
        }
    }
	
    /// <summary>
    /// Each field after the first sits inside double quotes. For example, a*"n"*"42"*"t"*"nk" gives
    /// platform a, name n, openId 42, token t and nickname nk.
    /// </summary>
    void LoginDCN(string str)
    {
        char[] separator = { '*' };
        char[] separator1 = { '"' };
        string[] strList = str.Split(separator);
        if (strList.Length > 0)
        {
            platform = strList[0];
            name = strList[1].Split(separator1)[1];
            openId = long.Parse(strList[2].Split(separator1)[1]);
            token = strList[3].Split(separator1)[1];
            nickname = strList[4].Split(separator1)[1];
        }
        GLogger.Log("登陆成功回调");

		MyApp.GetInstance().mid = openId;
		MyApp.GetInstance().token = token;

		// The saved account is the numeric openId as text, and the saved password is the token.
		PlayerPrefsManager.GetInstance().playerData.account = MyApp.GetInstance().mid.ToString();
		PlayerPrefsManager.GetInstance().playerData.password = MyApp.GetInstance().token;
		GameUtils.SetPlayerPrefs();

		// Records DCN as the active login platform in the global config.
		GlobalConfig.loginPlatform = (int)GlobalData.LoginPlatform.DCN;

		if(loginDCNCallBack != null)
		{
			loginDCNCallBack.Invoke();
		}
	}

	public void GotoDcnPay(string productName, string extInfo, int productPrice){
		string productNamej = productName;
		string productPricej = productPrice.ToString();
		using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The first argument is always an empty string. The price is sent as decimal text,
				// so 600 becomes "600".
				jo.Call("gotoDcnPay",string.Empty, productNamej, extInfo, productPricej);
			}
		}
	}

	void RechargeDcnCallback(string _str)
    {
		// Only the exact text "true" counts as success. "True" or "1" is treated as failure.
		bool isSuccess = _str == "true";

		if(rechargeDCNCallBack != null)
		{
			rechargeDCNCallBack.Invoke(isSuccess);
		}
    }


}
