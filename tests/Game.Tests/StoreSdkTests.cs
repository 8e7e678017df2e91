using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using Xunit;

// Job 20: store SDKs. The store stand-in (StoreSdk) answers the phone's and the UC SDK's calls: sign-in with a
// user and token made from the store account, pay unpaid.
public class StoreSdkTests
{
	/// <summary>A store build: the game's platform and the store account u1; records what the phone and the UC SDK get.</summary>
	sealed class Store : IDisposable
	{
		public readonly GameRun game = new GameRun();
		public readonly List<string> phone = new List<string>();

		public Store(int platform)
		{
			GlobalConfig.loginPlatform = platform;
			StoreSdk.account = "u1";
			Func<string, string, object[], object> java = AndroidJavaObject.onCall;
			AndroidJavaObject.onCall = (c, m, a) => { phone.Add(Call(m, a)); return java(c, m, a); };
			Action<string, object[]> uc = UCGameSdk.onCall;
			UCGameSdk.onCall = (m, a) => { phone.Add(Call(m, a)); uc(m, a); };
		}

		static string Call(string method, object[] args)
		{
			return method + "(" + string.Join(",", args ?? new object[0]) + ")";
		}

		public BaseSDKPlatform Sdk { get { return SDKPlatformFactory.GetInstance().GetSDKPlatform(); } }

		/// <summary>Boot, accept the download, until the login screen is up and the store (if any) has answered the sign-in.</summary>
		public Store ToLoginScreen()
		{
			game.Boot();
			Assert.True(game.UntilShown("ConfirmButton"));
			game.Do("click ConfirmButton");
			Assert.True(game.Until(() => game.Show().Contains("AccessButton") && (Sdk == null || SignedIn())));
			return this;
		}

		public static bool SignedIn()
		{
			MyApp app = MyApp.GetInstance();
			return app.token != null || app.sid != null || app.userName != null || app.mid != 0;
		}

		/// <summary>Access, until the stand-in server holds the store's account; its last store login request.</summary>
		public string Enter()
		{
			game.Do("click AccessButton");
			string prefix = GlobalConfig.loginPlatform + ":";
			Assert.True(game.Until(() => game.server.Game.AccountNames.Any(n => n.StartsWith(prefix)) && PlayerDataManager.GetInstance().islogin));
			return Request(game.server.Game.GetAccount(game.server.Game.AccountNames.First(n => n.StartsWith(prefix))).StoreLogin);
		}

		public void Dispose()
		{
			game.Dispose();
			GlobalConfig.loginPlatform = PlatformType.TYPE_DY;
			StoreSdk.account = "player";
		}
	}

	/// <summary>A store login request's fields but serverId, as key=value sorted by key.</summary>
	static string Request(System.Text.Json.Nodes.JsonObject body)
	{
		return string.Join(";", body.Where(p => p.Key != "serverId").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
	}

	static JsonData Pay()
	{
		return JsonMapper.ToObject("{\"orderNo\":\"o1\",\"productPrice\":\"6\",\"productName\":\"stone\",\"productId\":\"p1\"}");
	}

	// Each Android store: its sign-in answer reaches the server as the adapter's request; a failing answer gets the
	// adapter's tip and a false login result; after login the role report (if any) reaches the phone, and the back
	// key asks the store to exit (quitGame) or, where the adapter leaves it to the game, shows the quit confirm.
	// {t}: the store's login time, {id}: the number made from the account.
	[Theory]
	[InlineData(101, "false*u1*1*t2", "loginTime={t};loginType=101;token=token-u1;userName=u1", "getEnterGameStatics()", false)]
	[InlineData(102, "true", "loginType=102;token=token-u1", null, true)]
	[InlineData(103, "true", "loginType=103;token=token-u1", null, false)]
	[InlineData(104, "true*u2", "loginType=104;token=token-u1;userName=u1", null, false)]
	[InlineData(105, "false*t2", "loginType=105;token=token-u1", null, false)]
	[InlineData(106, "true*u2", "loginType=106;token=token-u1;userName=u1", null, false)]
	[InlineData(107, "false*u2*t2", "loginType=107;token=token-u1;userName=u1", null, true)]
	[InlineData(108, "", "loginType=108;token=token-u1", "extendInfoSubmit(0,", false)]
	[InlineData(109, "true*u2", "loginType=109;token=token-u1;userName=u1", null, true)]
	[InlineData(110, "true*u2", "loginType=110;token=token-u1;userName=u1", null, false)]
	[InlineData(111, "false*u2*t2", "loginType=111;token=token-u1;userName=u1", null, false)]
	[InlineData(112, "true*u2", "loginType=112;token=token-u1;userName=u1", null, false)]
	[InlineData(113, "true", "loginType=113;token=token-u1", null, false)]
	[InlineData(114, "u2&t2&x", "loginType=114;token=token-u1;userName=u1", null, false)]
	[InlineData(115, "false*t2", "loginType=115;token=token-u1", null, false)]
	[InlineData(116, "true", "loginType=116;token=token-u1", null, false)]
	[InlineData(117, "false*t2", "loginType=117;token=token-u1", null, true)]
	[InlineData(118, "true", "loginType=118;token=;userName=u1", null, true)]
	[InlineData(119, "true&u2&t2&android&1&2", "deviceType=android;imei={id};loginType=119;r={t};sign=unsigned;token=token-u1;userName=u1", "getEnterGameStatics(", false)]
	[InlineData(120, "true", "loginType=120;token=token-u1", "getEnterGameStatics(", false)]
	public void EachStoreSignsInAndLogsInWithItsOwnRequest(int platform, string failing, string request, string roleReport, bool storeExit)
	{
		using (Store s = new Store(platform).ToLoginScreen())
		{
			Assert.All(s.phone.Where(c => c.StartsWith("gotoInit(")), c => Assert.Equal("gotoInit()", c));	// no store key from the client
			bool? finished = null;
			s.Sdk.loginFinishCallBack = ok => finished = ok;
			StoreSdk.Send("SDKLoginCallBack", failing);
			Assert.True(s.game.UntilShown("登录失败"));
			Assert.False(finished);

			string pattern = "^" + Regex.Escape(request).Replace("\\{t}", "\\d+").Replace("\\{id}", StoreSdk.Id.ToString()) + "$";
			Assert.Matches(pattern, s.Enter());
			if (roleReport != null)
			{
				Assert.True(s.game.Until(() => s.phone.Any(c => c.StartsWith(roleReport))));
			}
			s.game.Do("key Escape");
			Assert.True(storeExit ? s.game.Until(() => s.phone.Contains("quitGame()")) : s.game.UntilShown("是否退出游戏！"));
		}
	}

	// Android store family, the start's way (KaoPu: its kit answers the start, then signs in): role report with the
	// player's name and id, pay answers unpaid to the game's listener, back to login.
	[Fact]
	public void AndroidStoreReportsRolePaysUnpaidAndGoesBackToLogin()
	{
		using (Store s = new Store(PlatformType.TYPE_KAOPU).ToLoginScreen())
		{
			Assert.Equal(new[] { "gotoInit()", "gotoLogin()" }, s.phone.Take(2));
			s.Enter();
			int playerId = PlayerDataManager.GetInstance().GetPlayerInfo().playerId;
			Assert.True(s.game.Until(() => s.phone.Any(c => c.StartsWith("getEnterGameStatics(") && c.EndsWith("," + playerId + ")"))));

			object paid = null;
			s.Sdk.rechargeFinishCallback = v => paid = v;
			s.Sdk.SDKPay(null);
			Assert.DoesNotContain(s.phone, c => c.StartsWith("gotoPay("));
			s.Sdk.SDKPay(Pay());
			Assert.True(s.game.Until(() => paid != null));
			Assert.Equal(StoreSdk.Unpaid, paid);
			Assert.Contains(s.phone, c => c.StartsWith("gotoPay(o1,6,stone," + playerId + ","));

			GameObject before = PublicGameObject.publicGameObj;
			s.Sdk.BackToLogin();
			Assert.True(s.game.Until(() => PublicGameObject.publicGameObj != null && PublicGameObject.publicGameObj != before
				&& s.game.Show().Contains("AccessButton") && s.phone.Count(c => c == "gotoLogin()") == 2));
			Assert.False(PlayerDataManager.GetInstance().islogin);
		}
	}

	// UC: the UC SDK answers its start and sign-in with a session id; the login sends it (GetUCLoginInf); the role
	// report goes to the SDK, pay answers unpaid, the back key asks the SDK to exit, and its account switch goes
	// back to login. A null answer is a failed login without a tip.
	[Fact]
	public void UCSignsInWithSessionIdReportsRoleExitsAndSwitchesAccount()
	{
		using (Store s = new Store(PlatformType.TYPE_UC).ToLoginScreen())
		{
			Assert.Equal("sid-u1", MyApp.GetInstance().sid);
			bool? finished = null;
			s.Sdk.loginFinishCallBack = ok => finished = ok;
			s.Sdk.SDKLoginCallBack(null);
			Assert.False(finished);

			Assert.Equal("loginType=4;sid=sid-u1", s.Enter());
			Assert.True(s.game.Until(() => s.phone.Any(c => c.StartsWith("submitExtendData(loginGameRole,{\"roleId\""))));

			// A null order is logged and pays nothing.
			s.Sdk.SDKPay(null);
			new GameObject("Base").AddComponent<BaseSDKPlatform>().SDKPay(null);
			Assert.DoesNotContain(s.phone, c => c.StartsWith("pay(") || c.StartsWith("gotoPay("));
			object paid = null;
			s.Sdk.rechargeFinishCallback = v => paid = v;
			s.Sdk.SDKPay(Pay());
			Assert.True(s.game.Until(() => paid != null));
			Assert.Equal(StoreSdk.Unpaid, paid);

			s.game.Do("key Escape");
			Assert.Contains("exitSDK()", s.phone);

			GameObject before = PublicGameObject.publicGameObj;
			StoreSdk.Send("ChangeAccountCallBack", "");
			Assert.True(s.game.Until(() => PublicGameObject.publicGameObj != null && PublicGameObject.publicGameObj != before
				&& s.game.Show().Contains("AccessButton")));
			Assert.False(PlayerDataManager.GetInstance().islogin);
		}
	}

	// DCN: its Java side answers loginWithDCN through LoginDCN (quoted fields); the openId and token become the
	// account and password, the platform DCN, and Access logs in with them. Pay answers unpaid; only the exact
	// text "true" is paid.
	[Fact]
	public void DCNLoginKeepsOpenIdAndTokenAndPayAnswersUnpaid()
	{
		using (Store s = new Store(PlatformType.TYPE_DY).ToLoginScreen())
		{
			DCNPlatform dcn = new GameObject("SDKPlatform").AddComponent<DCNPlatform>();
			bool loggedIn = false;
			dcn.loginDCNCallBack = () => loggedIn = true;
			dcn.DCNLogin();
			Assert.True(s.game.Until(() => loggedIn));
			Assert.Equal(StoreSdk.Id, MyApp.GetInstance().mid);
			Assert.Equal(StoreSdk.Id.ToString(), PlayerPrefsManager.GetInstance().playerData.account);
			Assert.Equal(StoreSdk.Token, PlayerPrefsManager.GetInstance().playerData.password);
			Assert.Equal((int)GlobalData.LoginPlatform.DCN, GlobalConfig.loginPlatform);
			Assert.Equal(string.Format("mid={0};password={1};token={1};userName={0}", StoreSdk.Id, StoreSdk.Token), s.Enter());

			List<bool> paid = new List<bool>();
			dcn.rechargeDCNCallBack = ok => paid.Add(ok);
			dcn.GotoDcnPay("stone", "ext", 600);
			Assert.Contains("gotoDcnPay(,stone,ext,600)", s.phone);
			StoreSdk.Send("RechargeDcnCallback", "TRUE");
			StoreSdk.Send("RechargeDcnCallback", "true");
			Assert.True(s.game.Until(() => paid.Count == 3));
			Assert.Equal(new[] { false, false, true }, paid);
		}
	}

	// iOS XY: the iOS SDK signs in with "1#mid#token", which logs in with mid in the user's place; another first
	// field gets the tip; pay answers unpaid and the answer goes to the listener as it came; exit goes back to
	// login. IApple passes any answer on as a login.
	[Fact]
	public void IOSAnswersLogInPayAndExitBackToLogin()
	{
		using (Store s = new Store(PlatformType.TYPE_IOS_XY).ToLoginScreen())
		{
			GameObject platform = PublicGameObject.publicGameObj.transform.Find("SDKPlatform").gameObject;
			IOSXYSDKPlatform ios = platform.AddComponent<IOSXYSDKPlatform>();
			bool? finished = null;
			ios.loginFinishCallBack = ok => finished = ok;
			StoreSdk.Send("SDKLoginCallback4IOS", "0#1#t2");
			Assert.True(s.game.UntilShown("登录失败"));
			Assert.False(finished);
			ios.SDKLogin();
			Assert.True(s.game.Until(() => finished == true));

			int status = -1;
			bool connected = false;
			ConnectionManager.GetInstance().SetServerNumber(PlayerPrefsManager.GetInstance().playerData.serverId, true);
			ConnectionManager.GetInstance().Connect(ok => connected = ok);
			Assert.True(s.game.Until(() => connected));
			ios.SDKLoginGame(eb => status = ((Message.CommonResult<LoginData>)eb.eventValue).data.status);
			Assert.True(s.game.Until(() => status == 1));
			Assert.Equal("loginType=201;token=token-u1;userName=" + StoreSdk.Id, Request(s.game.server.Game.GetAccount("201:" + StoreSdk.Id).StoreLogin));

			object paid = null;
			ios.rechargeFinishCallback = v => paid = v;
			LitJson.JsonData order = new LitJson.JsonData();
			order["productPrice"] = "6";
			order["productName"] = "stone";
			order["orderNo"] = "o1";
			ios.SDKPay(order);
			Assert.True(s.game.Until(() => paid != null));
			Assert.Equal(StoreSdk.Unpaid, paid);

			IAppleSDKPlatform apple = new GameObject("Apple").AddComponent<IAppleSDKPlatform>();
			apple.loginFinishCallBack = ok => finished = ok;
			apple.SDKLoginCallback4IOS("anything");
			Assert.True(finished);

			GameObject before = PublicGameObject.publicGameObj;
			StoreSdk.Send("SDKExitCallback4IOS", "");
			Assert.True(s.game.Until(() => PublicGameObject.publicGameObj != null && PublicGameObject.publicGameObj != before
				&& s.game.Show().Contains("AccessButton")));
		}
	}
}
