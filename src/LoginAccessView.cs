/*
 * Drives the login entry panel: it shows the saved account and server, opens a server list on
 * demand, and on the access button checks the selected server's status before connecting. Server
 * choices are stored in PlayerPrefsManager.playerData and passed to ConnectionManager. A
 * successful connect sets the connected flag, and Update turns that into ConnectSuccCallBack,
 * which hides the controls and calls EnterTheGame to log in through LoginController. Account and
 * register clicks hand control back through clickAccountDelegate and destroy this view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoginAccessView : MonoBehaviour
{
	public delegate void ClickAccountDelegate(int type);

	public delegate void ClickLoginDelegate();

	public delegate void ClickServerDelegate();

	public UIButton serverButton;

	public UIButton AccountButton;

	public UILabel playerIdstr;

	public UIButton AccessButton;

	public UILabel serverButtonLabel;

	public UILabel serverStatusLabel;

	public GameObject sprites;

	public GameObject backgroundBtn;

	public GameObject tipsWindows;

	public UILabel accountLabel;

	public GameObject registerBtn;

	public LoginAccessView.ClickAccountDelegate clickAccountDelegate;

	public LoginAccessView.ClickServerDelegate clickServerDelegate;

	public LoginAccessView.ClickLoginDelegate clickLoginDelegate;

	public UIGrid grid;

	public GameObject scrollView;

	public GameObject updatePanelPrefab;

	public GameObject serverPrefab;

	/// <summary>
	/// Set once the server list has been built; it stops ServerButtonHandler from adding a second
	/// set of items until the list is closed and cleared.
	/// </summary>
	private bool firstClick;

	/// <summary>
	/// Written by the Connect callback and consumed by Update, so ConnectSuccCallBack runs once per
	/// successful connection.
	/// </summary>
	private bool connected;

	private bool canEnterHome;

	public GameObject btnList;

	private float resetPosX = -200f;

	private float moveCenterX = 100f;

	/// <summary>
	/// Handlers are hooked up by assignment, so the second call from Init replaces them instead of
	/// stacking them. When an SDK platform object exists, the account button's parent is hidden.
	/// </summary>
	public void Start()
	{
		this.connected = false;
		this.canEnterHome = false;
		this.serverButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.ServerButtonHandler);
		this.AccessButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.AccessButtonHandler);
		UIEventListener.Get(this.backgroundBtn).onClick = new UIEventListener.VoidDelegate(this.clickBackGround);
		this.SetDefaultAccount();
		this.PlateformInit();
		this.serverButton.gameObject.GetComponent<BoxCollider>().enabled = true;
		if (SDKPlatformFactory.GetInstance().GetSDKPlatform() != null)
		{
			this.AccountButton.transform.parent.gameObject.SetActive(false);
		}
	}

	public void Init()
	{
		this.serverButton.gameObject.SetActive(true);
		this.AccountButton.transform.parent.gameObject.SetActive(true);
		this.AccessButton.gameObject.SetActive(true);
		base.transform.parent.GetComponent<LoginManagerController>().personBg.gameObject.SetActive(true);
		this.Start();
	}

	private void PlateformInit()
	{
		this.AccountButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.AccountButtonHandler);
		UIEventListener.Get(this.registerBtn).onClick = new UIEventListener.VoidDelegate(this.AccountButtonHandler);
	}

	private void Update()
	{
		if (this.connected)
		{
			this.connected = false;
			this.ConnectSuccCallBack();
		}
	}

	public void SetDefaultServer()
	{
		// GetServerInfo may return a server whose id differs from the saved one; the saved id is
		// then replaced with the returned id so later reads agree. status indexes
		// SERVER_LIST_STATUS, so it must be within that array's range.
		int num = PlayerPrefsManager.GetInstance().playerData.serverId;
		ServerInfo serverInfo = ServerList.GetServerInfo(num);
		if (serverInfo == null)
		{
			GLogger.LogError("server list is not find");
			return;
		}
		if (num != serverInfo.serverId)
		{
			PlayerPrefsManager.GetInstance().playerData.serverId = serverInfo.serverId;
		}
        PlayerPrefsManager.GetInstance().playerData.servername = serverInfo.name;
        GameUtils.SetPlayerPrefs();
		this.serverButtonLabel.text = serverInfo.name;
		string text = CNString.LoginStr.SERVER_LIST_STATUS[serverInfo.status];
		this.serverStatusLabel.text = text;
		if (serverInfo.status == 2)
		{
			this.sprites.SetActive(true);
		}
		else
		{
			this.sprites.SetActive(false);
		}
	}

	private void SaveDefaultServer()
	{
		// Copies ConnectionManager's current server number into prefs, which is why callers run it
		// after SetServerNumber.
		PlayerPrefsManager.GetInstance().playerData.serverId = ConnectionManager.GetInstance().serverNumber;
		GameUtils.SetPlayerPrefs();
	}

	private void SetDefaultAccount()
	{
		string account = PlayerPrefsManager.GetInstance().playerData.account;
		if (account != null && account.Length > 0)
		{
			this.accountLabel.text = account;
			this.AccountButton.gameObject.SetActive(true);
		}
		else
		{
			this.AccessButton.gameObject.SetActive(false);
		}
		this.AccessButton.gameObject.SetActive(true);
	}

	private void ServerButtonHandler(GameObject gb)
	{
		if (this.firstClick)
		{
			return;
		}
		this.InitServerList();
		this.firstClick = true;
	}

	private void InitServerList()
	{
		List<ServerInfo> serverlists = ServerList.Serverlists;
		for (int i = 0; i < serverlists.Count; i++)
		{
			GameObject gameObject = NGUITools.AddChild(this.grid.gameObject, this.serverPrefab);
			LoginServerItemView component = gameObject.GetComponent<LoginServerItemView>();
			component.SetInfo(serverlists[i]);
			gameObject.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.ClickServerItemHandler);
		}
		this.grid.Reposition();
		this.scrollView.transform.parent.gameObject.SetActive(true);
	}

	private void ClickServerItemHandler(GameObject go)
	{
		LoginServerItemView component = go.GetComponent<LoginServerItemView>();
		this.scrollView.transform.parent.gameObject.SetActive(false);
		PlayerPrefsManager.GetInstance().playerData.serverId = component.serverId;
        PlayerPrefsManager.GetInstance().playerData.servername = component.label.text;
        GameUtils.SetPlayerPrefs();
		ConnectionManager.GetInstance().SetServerNumber(component.serverId, false);
		this.firstClick = false;
		// Clearing the grid and resetting firstClick lets the next server button click rebuild the
		// list; SaveDefaultServer then SetDefaultServer refresh the labels for the new id.
		GameUtils.ClearUIGrideList(this.grid.gameObject, this.grid);
		this.SaveDefaultServer();
		this.SetDefaultServer();
	}

	/// <summary>
	/// The register button sends 2 and every other click sends 1, matching LoginType;
	/// clickAccountDelegate must be assigned. The view then detaches from its parent and destroys
	/// itself.
	/// </summary>
	private void AccountButtonHandler(GameObject gb)
	{
		if (gb == this.registerBtn)
		{
			GLogger.Log("注册用户");
			this.clickAccountDelegate(2);
		} else
		{
			GLogger.Log("切换用户");
			this.clickAccountDelegate(1);
		}
		base.transform.parent = null;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void AccessButtonHandler(GameObject gb)
	{
		int num = PlayerPrefsManager.GetInstance().playerData.serverId;
		ServerInfo serverInfo = ServerList.GetServerInfo(num);
		if (serverInfo == null)
		{
			return;
		}
		// Statuses 0 and 4 show a maintenance alert with the expected open time parsed from
		// openTime, and Convert.ToDateTime throws if that string cannot be parsed. Statuses 5 and
		// 6 show their own alerts; any other status goes on to connect.
		if (serverInfo.status == 0 || serverInfo.status == 4)
		{
			DateTime dateTime = Convert.ToDateTime(serverInfo.openTime);
			string msg = string.Format("服务器维护中...\n预计开服时间：{0}月{1}日{2}点", dateTime.Month, dateTime.Day, dateTime.Hour);
			AlertConfirmController.GetInstance().pushAlertMsg(msg, null, null, null, true, null);
			return;
		}
		if (serverInfo.status == 5)
		{
			string msg2 = "服务器正在维护····";
			AlertConfirmController.GetInstance().pushAlertMsg(msg2, null, null, null, true, null);
			return;
		}
		if (serverInfo.status == 6)
		{
			string msg3 = "服务器人数已满，请选择其他服务器";
			AlertConfirmController.GetInstance().pushAlertMsg(msg3, null, null, null, true, null);
			return;
		}
		ConnectionManager.GetInstance().SetServerNumber(PlayerPrefsManager.GetInstance().playerData.serverId, true);
		// The callback only flags success, so the UI work happens in the next Update; a failed
		// connect shows a version error whose confirm opens GlobalConfig.updateurl.
		ConnectionManager.GetInstance().Connect(delegate(bool isSuc)
		{
			if (isSuc)
			{
				this.connected = true;
			} else
			{
				AlertConfirmController.GetInstance().pushAlertMsg("客户端版本错误，请更新客户端版本！", new ConfirmWindow.ConfirmWindowData.ClickBtnCallBack(this.oldServerCallBack), null, null, true, null);
			}
		});
	}

	private void oldServerCallBack(bool flag)
	{
		GLogger.Log("open android browser");
		GameUtils.OpenUrl(GlobalConfig.updateurl);
	}

	private void ConnectSuccCallBack()
	{
		this.AccessButton.gameObject.SetActive(false);
		this.serverButton.gameObject.GetComponent<BoxCollider>().enabled = false;
		this.AccountButton.transform.parent.gameObject.SetActive(false);
		GLogger.Log("login succes");
		this.EnterTheGame();
	}

	public void clickBackGround(GameObject gb)
	{
		if (this.scrollView.transform.parent.gameObject.activeSelf)
		{
			this.scrollView.transform.parent.gameObject.SetActive(false);
			GameUtils.ClearUIGrideList(this.grid.gameObject, this.grid);
			this.firstClick = false;
			this.SaveDefaultServer();
			this.SetDefaultServer();
		}
	}

	public void EnterTheGame()
	{
		GLogger.Log("wm=======>>>>>EnterTheGame");
		LoginController component = base.gameObject.GetComponent<LoginController>();
		string account = PlayerPrefsManager.GetInstance().playerData.account;
		string password = PlayerPrefsManager.GetInstance().playerData.password;
		// Platforms above 5 log in with MyApp's userName and an empty password; the others use the
		// stored account and password. The view is then deactivated.
		if (GlobalConfig.loginPlatform > 5)
		{
			component.LoginServerByPriviviaAccount(MyApp.GetInstance().userName, string.Empty);
		} else
		{
			component.LoginServerByPriviviaAccount(account, password);
		}
		base.gameObject.SetActive(false);
	}
}
