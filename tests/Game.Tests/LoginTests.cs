/*
 * Walk's extension methods chain on a GameRun. Each one types and clicks through UnityPlayer
 * commands, then waits with Ready until the screen shows the next marker text. LoginTests uses
 * these steps to drive the login screen against the in-process server, and reads the server's side
 * of a player through Server(). Restart keeps the data folder and the running server, so saved
 * account settings and server accounts outlive the reset. Some tests change server state directly
 * (register, block, server status, pushes, stopping TCP) and then check the tip or scene the
 * client shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The steps a new user types, shared by the login and guide tests.</summary>
public static class Walk
{
	public static GameRun LoginScreen(this GameRun game)
	{
		// Passing the screen dump as the assert message prints what was on screen when the wait
		// times out.
		Assert.True(game.UntilShown("ConfirmButton"), game.Show());
		game.Do("click ConfirmButton");
		return game.Ready("AccessButton");
	}

	/// <summary>Until the text shows, then a frame: a new view's Start (which binds its buttons) has run.</summary>
	public static GameRun Ready(this GameRun game, string text)
	{
		Assert.True(game.UntilShown(text), game.Show());
		// One more short wait after the text appears, so the view's buttons are bound before the
		// next click.
		game.Do("wait 0.1");
		return game;
	}

	/// <summary>The account panel in register mode: name, password twice, confirm; back on the login screen.</summary>
	public static GameRun Register(this GameRun game, string name, string password = "secret1")
	{
		game.Do("click RegisterButton");
		game.Do("type UserName " + name);
		game.Do("type Password " + password);
		game.Do("type Password2 " + password);
		game.Do("click LoginButton");
		// The panel closes back onto the login screen showing the account name, which is the text
		// Ready waits for.
		return game.Ready("Account \"" + name + "\"");
	}

	/// <summary>The account panel in login mode: name and password kept for Access.</summary>
	public static GameRun Account(this GameRun game, string name, string password)
	{
		game.Do("click AccountButton");
		game.Do("type UserName " + name);
		game.Do("type Password " + password);
		game.Do("click LoginButton");
		return game.Ready("AccessButton");
	}

	public static GameRun PickServer(this GameRun game, int nth)
	{
		game.Do("click ServerButton");
		// Item numbers count from 1 against the server list: item 4 is Servers[3] with serverId 4,
		// and PickServer(2) is Servers[1].
		game.Do("click LoginServerItem#" + nth);
		return game;
	}

	/// <summary>A new player: registered, Access, the guide's nickname step open.</summary>
	public static GameRun NewPlayer(this GameRun game, string name = "newbie")
	{
		game.LoginScreen().Register(name);
		game.Do("click AccessButton");
		return game.Ready("NameInput");
	}

	public static bool UntilScene(this GameRun game, string scene, float seconds = 10)
	{
		return game.Until(() => Application.loadedLevelName == scene, seconds);
	}

	public static GameServer.Account Server(this GameRun game, string name = "newbie")
	{
		return game.server.Game.GetAccount(name);
	}

	/// <summary>A new process on the same data folder and server: singletons gone, engine reset, boot scene.</summary>
	public static GameRun Restart(this GameRun game)
	{
		// Same order as the GameRun constructor, minus starting the server: clear the singletons,
		// reset the engine, set up the host with the same ports, then load the boot scene.
		GameRun.ForgetSingletons();
		UnityPlayer.Reset();
		GameHost.Setup(GameRun.ResourcesPath, game.dataPath, game.server.HttpPort, game.server.GatePort);
		return game.Boot();
	}
}

// Jobs 2-7 and 18 from the start: server list, account, entering the game, reconnect, kick, timers,
// dialogs and toasts; LoginController's status codes.
public class LoginTests
{
	[Fact]
	public void ServerListPicksAnotherServerAndMaintenanceAnswersWithItsOpeningTime()
	{
		using (GameRun game = new GameRun().Boot().LoginScreen())
		{
			game.Do("click ServerButton");
			Assert.Contains("仙界六区", game.Show());
			game.Do("click LoginServerItem#4");
			string screen = game.Show();
			Assert.Contains("Name \"仙界四区\"", screen);
			Assert.Contains("未开启", screen);
			Assert.DoesNotContain("LoginServerItem", screen);
			Assert.Equal(4, PlayerPrefsManager.GetInstance().playerData.serverId);

			game.Do("click AccessButton");
			DateTime open = Convert.ToDateTime(game.server.Game.Servers[3].openTime);
			// The tip is built from unpadded numbers, so an opening at 09:00 on 5 March must read
			// as month 3, day 5, hour 9.
			Assert.True(game.UntilShown("预计开服时间：" + open.Month + "月" + open.Day + "日" + open.Hour + "点"), game.Show());
			game.Do("click ConfirmBtn");
			Assert.DoesNotContain("服务器维护中", game.Show());
			// No reconnect login is pending after the maintenance answer is dismissed.
			Assert.Null(ConnectionManager.GetInstance().reconnectLogin);
		}
	}

	[Fact]
	public void AccountPanelTipsRegistersAndIsRememberedAfterARestart()
	{
		using (GameRun game = new GameRun().Boot().LoginScreen())
		{
			game.Do("click AccountButton");
			game.Do("click LoginButton");
			Assert.True(game.UntilShown("请输入用户名"));
			game.Register("newbie");
			Assert.Equal("secret1", game.Server().Password);

			// After the restart the login screen shows the remembered account, and Access goes
			// straight to the nickname step.
			game.Restart().Ready("AccessButton");
			Assert.Contains("Account \"newbie\"", game.Show());
			game.Do("click AccessButton");
			Assert.True(game.UntilShown("NameInput"), game.Show());
		}
	}

	[Fact]
	public void AccessLogsInFillsTheManagersAndStartsTheGuide()
	{
		using (GameRun game = new GameRun().Boot())
		{
			game.NewPlayer();
			Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
			Assert.Equal(game.Server().P.playerId, player.playerId);
			// Guide step 1 is the nickname step that NewPlayer waits on.
			Assert.Equal(1, MyApp.GetInstance().currGuideId);
			Assert.True(PlayerDataManager.GetInstance().islogin);
			Assert.Equal(3, CardDataManager.GetInstance().GetPackageCards(true).Count);
			Assert.Equal(game.Server().Sutras.Count, SutraDataManager.GetInstance().GetPackageSutras().Count);
			Assert.Equal(3, PropDataManager.GetInstance().GetPackageProps().Count);
			Assert.Equal(6, BattleArrayDataManager.GetInstance().GetBattleArrayItems().Count);
			Assert.Equal(player.playerId, PlayerPrefsManager.GetInstance().playerData.playerId);
		}
	}

	/// <summary>Each failed status gives its tip and the login screen back; status 1 then enters.</summary>
	[Fact]
	public void LoginStatusCodes()
	{
		using (GameRun game = new GameRun().Boot().LoginScreen())
		{
			game.server.Game.Register("known", "secret1", "");
			// The wait for AccessButton to vanish has its result ignored and is cut to 2 seconds,
			// since a refused login may bring the screen back quickly. The lambda succeeds only if
			// the tip shows and the login screen returns.
			Func<string, bool> access = tip =>
			{
				game.Do("click AccessButton");
				// Connected, the login screen hides while it logs in; the answer brings it back.
				game.Until(() => !game.Show().Contains("AccessButton"), 2);
				return game.UntilShown(tip) && game.UntilShown("AccessButton");
			};
			// With no account entered, the only check is that the login screen comes back and no
			// player data was filled.
			Assert.True(access("AccessButton"));                               // 0: no user name
			Assert.Null(PlayerDataManager.GetInstance().GetPlayerInfo());
			game.Account("nobody", "secret1");
			Assert.True(access("用户不存在"));                                  // 3
			game.Account("known", "wrong12");
			Assert.True(access("用户名或密码错误"));                             // 2
			game.Account("known", "secret1");
			game.server.Game.SetBlocked("known", true);
			Assert.True(access("用户帐号异常"));                                 // 4
			game.server.Game.SetBlocked("known", false);
			game.PickServer(3);
			Assert.True(access("服务器人数已满，请选择其他服务器"));               // 6
			game.PickServer(2);
			// Servers[1] is the server picked as item 2; setting its status back to 2 afterwards
			// lets the final login through.
			game.server.Game.Servers[1].status = 5;
			Assert.True(access("服务器登录异常需要重新登录"));                     // 5
			game.server.Game.Servers[1].status = 2;
			game.Do("click AccessButton");                                     // 1
			Assert.True(game.UntilShown("NameInput"), game.Show());
		}
	}

	[Fact]
	public void ReconnectsLogsInAgainAndAnswersThePendingRequest()
	{
		using (GameRun game = new GameRun().Boot())
		{
			game.NewPlayer();
			// With TCP down, the nickname request can't reach the server, and one second later the
			// server still has an empty nickname.
			game.server.StopTcp();
			game.Do("type NameInput 小明");
			game.Do("click ConfirmBtn");
			game.RunFor(1);
			Assert.Equal("", game.Server().P.nickname);
			game.server.StartTcp();
			// Up to 20 seconds for the client to reconnect, log in again and send the pending
			// nickname.
			Assert.True(game.UntilScene(SceneSwitch.HOME_SCENE, 20));
			Assert.Equal("小明", game.Server().P.nickname);
			Assert.Equal("小明", PlayerDataManager.GetInstance().GetPlayerInfo().nickname);
		}
	}

	[Fact]
	public void ASecondLoginKicksTheFirstBackToTheLoginScene()
	{
		using (GameRun game = new GameRun().Boot())
		{
			game.NewPlayer();
			game.Do("type NameInput 小明");
			game.Do("click ConfirmBtn");
			Assert.True(game.UntilScene(SceneSwitch.HOME_SCENE));

			// A second client on the connector port enters with the same account and serverId 2,
			// which kicks the first session.
			Pomelo.DotNetClient.PomeloClient other = new Pomelo.DotNetClient.PomeloClient("127.0.0.1", game.server.ConnectorPort);
			SimpleJson.JsonObject login = new SimpleJson.JsonObject();
			login["userName"] = "newbie";
			login["password"] = "secret1";
			login["serverId"] = 2;
			other.connect(null, u => other.request("connector.entryHandler.enter", login, r => { }));
			Assert.True(game.UntilShown("您的账号已在其他地方登陆"));
			game.Do("click ConfirmBtn");
			Assert.True(game.UntilScene(SceneSwitch.LOGIN_SCENE));
			game.Ready("AccessButton");
			Assert.Null(PlayerDataManager.GetInstance().GetPlayerInfo());
			other.disconnect();
			// The rebuilt PublicGameObject's toast shows a tip once.
			game.Do("click AccountButton");
			// Typing with no text leaves the user name empty, so LoginButton raises the empty-name
			// tip.
			game.Do("type UserName");
			game.Do("click LoginButton");
			Assert.Single(Regex.Matches(game.Show(), "请输入用户名"));
		}
	}

	[Fact]
	public void TimersCountDownEachSecondAndTheMinuteCheckAsksThePhoneOnce()
	{
		using (GameRun game = new GameRun().Boot())
		{
			game.server.Game.Register("newbie", "secret1", "");
			GameServer.Account a = game.Server();
			a.P.guide = -1;
			a.P.remainderDP = 90;
			a.P.soulForce = 50;
			a.FreeDrawAt = DateTime.Now.AddSeconds(20);
			game.LoginScreen().Account("newbie", "secret1");
			game.Do("click AccessButton");
			Assert.True(game.UntilScene(SceneSwitch.HOME_SCENE));
			int phone = 0;
			// The hook counts calls named shenShiMan and answers every phone call with null.
			AndroidJavaObject.onCall = (cls, method, args) => { if (method == "shenShiMan") phone++; return null; };
			try
			{
				PlayerDataManager player = PlayerDataManager.GetInstance();
				float stamina = player.leftTime, soulForce = player.soulForceLeftTime;
				// 40 frames take both timers down by 2, which is 20 frames per second.
				UnityPlayer.Frames(40);
				Assert.Equal(stamina - 2, player.leftTime);
				Assert.Equal(soulForce - 2, player.soulForceLeftTime);
				Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.GET_CARD_TYPE));
				// A minute of frames passes the free draw set 20 seconds ahead, so the card tip
				// flag turns on.
				UnityPlayer.Frames(20 * 60);
				Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.GET_CARD_TYPE));
				Assert.Equal(0, phone);
				game.server.Push("newbie", "onDeityPower", "{\"deityPower\":10}");
				// 90 plus the pushed 10 makes 100.
				Assert.True(game.Until(() => player.GetPlayerInfo().remainderDP == 100));
				// After two more minutes the phone has been asked exactly once.
				UnityPlayer.Frames(20 * 120);
				Assert.Equal(1, phone);
			}
			finally
			{
				// Cleared in finally, so a failed assert doesn't leave the hook in place for later
				// tests.
				AndroidJavaObject.onCall = null;
			}
		}
	}

	// Job 18: the quit confirm shows once over a mask however often the key comes; a toast shows for its time and goes.
	[Fact]
	public void DialogsQueueOverAMaskAndToastsGoAway()
	{
		using (GameRun game = new GameRun().Boot().LoginScreen())
		{
			game.Do("key Escape");
			game.Do("key Escape");
			Assert.Single(Regex.Matches(game.Show(), "是否退出游戏！"));
			Assert.Contains("Label \"取消\"", game.Show());
			// The current dialog sits in a private field, read here by reflection.
			ConfirmWindow window = (ConfirmWindow)typeof(AlertConfirmController).GetField("current", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AlertConfirmController.GetInstance());
			Assert.NotNull(window.transform.parent.GetComponent<MaskPanel>());
			Assert.Same(PublicGameObject.publicGameObj.transform, window.transform.parent.parent);

			// After Cancel no quit is requested, and one confirm still shows after a frame;
			// Confirm then requests the quit and the dialog goes.
			game.Do("click CancelBtn");
			Assert.False(UnityPlayer.quitRequested);
			game.Do("wait 0.1");
			Assert.Single(Regex.Matches(game.Show(), "是否退出游戏！"));
			game.Do("click ConfirmBtn");
			Assert.True(UnityPlayer.quitRequested);
			Assert.DoesNotContain("是否退出游戏！", game.Show());

			game.Do("click AccountButton");
			game.Do("type UserName");
			game.Do("click LoginButton");
			Assert.Contains("请输入用户名", game.Show());
			// 45 frames, about 2.25 seconds at 20 frames per second, are enough for the toast to
			// go.
			UnityPlayer.Frames(45);
			Assert.DoesNotContain("请输入用户名", game.Show());
		}
	}
}
