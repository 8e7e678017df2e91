using System;
using System.IO;
using System.Reflection;
using GameServer;
using LitJson;
using Message;
using NetManager;
using SimpleJson;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Issue 8, the rest: jobs 16 (activity and ban requests), 21 (Midas touch and recharge), 22 (chat bar), 23 (share),
// 24 (account file and disk log), 27 (sound and UI effects), 28 (debug tools). The screens that place these
// components are not in src: the tests place them as those callers would and drive them with frames and commands.
public class RestTests
{
	const string Account = "tester1";

	/// <summary>The start up to a logged-in player: download, register, enter the game.</summary>
	static GameRun LoggedIn()
	{
		GameRun game = new GameRun().Boot();
		// The caller's using block only takes ownership once LoggedIn returns, so a failed step
		// here has to dispose the harness itself before the assertion propagates.
		try
		{
			Assert.True(game.UntilShown("ConfirmButton"));
			game.Do("click ConfirmButton");
			Assert.True(game.UntilShown("AccessButton"));
			game.Do("wait 0.2");   // the screen's Start binds its buttons
			game.Do("click RegisterButton");
			game.Do("type UserName " + Account);
			game.Do("type Password secret1");
			game.Do("type Password2 secret1");
			game.Do("click LoginButton");
			// UntilShown matches rendered screen text: the account label shows the registered name
			// in quotes once registration has logged in.
			Assert.True(game.UntilShown("Account \"" + Account + "\""));
			game.Do("click AccessButton");
			Assert.True(game.UntilShown("NameInput"));   // a new player: the nickname step, all data loaded
			return game;
		}
		catch
		{
			game.Dispose();
			throw;
		}
	}

	/// <summary>
	/// Read anew on each use, so it reflects the client's player cache at that moment rather than a
	/// snapshot.
	/// </summary>
	static Player Me { get { return PlayerDataManager.GetInstance().GetPlayerInfo(); } }

	/// <summary>
	/// The server-side player record of the test account, compared with client values to prove that
	/// a request changed state on the server.
	/// </summary>
	static PlayerData OnServer(GameRun game) { return game.server.Game.GetAccount(Account).P; }

	/// <summary>Sends a request through the game's request class and runs frames until its callback got the reply.</summary>
	static CommonResult<T> Ask<T>(GameRun game, Action<EventDispatcher.EventCallback> send)
	{
		// Set by the callback, which captures it; Until runs frames until it is non-null and fails
		// the test if it never is.
		EventBase got = null;
		send(eb => got = eb);
		Assert.True(game.Until(() => got != null));
		// The cast assumes the reply carries CommonResult<T>; a T that does not match the request
		// throws InvalidCastException.
		return (CommonResult<T>)got.eventValue;
	}

	static T Place<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>The game's log (standard output) while it is open.</summary>
	sealed class LogTap : IDisposable
	{
		/// <summary>
		/// Captured by the field initializer, which runs before the constructor swaps the writer,
		/// so Dispose restores the previous output.
		/// </summary>
		readonly TextWriter old = Console.Out;
		readonly StringWriter text = new StringWriter();
		readonly TextWriter synced;
		public LogTap() { synced = TextWriter.Synchronized(text); Console.SetOut(synced); }
		/// <summary>
		/// The Synchronized wrapper locks on itself for each write, so locking on it here keeps
		/// writes from another thread out while the buffer is read.
		/// </summary>
		public bool Has(string s) { lock (synced) { return text.ToString().Contains(s); } }
		public void Dispose() { Console.SetOut(old); }
	}

	// ---------- job 16: activity and ban-stage requests ----------

	[Fact]
	public void ActivityAndBanRequestsRunEndToEndWithTheServer()
	{
		using (GameRun game = LoggedIn())
		{
			// Balances are read before any request so each later check measures the change a
			// single call made.
			int id = Me.playerId, stones = OnServer(game).soulStone;
			ActivityDataReq act = ActivityDataReq.GetInstance();
			BanDataReq ban = BanDataReq.GetInstance();

			Assert.Equal(3, Ask<ActivityData>(game, cb => act.GetActivity(id, 1, cb)).data.times);
			// A 200 code alone does not prove the gift, so the next line checks that the server's
			// soul stones grew by exactly 10.
			Assert.Equal(200, Ask<ActivityGiveStoneGet>(game, cb => act.replyActivity(id, 1, 1, cb)).code);
			Assert.Equal(stones + 10, OnServer(game).soulStone);
			Assert.Equal(3, Ask<BuyActivityNumData>(game, cb => act.BuyExploreNumber(id, 1, cb)).data.times);
			Assert.Equal(7, Ask<PressInstanceData>(game, cb => act.GetPressInstanceData(id, 2, 7, cb)).data.symbol);
			Assert.Equal(100, Ask<MTZZResultData>(game, cb => act.ExploreResult(id, 2, cb)).data.wallet.pickUpSoulPower);

			Assert.Equal(1, Ask<int>(game, cb => ban.destoryBan(id, 1, 2, cb)).data);
			Assert.Equal(400, Ask<AwardfuWen>(game, cb => ban.awardBan(id, 1, 2, 2, cb)).data.settleAmount.finalPrize);
			// The count is taken just before the recovery request so the one extra sutra is known
			// to come from it.
			int sutras = game.server.Game.GetAccount(Account).Sutras.Count;
			Assert.Equal(200, Ask<GiftStatusData>(game, cb => ban.recoveryBan(id, 1, 2, cb)).code);
			Assert.Equal(sutras + 1, game.server.Game.GetAccount(Account).Sutras.Count);
			Assert.Equal(300, Ask<AwardfuWen>(game, cb => ban.awardFuWen(id, 3, 3, true, cb)).data.settleAmount.prize);
		}
	}

	[Fact]
	public void AReplyWithAnErrorCodeReachesTheCallbackWithThatCode()
	{
		using (GameRun game = LoggedIn())
		{
			// A cost far over the new player's soul stones makes the purchase fail on the server.
			game.server.Game.ActivityTimesCost = 100000;
			CommonResult<BuyActivityNumData> reply = Ask<BuyActivityNumData>(game,
				cb => ActivityDataReq.GetInstance().BuyExploreNumber(Me.playerId, 1, cb));

			// A failed reply still carries data: the current stone balance and the unchanged
			// times, as the next two asserts show.
			Assert.Equal(500, reply.code);
			Assert.Equal(OnServer(game).soulStone, reply.data.soulStone);
			Assert.Equal(3, reply.data.times);
		}
	}

	// ---------- job 21: Midas touch and recharge ----------

	[Fact]
	public void MidasWindowOverItsMaskExchangesOnTheServerAndTheGainFloats()
	{
		using (GameRun game = LoggedIn())
		{
			// The caller's part: its callback asks the server, then floats the gain over its screen.
			MidasAnimationController floats = Place<MidasAnimationController>("Home");
			CommonResult<JsonData> reply = null;
			// The callback runs only when MidasButton is clicked, after which it asks the server
			// and then floats the gain.
			MidasTouchController.GetInstance().PopUpMidasWindow(() =>
			{
				JsonObject msg = new JsonObject();
				msg["playerId"] = Me.playerId;
				ConnectionManager.GetInstance().RequestData<JsonData>(CGNetConst.ROUTE_MIDAS_TOUCH, msg, eb =>
				{
					reply = (CommonResult<JsonData>)eb.eventValue;
					// The floated figure is the new total against the player cache, so it must
					// come before UpdatePlayerSilver: with the cache at P and the reply at P+1000
					// the label reads " +1000", while after the update the gain would be zero.
					floats.PopUpSilver((int)reply.data["soulPower"]);
					PlayerDataManager.GetInstance().UpdatePlayerSilver((int)reply.data["soulPower"]);
				});
			});
			MidasTouchComponent window = PublicGameObject.publicGameObj.GetComponentInChildren<MidasTouchComponent>();
			// The popup is parented under a MaskPanel rather than placed directly on the root.
			Assert.NotNull(window.transform.parent.GetComponent<MaskPanel>());
			Assert.Contains("点石成金", game.Show());
			int power = OnServer(game).soulPower, stones = OnServer(game).soulStone;

			// Lets the window run frames before the click, as at the login screen.
			game.Do("wait 0.1");
			game.Do("click MidasButton");

			Assert.True(game.Until(() => reply != null));
			Assert.Equal(power + 1000, OnServer(game).soulPower);
			Assert.Equal(stones - 10, OnServer(game).soulStone);
			GameObject silver = floats.transform.GetChild(0).gameObject;
			Assert.Equal(" +1000", silver.GetComponent<UILabel>().text);
			// The label exists at once but only turns active after a delay, starting transparent
			// at a height of 120.
			Assert.True(game.Until(() => silver.activeSelf));
			Assert.Equal(0, silver.GetComponent<UILabel>().alpha);
			Assert.Equal(120, silver.transform.localPosition.y);

			// The cache now holds the server's total, so passing it gives a zero gain and no new
			// child.
			floats.PopUpSilver(Me.soulPower);   // no gain: nothing floats
			Assert.Equal(1, floats.transform.childCount);
		}
	}

	[Fact]
	public void FloatingNumbersGoOneASecondInTurnAndInfoShowsAtOnce()
	{
		// No Boot: these components need only frames and game time, not the server or the login
		// flow.
		using (GameRun game = new GameRun())
		{
			MidasAnimationController floats = Place<MidasAnimationController>("Home");
			floats.PopUpStrike(2);
			floats.PopUpInfo("贡献+10");
			// Children appear in call order, strike first and info second.
			GameObject strike = floats.transform.GetChild(0).gameObject, info = floats.transform.GetChild(1).gameObject;
			Assert.Equal("暴击2倍", strike.GetComponent<UILabel>().text);
			// The strike waits for its turn while the info label is active immediately.
			Assert.False(strike.activeSelf);
			Assert.True(info.activeSelf);

			UnityPlayer.Wait(0.3f);   // game time: the first turn comes at 0.1 s, the next a second later
			Assert.True(strike.activeSelf);
			Assert.Equal(0, strike.GetComponent<UILabel>().alpha);
			Assert.Equal(1, info.GetComponent<UILabel>().alpha);

			// One more second fades the info label to fully transparent.
			UnityPlayer.Wait(1);
			Assert.Equal(0, info.GetComponent<UILabel>().alpha);
		}
	}

	[Fact]
	public void BothRechargeWindowsOpenEachOverItsMask()
	{
		using (GameRun game = new GameRun().Boot())
		{
			// The shared root is created during boot, and the recharge popups are parented under
			// it.
			Assert.True(game.Until(() => PublicGameObject.publicGameObj != null));
			RechargeManager.GetInstance().PopUpStoneWindow();
			Assert.Contains("灵石充值", game.Show());
			RechargeManager.GetInstance().PopUpSilverWindow();
			Assert.Contains("银两兑换", game.Show());
			Assert.DoesNotContain("灵石充值", game.Show());   // the newest popup hides the one below

			int windows = 0;
			// Inactive children are included because the stone window is hidden once the silver
			// window opens, yet it must still be counted.
			foreach (IBaseView window in PublicGameObject.publicGameObj.GetComponentsInChildren<IBaseView>(true))
			{
				if (window.name.StartsWith("Recharge"))
				{
					Assert.NotNull(window.transform.parent.GetComponent<MaskPanel>());
					windows++;
				}
			}
			Assert.Equal(2, windows);
		}
	}

	// ---------- job 22: chat input bar ----------

	static ChatBottomComponent ChatBar()
	{
		GameObject chat = (GameObject)Object.Instantiate(Resources.Load("Prefab/Chat/ChatUI"));
		UnityPlayer.Frame();   // its Start sets the limit
		return chat.GetComponentInChildren<ChatBottomComponent>();
	}

	[Fact]
	public void ChatBarTakesTextKeepsAPrivateHeaderAndClears()
	{
		using (GameRun game = new GameRun())
		{
			ChatBottomComponent bar = ChatBar();
			// Three characters against the default limit of 50 give the counter "3/50".
			game.Do("type Input 大家好");
			game.Do("wait 0.2");
			Assert.Contains("Num \"3/50\"", game.Show());
			Assert.Equal("大家好", bar.getContent());

			// With channel 4 and a private header the limit becomes 60, and the counter includes
			// the header: "[你]对[云舒]说:" is 10 characters plus "你好" makes 12, while getContent
			// returns only the text after the header.
			bar.currentChanel = 4;
			bar.setPrivateSayHead(new ChatDataPush { from = new TargetData { name = "云舒" } });
			Assert.Contains("input \"[你]对[云舒]说:\"", game.Show());
			game.Do("type Input [你]对[云舒]说:你好");
			game.Do("wait 0.2");
			Assert.Contains("Num \"12/60\"", game.Show());
			Assert.Equal("你好", bar.getContent());

			// Clearing keeps the header in the field and empties only the typed text.
			bar.resetContent();
			Assert.Contains("input \"[你]对[云舒]说:\"", game.Show());
			Assert.Equal("", bar.getContent());
		}
	}

	[Fact]
	public void ChatCounterTurnsRedAtTheLimitAndBackHidesTheChat()
	{
		using (GameRun game = new GameRun())
		{
			ChatBottomComponent bar = ChatBar();
			// Sixty characters against a limit of 50 cut the input to 50, so the counter reads
			// "50/50" and turns red.
			game.Do("type Input " + new string('好', 60));
			game.Do("wait 0.2");
			Assert.Contains("Num \"50/50\"", game.Show());
			Assert.Equal(Color.red, bar.inputNum.color);

			game.Do("click BackHome");
			Assert.False(bar.parentContainer.activeSelf);
		}
	}

	// ---------- job 23: share ----------

	[Fact]
	public void AFinishedShareIsReportedForThePlayerAndTheAnswerReachesTheCallback()
	{
		using (GameRun game = LoggedIn())
		using (LogTap log = new LogTap())
		{
			// Read before the callback so the 20-stone reward is measured against it.
			int stones = OnServer(game).soulStone;
			// The store SDK calls back by object and method name.
			Place<shareResult>("Share").SendMessage("allShareResults", "wechat");

			Assert.True(game.Until(() => log.Has("share success in u3d !")));
			Assert.Equal(1, game.server.Game.GetAccount(Account).Shares);
			Assert.Equal(stones + 20, OnServer(game).soulStone);
		}
	}

	// ---------- job 24: account file and disk log ----------

	[Fact]
	public void AccountFileIsWrittenAndReadBackAsJson()
	{
		using (GameRun game = new GameRun())
		{
			string file = Path.Combine(game.dataPath, "AccountInfo");
			// With no file in dataPath yet, the manager returns default account data.
			AccountData before = AccountDataManager.GetInstance().GetAccountData();   // no file yet: the defaults
			// Flushing the defaults writes an empty JSON object, and the next read returns a
			// different instance from the one read before.
			AccountDataManager.GetInstance().Flush();

			Assert.Equal("{}", File.ReadAllText(file).Trim());
			AccountData after = AccountDataManager.GetInstance().GetAccountData();
			Assert.NotNull(after);
			Assert.NotSame(before, after);
		}
	}

	[Fact]
	public void LogQueueIsWrittenToTodaysFileOldestFirstOneACall()
	{
		using (GameRun game = new GameRun())
		{
			// Drains anything already queued so that the file holds only this test's lines in a
			// known order.
			while (WriteLog.GetInstance().getLogMsg() != string.Empty) { }
			WriteLog.GetInstance().log("first");
			WriteLog.GetInstance().log("second");
			// The log file is named by the local date in yyyyMMdd form under dataPath.
			string file = Path.Combine(game.dataPath, DateTime.Now.ToString("yyyyMMdd") + ".log");

			// Each call writes one queued message, oldest first: after the first call only "first"
			// is in the file.
			WriteLog.GetInstance().reapterWriteLog();
			Assert.Contains("first", File.ReadAllText(file));
			Assert.DoesNotContain("second", File.ReadAllText(file));
			WriteLog.GetInstance().reapterWriteLog();
			// The third call finds the queue empty, so "second" appears exactly once.
			WriteLog.GetInstance().reapterWriteLog();

			string text = File.ReadAllText(file);
			Assert.True(text.IndexOf("first") < text.IndexOf("second"));
			Assert.Equal(text.LastIndexOf("second"), text.IndexOf("second"));
			Assert.Equal(string.Empty, WriteLog.GetInstance().getLogMsg());
		}
	}

	// ---------- job 27: sound and UI effects ----------

	[Fact]
	public void AudioPlayAndAudioEffectTestPlayThroughTheAudioManager()
	{
		using (GameRun game = new GameRun())
		{
			Place<AudioPlay>("Button").PlayEffect("sword");
			Assert.Equal("sword", AudioManager.GetInstance().lastEffect);
			Place<AudioEffectTest>("Test").PlayEffect();
			// With no effect named, AudioEffectTest plays the default effect, recorded as its
			// number in text.
			Assert.Equal(AudioConst.EFFECT_DEFAULT.ToString(), AudioManager.GetInstance().lastEffect);

			// With effects off the call plays nothing, so lastEffect still holds the default from
			// before.
			AudioManager.GetInstance().TurnOffEffect();
			Place<AudioPlay>("Button").PlayEffect("bell");
			Assert.Equal(AudioConst.EFFECT_DEFAULT.ToString(), AudioManager.GetInstance().lastEffect);
		}
	}

	[Fact]
	public void FrameEffectsRotateFadeSweepAndHoldTheirSize()
	{
		using (GameRun game = new GameRun())
		{
			SetRotateRound spin = Place<SetRotateRound>("Spin");
			SpriteRenderer glow = Place<SpriteRenderer>("Glow");
			glow.gameObject.AddComponent<AlphaSpriteRenderControl>();
			SweepLight sweep = Place<Renderer>("Sweep").gameObject.AddComponent<SweepLight>();
			sweep.renderer.material.SetFloat("_Progress", 0.5f);
			UISprite frame = Place<UISprite>("Frame");
			frame.gameObject.AddComponent<FixTextureSize>();
			// Reset first so that the 60 asserted next can only have come from UpdateFrame being
			// added.
			Application.targetFrameRate = -1;
			Place<UpdateFrame>("Rate");
			Assert.Equal(60, Application.targetFrameRate);

			UnityPlayer.Frames(6);   // Start and 6 Updates of 0.05 s
			Vector3 right = spin.transform.localRotation * new Vector3(1, 0, 0);
			Assert.Equal(0, right.x, 3);
			// The x axis rotated by 90° points along y; glow alpha falls from 1 to 0.7 over the
			// same 0.3 s, and FixTextureSize has set the sprite to 52 by 94.
			Assert.Equal(1, right.y, 3);                    // 300° a second: 90° in 0.3 s
			Assert.Equal(0.7f, glow.color.a, 3);            // fading 1 a second
			Assert.Equal(52, frame.width);
			Assert.Equal(94, frame.height);

			// After 1.5 s in all the alpha has passed zero at 1 s and risen again.
			UnityPlayer.Frames(24);
			Assert.True(glow.color.a > 0.3f);                // back up after reaching zero
			Assert.Equal(0, sweep.renderer.material.GetFloat("_Progress"));   // swept at 0.5 s
			// Restored so that later tests run with Unity's default frame rate.
			Application.targetFrameRate = -1;
		}
	}

	[Fact]
	public void CalledEffectsFlipResetAlphaAndDeleteOnDisable()
	{
		using (GameRun game = new GameRun())
		{
			UpdateObjectOrientation arrow = Place<UpdateObjectOrientation>("Arrow");
			arrow.observerTarget = new GameObject("List");
			arrow.HorizontalReversal();
			arrow.VerticalReversal();
			// The flips wait: straight after the calls the scale is unchanged, and only after 0.15
			// s does it become (-1, -1, 1).
			Assert.Equal(1, arrow.transform.localScale.y);
			game.Do("wait 0.15");
			Assert.Equal(new Vector3(-1, -1, 1), arrow.transform.localScale);
			Assert.True(arrow.isOpen);
			arrow.observerTarget.SetActive(false);
			// With the observed object inactive, the horizontal flip takes effect at once, taking
			// x from -1 back to 1.
			arrow.HorizontalReversal();
			Assert.Equal(1, arrow.transform.localScale.x);

			UISprite sprite = Place<UISprite>("Faded");
			sprite.alpha = 0;
			// SetAlphaToZero leaves the sprite fully opaque at alpha 1, as asserted below.
			sprite.gameObject.AddComponent<ResetAlpha>().SetAlphaToZero();
			Assert.Equal(1, sprite.alpha);

			GameObject once = Place<DeleteWhenDisable>("Once").gameObject;
			once.SetActive(false);
			UnityPlayer.Frame();
			// Destruction is applied at the end of the frame, and Unity's == on a destroyed object
			// compares equal to null.
			Assert.True(once == null);
		}
	}

	[Theory]
	[InlineData(1080, 1920, 0.844f, 1.156f)]   // taller than 2:3: scaled down, viewport grown
	[InlineData(768, 1024, 1.133f, 1f)]        // 3:4: 20% under its ratio
	[InlineData(960, 640, 1f, 1f)]             // landscape: left alone
	public void LayoutScalesToPortraitScreens(int width, int height, float scale, float viewport)
	{
		using (GameRun game = new GameRun())
		{
			// The screen size is set before the components are placed, since the scale and
			// viewport are asserted straight after AddComponent with no frame in between.
			UnityPlayer.screenWidth = width;
			UnityPlayer.screenHeight = height;
			LayoutResize3by4 layout = Place<LayoutResize3by4>("Root");
			UIViewport view = Place<UIViewport>("Camera");
			view.gameObject.AddComponent<LayoutResizeCamera>();

			Assert.Equal(scale, layout.transform.localScale.x, 3);
			Assert.Equal(viewport, view.fullSize, 3);
		}
	}

	// ---------- job 28: debug tools ----------

	[Fact]
	public void KickedTestSpaceAlertsAndConfirmGoesBackToLogin()
	{
		using (GameRun game = LoggedIn())
		{
			GameObject oldRoot = PublicGameObject.publicGameObj;
			Place<KickedTest>("Kicked");
			game.Do("key Space");
			Assert.True(game.UntilShown("帐号异常,请重新登录"));

			game.Do("click ConfirmBtn");

			Assert.True(game.UntilShown("AccessButton"));
			Assert.Null(PlayerDataManager.GetInstance().GetPlayerInfo());
			// Returning to login destroys the old shared root and creates a new one.
			Assert.True(oldRoot == null);
			Assert.NotNull(PublicGameObject.publicGameObj);
		}
	}

	[Fact]
	public void KeyToolsWipePrefsLoadASceneAndTouchMoves()
	{
		using (GameRun game = new GameRun())
		{
			PlayerPrefs.SetString("account", Account);
			Place<TestPlayerPreferData>("Prefs");
			game.Do("key R");
			// The R key removes the saved preference and clears the in-memory account as well.
			Assert.False(PlayerPrefs.HasKey("account"));
			Assert.Equal("", PlayerPrefsManager.GetInstance().playerData.account ?? "");

			InputTest drag = Place<InputTest>("Drag");
			drag.gameObject.AddComponent<UIEventListener>();
			game.Do("drag Drag 10 5");
			// A drag of (10, 5) moves the object to (-30, -15), three times the drag in the
			// opposite direction.
			Assert.Equal(new Vector3(-30, -15, 0), drag.transform.position);

			// The scene is chosen by index, so its number is looked up from the build's scene
			// names.
			Place<Loadsync>("Load").sceneNum = UnityPlayer.sceneNames.IndexOf(SceneSwitch.HOME_SCENE);
			game.Do("key P");
			Assert.Equal(SceneSwitch.HOME_SCENE, Application.loadedLevelName);
		}
	}

	[Fact]
	public void TestShakeCameraSpaceShakesTheUiCameraThenPutsItBack()
	{
		using (GameRun game = new GameRun().Boot())
		{
			Assert.True(game.Until(() => PublicGameObject.publicGameObj != null));
			Camera camera = Place<Camera>("UICamera");
			// The shake moves whichever camera UICamera.currentCamera holds; finally clears it so
			// no later test sees a camera from this one.
			UICamera.currentCamera = camera;
			try
			{
				Place<TestShakeCamera>("Shake");
				game.Do("key Space");
				float lowest = 0, highest = 0;
				for (int i = 0; i < 20; i++)
				{
					UnityPlayer.Frame();
					lowest = Math.Min(lowest, camera.transform.localPosition.y);
					highest = Math.Max(highest, camera.transform.localPosition.y);
				}
				// The shake must span more than 0.1 on y and stay within ±0.5, and ten frames
				// later the camera is back at zero.
				Assert.True(highest - lowest > 0.1f && lowest >= -0.5f && highest <= 0.5f);
				UnityPlayer.Frames(10);
				Assert.Equal(Vector3.zero, camera.transform.localPosition);
			}
			finally
			{
				UICamera.currentCamera = null;
			}
		}
	}

	[Fact]
	public void TestCompressButtonsEncodeDecodePackAndUnpack()
	{
		// A unique folder per run; the trailing slash is needed because every path here is built
		// by plain concatenation.
		string dir = Path.Combine(Path.GetTempPath(), "testcompress-" + Guid.NewGuid().ToString("N")) + "/";
		Directory.CreateDirectory(dir + "TestSingle");
		File.WriteAllText(dir + "buyCornConfig.xml", "<config><corn price=\"10\"/></config>");
		File.WriteAllText(dir + "shop.xml", "<shop/>");
		try
		{
			using (GameRun game = new GameRun())
			{
				// The tool's folder is the developer's desktop: pointed at a temporary one here.
				TestCompress tool = Place<TestCompress>("Compress");
				// The tool keeps its folder and archive paths in private fields, so reflection
				// points them at the temporary folder.
				typeof(TestCompress).GetField("dirPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tool, dir);
				typeof(TestCompress).GetField("compressFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tool, dir + "compress.zip");

				// Order matters: decode reads what encode wrote and decompress reads what compress
				// wrote.
				foreach (string button in new[] { "encode", "encodeSingle", "decode", "decodeSingle", "compress", "compressSingle", "decompress", "decompressSingle" })
				{
					Assert.Equal("", game.Do("click " + button));
				}

				Assert.NotEqual("<shop/>", File.ReadAllText(dir + "Encode/shop.xml"));
				Assert.Equal("<shop/>", File.ReadAllText(dir + "Decode/shop.xml"));
				Assert.Equal(File.ReadAllText(dir + "buyCornConfig.xml"), File.ReadAllText(dir + "Decode/buycornConfig.xml"));
				Assert.Equal("<shop/>", File.ReadAllText(dir + "Decompress/shop.xml"));
				Assert.Equal(File.ReadAllText(dir + "buyCornConfig.xml"), File.ReadAllText(dir + "TestSingle/buyCornConfig.xml"));
			}
		}
		finally
		{
			// Runs even when an assertion fails, so no temporary folder is left behind.
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void PomeloExampleGoesThroughTheGateToTheConnector()
	{
		using (GameRun game = new GameRun())
		using (LogTap log = new LogTap())
		{
			// Nothing in src calls the example; Unity's SendMessage reaches it by name.
			Place<ServerConnection>("Connection").SendMessage("loginTest");

			// The gate-to-connector run logs a 401 for OnGetPlayer and then a 200 for OnEnter.
			Assert.True(game.Until(() => log.Has("OnGetPlayer result code 401")));
			Assert.True(log.Has("OnEnter result code 200"));
		}
	}

	[Fact]
	public void TestStrReadsBundleConfigAndTestScriptLogsItsMarkers()
	{
		using (GameRun game = new GameRun())
		using (LogTap log = new LogTap())
		{
			Place<TestStr>("Str");
			Place<TestScript>("Script");
			// Two frames let both components run Start and a first Update before the log is
			// checked.
			UnityPlayer.Frames(2);

			Assert.True(log.Has("{\"soulPower\":1000}"));
			Assert.True(log.Has("\n1000" + Environment.NewLine));
			Assert.True(log.Has("1510") && log.Has("1515"));
		}
	}
}
