/*
 * Account login and registration form, switched between two modes by UpdateUserNameLabel. Type 1
 * fills in saved credentials and hides the confirm field; type 2 clears the fields, shows the
 * confirm field and hides the register button. onButton validates according to the mode: login
 * saves the account and password to preferences at once, while registration posts the form in
 * PlayerRegister and saves only when the server answers code 200. Both successful paths call
 * clickGoBackDelegate and then destroy this view.
 */
using System;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoginPriviviaView : MonoBehaviour
{
	public delegate void ClickGoBackDelegate();

	public UIButton loginButton;

	public UIInput usernameInput;

	public UILabel usernameLabel;

	public UIInput passwordInput;

    public UIInput passwordInput2;

	public UIButton goBackButton;

	private bool isLocked;

	public UILabel titleLabel;

	/// <summary>
	/// 1 means login and 2 means register, matching LoginType; onButton treats any value other than
	/// 1 as register.
	/// </summary>
	public int login_type = 1;

	public UnityEngine.GameObject registerBtn;

	public LoginPriviviaView.ClickGoBackDelegate clickGoBackDelegate;

    public UIGrid passGrid;

	private void Start()
	{
        passGrid.gameObject.SetActive(true);
		// If any required reference is missing, Start returns before wiring handlers, leaving the
		// buttons inert; passGrid is activated before this check.
		if (this.loginButton == null || this.usernameInput == null || this.passwordInput == null || this.goBackButton == null)
		{
			return;
		}
		this.loginButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.onButton);
		this.goBackButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.GoBackButtonHandler);
		this.usernameInput.maxChars = 16;
		UIEventListener.Get(this.registerBtn).onClick = new UIEventListener.VoidDelegate(this.registerClick);
        UIEventListener.Get(this.usernameInput.gameObject).onInput = ChangeName;
	}

    /// <summary>
    /// Editing the username in login mode blanks both password fields; register mode removes this
    /// listener.
    /// </summary>
    public void ChangeName(GameObject gb, string text)
    {
        passwordInput.value = string.Empty;
        passwordInput2.value = string.Empty;
    }

	public void registerClick(GameObject gb)
	{
		this.UpdateUserNameLabel(2);
	}

	public void UpdateUserNameLabel(int type)
	{
		switch (type)
		{
		case 1:
			this.login_type = 1;
			string account = PlayerPrefsManager.GetInstance().playerData.account;
			string password = PlayerPrefsManager.GetInstance().playerData.password;
			this.titleLabel.text = "豆丫登录";
            passwordInput2.gameObject.SetActive(false);
            // A cell height of 100 spaces out the single password field, while 60 fits the extra
            // confirm field when registering; Reposition applies the change.
            passGrid.cellHeight = 100;
            passGrid.Reposition();
			if (account != null)
			{
				this.usernameInput.value = account;
			}
			if (password != null)
			{
				this.passwordInput.value = password;
			}
            passGrid.gameObject.SetActive(true);
			this.goBackButton.gameObject.SetActive(false);
			this.registerBtn.gameObject.SetActive(true);
			break;
		case 2:
            // Removing onInput stops ChangeName from clearing the passwords while a new username
            // is typed.
            UIEventListener.Get(this.usernameInput.gameObject).onInput = null;
			this.goBackButton.gameObject.SetActive(true);
			this.registerBtn.gameObject.SetActive(false);
            passGrid.cellHeight = 60;
            passwordInput2.gameObject.SetActive(true);
            passGrid.Reposition();
			this.login_type = 2;
			this.titleLabel.text = "注册账号";
			this.usernameInput.value = string.Empty;
			this.passwordInput.value = string.Empty;
            passwordInput2.text = string.Empty;
			this.usernameInput.Awake();
			break;
		}
	}

	private void GoBackButtonHandler(GameObject gb)
	{
		this.clickGoBackDelegate();
		base.transform.parent = null;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void onButton(GameObject gb)
	{
        if (login_type == 1)
        {
            GLogger.Log("username" + usernameInput.value);
            if (usernameInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入用户名", 2f);
                return;
            }
            // Login only checks a minimum of 2 characters, so a name such as "ab" passes here but
            // fails the 3 to 16 rule for registration.
            if (usernameInput.value.Length < 2)
            {
                GameUtils.showTipsMsg("用户名为2~6个字符", 2f);
                return;
            }
            if (passwordInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入密码", 2f);
                return;
            }
            if (passwordInput.text.Length < 6 || passwordInput.text.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位密码", 2f);
                return;
            }
            // Credentials are saved before the view closes, so UpdateUserNameLabel(1) can refill
            // them the next time.
            PlayerPrefsManager.GetInstance().playerData.account = usernameInput.value;
            PlayerPrefsManager.GetInstance().playerData.password = passwordInput.text;
            GameUtils.SetPlayerPrefs();
            clickGoBackDelegate();
            base.transform.parent = null;
            UnityEngine.Object.Destroy(base.gameObject);
        }
        else
        {

            if (usernameInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入用户名", 2f);
                return;
            }
            if (usernameInput.value.Length < 3 || usernameInput.value.Length > 16)
            {
                GameUtils.showTipsMsg("请输入3－16个字符的用户名", 2f);
                return;
            }
            if (passwordInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入密码", 2f);
                return;
            }
            if (passwordInput.text.Length < 6 || passwordInput.text.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位密码", 2f);
                return;
            }
            if (passwordInput2.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入确认密码", 2f);
                return;
            }
            if (passwordInput2.value.Length < 6 || passwordInput2.value.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位确认密码", 2f);
                return;
            }
            // Checks run in order and stop at the first failure, so only one tip shows at a time;
            // matching passwords is the last check before the request starts.
            if (passwordInput.text != passwordInput2.text)
            {
                GameUtils.showTipsMsg("两次输入密码不一致", 2f);
                return;
            }

            StartCoroutine(PlayerRegister());

        }



	}

    /// <summary>
    /// Posts the name, password, device identifier and app key as form fields and waits for the WWW
    /// request to finish.
    /// </summary>
    private IEnumerator PlayerRegister()
    {
        //玩家注册接口
        string KEY_USER_NAME = "name";
        string KEY_PASSWORD = "pwd";
        string KEY_APPKEY = "appKey";
        string KEY_DEVICEID = "device";
        //注册服务器

        Dictionary<string, string> dic = new Dictionary<string, string>();

        dic.Add(KEY_USER_NAME, usernameInput.value);
        dic.Add(KEY_PASSWORD, passwordInput.text);
        dic.Add(KEY_DEVICEID, SystemInfo.deviceUniqueIdentifier);
        dic.Add(KEY_APPKEY, "YOUR_APP_KEY");

        string url = "https://www.teldalor.example/api/users/register";

        // The log copy replaces the password with asterisks, so the posted form keeps the real
        // value while the log does not.
        Dictionary<string, string> logDic = new Dictionary<string, string>(dic);
        logDic[KEY_PASSWORD] = "***";
        GLogger.Log(LitJson.JsonMapper.ToJson(logDic));

        WWWForm form = new WWWForm();

        foreach (KeyValuePair<string, string> post_arg in dic)
        {
            form.AddField(post_arg.Key, (post_arg.Value));
        }

        WWW www = new WWW(url, form);
        yield return www;
        // A transport error is only logged and leaves the form open; otherwise the response must
        // be JSON with a code field, and a code other than 200 shows the server's msg text.
        if (www.error != null)
        {
            GLogger.Log("error is :" + www.error);
        }
        else
        {
            GLogger.Log("***********************************request ok***********************************:\n" + www.text);
            JsonData jd = LitJson.JsonMapper.ToObject(www.text);
            int code = (int)jd["code"];
            if (code==200)
            {

                GameUtils.showTipsMsg("注册成功", 2);

                PlayerPrefsManager.GetInstance().playerData.account = usernameInput.value;
                PlayerPrefsManager.GetInstance().playerData.password = passwordInput.text;
                GameUtils.SetPlayerPrefs();

                clickGoBackDelegate();
                base.transform.parent = null;
                UnityEngine.Object.Destroy(base.gameObject);
            }
            else
            {
                string msg = (string)jd["msg"];
                GameUtils.showTipsMsg(msg,2);

            }

        }
    }





}
