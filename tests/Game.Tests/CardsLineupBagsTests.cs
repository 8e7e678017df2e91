using System.Collections.Generic;
using System.Linq;
using GameCompare;
using Message;
using NetManager;
using Pritavik;
using SimpleJson;
using UnityEngine;
using Xunit;

// Jobs 10-15, 18 and 26: card detail, lineup, bags, market, mail, home badges, toasts and popups,
// resources by kind. A new player's kit (stand-in server): cards 101-103, card 1 (101) in slot 1 with
// the sword 6001 and pill 1001, card 2 (102) in slot 2, the armour 6002 free, fusion 5001 x3,
// formation 1, sprite skill 401, a welcome mail.
public class CardsLineupBagsTests
{
	static GameRun LogIn(string name = "tester1")
	{
		GameRun game = new GameRun().Boot();
		Assert.True(game.UntilShown("ConfirmButton"));
		game.Do("click ConfirmButton");
		Assert.True(game.UntilShown("AccessButton"));
		game.Do("wait 0.1");
		game.Do("click RegisterButton");
		Assert.True(game.UntilShown("注册账号"));
		game.Do("wait 0.1");
		game.Do("type UserName " + name);
		game.Do("type Password 123456");
		game.Do("type Password2 123456");
		game.Do("click LoginButton");
		Assert.True(game.UntilShown("注册成功"));
		// A player past the guide: the login goes home.
		game.server.Game.GetAccount(name).P.guide = -1;
		game.Do("click AccessButton");
		Assert.True(game.Until(() => Application.loadedLevelName == SceneSwitch.HOME_SCENE && PlayerDataManager.GetInstance().GetCardHistory() != null));
		return game;
	}

	static CommonResult<T> Request<T>(GameRun game, string route, JsonObject body)
	{
		CommonResult<T> result = null;
		ConnectionManager.GetInstance().RequestData<T>(route, body, eb => result = (CommonResult<T>)eb.eventValue);
		Assert.True(game.Until(() => result != null));
		return result;
	}

	/// <summary>A buy as the market screen sends it, its reply put into the bags.</summary>
	static CommonResult<BuyMarketGoodsResData> Buy(GameRun game, int symbol, int number, int shop = 0)
	{
		JsonObject body = new JsonObject();
		body["playerId"] = PlayerDataManager.GetInstance().GetPlayerInfo().playerId;
		body["symbol"] = symbol;
		body["number"] = number;
		body["shopType"] = shop;
		CommonResult<BuyMarketGoodsResData> r = Request<BuyMarketGoodsResData>(game, CGNetConst.MARKET_BUY_COMMODITY, body);
		if (r.code == 200)
		{
			MarketDataManager.GetInstance().AddItemToPackge(r.data, symbol, number);
		}
		return r;
	}

	static GameObject Find(GameObject root, string name)
	{
		if (root.name == name || root.name == name + "(Clone)")
		{
			return root;
		}
		for (int i = 0; i < root.transform.childCount; i++)
		{
			GameObject found = Find(root.transform.GetChild(i).gameObject, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	static GameObject Add(string prefab)
	{
		return NGUITools.AddChild(PublicGameObject.publicGameObj, (GameObject)ResManager.LoadRes(prefab));
	}

	/// <summary>A card's detail as the lineup screen opens it: a popup with the buttons of its view mode.</summary>
	static void OpenDetail(GameObject parent, Card card, CardDetailViewMode mode)
	{
		GameObject go = (GameObject)Object.Instantiate(ResManager.LoadRes(BaseRes.RES_CARD_DETAIL_PREFAB));
		GameUtils.PopupComponent(go);
		CardDetailView view = go.GetComponent<CardDetailView>();
		view.triggerParent = parent;
		view.Init(card, mode);
	}

	// Job 10: a card icon from the bag, its detail on a click, the avatar set on the server.
	[Fact]
	public void CardIconOpensTheDetailAndSetsTheAvatar()
	{
		using (GameRun game = LogIn())
		{
			// A second 青云剑仙 in the bag: card 1 can evolve.
			Assert.Equal(200, Buy(game, 101, 1).code);
			Card card = CardDataManager.GetInstance().GetCardById(BattleArrayDataManager.GetInstance().GetBattleArrayItemByIndex(0).cardId);
			SceneSwitch.curUI = 12;
			try
			{
				GameObject icon = Add(BaseRes.RES_CARD_ICON_PREFAB);
				icon.GetComponent<CardIconView>().SetCard(card, true, true);
				icon.GetComponent<ClickIconShowDetailView>().SetCardDetailInfo(card);
				string screen = game.Show();
				Assert.Contains("Name \"青云剑仙\"", screen);
				Assert.Contains("Level \"LV.1\"", screen);
				Assert.Contains("Border sprite UI_S_3", screen);
				Assert.Contains("BattleTag sprite battle", screen);

				game.Do("click CardIcon");
				screen = game.Show();
				foreach (string shown in new[] { "Hp \"600\"", "Attack \"100\"", "FightPower \"959\"", "Profession \"水\"",
					"NormalSkill \"剑气\"", "MainSkill \"御剑术\"", "Title \"万剑归宗\"", "Obtain \"主线副本", "CanEvolve sprite evolve" })
				{
					Assert.Contains(shown, screen);
				}
				CardShowView show = Find(PublicGameObject.publicGameObj, "CardDetail").GetComponentInChildren<CardShowView>();
				Assert.Equal("UI_B_3", show.cardBoard.mainTexture.name);
				Assert.Equal("CD_B_100", show.roleImg.mainTexture.name);

				game.Do("click SetHeadButton");
				Assert.True(game.UntilShown("设置头像成功"));
				Assert.Equal(101, game.server.Game.GetAccount("tester1").P.headImg);
				Assert.Null(Find(PublicGameObject.publicGameObj, "CardDetail"));

				// A card of the book the player has not got: the tip, and nothing sent.
				Card locked = new Card { cardId = -1, symbol = 104, mark = 104, name = "玄甲力士", quality = 2 };
				icon.GetComponent<ClickIconShowDetailView>().SetCardDetailInfo(locked);
				game.Do("click CardIcon");
				game.Do("click SetHeadButton");
				Assert.True(game.UntilShown("请先激活此图鉴!"));
				Assert.Equal(101, game.server.Game.GetAccount("tester1").P.headImg);
			}
			finally
			{
				SceneSwitch.curUI = 0;
			}
		}
	}

	// Job 10: sutra, prop and fusion icons open their details; the lineup's card detail opens level-up
	// and evolve over its parent; the evolution tip and the full-screen art.
	[Fact]
	public void SutraPropFusionDetailsAndTheCardScreensOpen()
	{
		using (GameRun game = LogIn())
		{
			GameObject icon = Add(BaseRes.RES_PACKAGE_ICON_PREFAB);
			icon.GetComponent<PackageIcon>().InitGameObject(2);
			ClickIconShowDetailView click = icon.GetComponent<ClickIconShowDetailView>();
			click.SetSutraDetailInfo(SutraDataManager.GetInstance().GetWeapons()[0]);
			game.Do("click PackageIcon");
			GameObject detail = Find(PublicGameObject.publicGameObj, "SutraDetail");
			Assert.True(detail.activeInHierarchy);
			GameUtils.removePopupComponent(detail);
			click.SetPropDetailInfo(SQLiteDataManager.GetInstance().GetPropBySymbol(PropDataManager.GetInstance().GetPackageProps()[0].symbol), 5);
			game.Do("click PackageIcon");
			Assert.True(Find(PublicGameObject.publicGameObj, "PropInfoDetail").activeInHierarchy);
			click.SetFusionDetailInfo(FusionDataManager.GetInstance().GetCardFusion()[0]);
			game.Do("click PackageIcon");
			Assert.True(Find(PublicGameObject.publicGameObj, "FusionDetail").activeInHierarchy);
			Assert.False(Find(PublicGameObject.publicGameObj, "PropInfoDetail").activeInHierarchy);
			icon.GetComponent<PackageIcon>().ShowSutraAnimation(4);
			Assert.NotNull(Find(icon, "SutraAnimation"));

			// As the lineup screen opens a card: its buttons, level-up and evolve under its parent.
			GameObject lineup = new GameObject("Lineup");
			Card card = BattleArrayDataManager.GetInstance().GetBattleArrayCards()[0];
			OpenDetail(lineup, card, BattleArrayShowDataManager.GetInstance().GetViewModel());
			game.Do("click EvolveButton");
			Assert.NotNull(Find(lineup, "UICardEvolve"));
			Assert.Null(Find(PublicGameObject.publicGameObj, "CardDetail"));
			OpenDetail(lineup, card, CardDetailViewMode.NO_CHANGE_CARD_BUTTON);
			game.Do("click GuideLevelUpButton");
			Assert.NotNull(Find(lineup, "UICardLevelUp"));

			CardEvolutionTip tip = Add(BaseRes.RES_EVOLVE_TIP_PREFAB).GetComponent<CardEvolutionTip>();
			tip.UpdateEvolutionTipInfo(2, 3);
			Assert.Equal("至少2阶层", tip.info[0].text);
			Assert.Equal("一张至少2阶层蓝色品质同角色卡牌", tip.info[5].text);

			CardFullScreenView art = Add("Prefab/Card/CardFullScreen").GetComponent<CardFullScreenView>();
			bool faded = false;
			art.Init();
			art.AlphaTween(1f, 0f, 0.5f, iTween.EaseType.linear, iTween.LoopType.none, () => faded = true);
			art.PersonBreath();
			Assert.True(game.Until(() => faded));
			Assert.Equal("breath", Find(art.gameObject, "personImg").GetComponent<PlayMakerFSM>().lastEvent);
		}
	}

	static void AssertSum(BattleArrayPropertySum sum, int blood, int attack, int phyDef, int magicDef, double critRate, int critMultiple, int opposeCrit)
	{
		Assert.Equal(new object[] { blood, attack, phyDef, magicDef, critRate, critMultiple, opposeCrit },
			new object[] { sum.blood, sum.attack, sum.phyDef, sum.magicDef, sum.critRate, sum.critMultiple, sum.opposeCrit });
	}

	// Job 11 and the stat-sum and fight-power rules: each slot is its card's stats plus its pills, its
	// sutras, the formation (base buff on every placed slot, the position buff where the position's
	// PE index matches) and the learned sprite skills; fight power is the card's plus the extra stats'.
	// An empty sutra slot with a free sutra of its kind lights the lineup badge.
	[Fact]
	public void LineupSumsTheStatsAndLightsTheEmptySutraSlot()
	{
		using (GameRun game = LogIn())
		{
			BattleArrayDataManager lineup = BattleArrayDataManager.GetInstance();
			List<BattleArrayItem> items = lineup.GetBattleArrayItems();
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, items.Select(i => i.slotNo));
			// Card 101 (600 blood, 100 attack) + pill 1001 (200 blood) + sword (40 attack) + formation 1
			// (20 attack; position 1 is its PE position: 100 blood) + sprite skill 401 (100 blood, 20 attack).
			AssertSum(lineup.GetSutraAndCardPropertySum(items[0]), 1000, 180, 50, 50, 3, 150, 6);
			Assert.Equal(959 + 400 + 80, lineup.GetFightPower(items[0]));
			// Card 102: no pill, no sutra, not on the PE position.
			AssertSum(lineup.GetSutraAndCardPropertySum(items[1]), 800, 160, 60, 60, 4, 150, 8);
			Assert.Equal(1102 + 100 + 40, lineup.GetFightPower(items[1]));
			AssertSum(lineup.GetSutraAndCardPropertySum(items[2]), 0, 0, 0, 0, 0, 0, 0);
			Assert.Equal(0, lineup.GetFightPower(items[2]));
			Assert.Equal(0, lineup.GetCardPosInBattleArray(items[0].cardId));
			Assert.Equal(lineup.GetBattleArrayCards()[0].name, lineup.GetSutraOwner(items[0].weapon).name);

			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.BATTLEARRY_TYPE));
			Sutra armor = SutraDataManager.GetInstance().GetArmors()[0];
			lineup.ChangeSutraInBattleArray(armor, 0, 2);
			Assert.Equal(armor.sutraId, items[0].armor);
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.BATTLEARRY_TYPE));
			AssertSum(lineup.GetSutraAndCardPropertySum(items[0]), 1000, 180, 90, 70, 3, 150, 6);
			// Moved to slot 2 it leaves slot 1 empty, but no armour is free; taken off, it is.
			lineup.ChangeSutraInBattleArray(armor, 1, 2);
			Assert.Equal(new[] { 0, armor.sutraId }, new[] { items[0].armor, items[1].armor });
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.BATTLEARRY_TYPE));
			lineup.ChangeSutraInBattleArray(null, 1, 2);
			Assert.False(armor.isInBattleArray);
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.BATTLEARRY_TYPE));
		}
	}

	// Job 11: another player's lineup (the friend route's reply) and the show switch; a friend's sums
	// leave out the formation and sprite skills. The lineup pool hands out and takes back its items.
	[Fact]
	public void OtherPlayersLineupAndTheShowSwitch()
	{
		using (GameRun game = LogIn())
		{
			int friendId = (int)game.server.Game.Register("other1", "123456", "")["playerId"];
			JsonObject body = new JsonObject();
			body["playerId"] = PlayerDataManager.GetInstance().GetPlayerInfo().playerId;
			body["friendId"] = friendId;
			CommonResult<FriendBattleArray> reply = Request<FriendBattleArray>(game, CGNetConst.ROUTE_SHOW_FRIENDS_DETAIL, body);
			BattleArrayOtherDataManager other = BattleArrayOtherDataManager.GetInstance();
			other.otherInfo = reply.data;
			other.setPlayer(reply.data.player);
			try
			{
				BattleArrayShowDataManager.isShowMySelfBattleArray = false;
				BattleArrayShowDataManager show = BattleArrayShowDataManager.GetInstance();
				BattleArrayItem first = show.GetAllBattleArrayItems()[0];
				Assert.Same(other.GetOtherBattleArray()[0], first);
				Assert.Equal(friendId, first.playerId);
				Assert.Equal("青云剑仙", show.GetCardById(first.cardId).name);
				Assert.Null(CardDataManager.GetInstance().GetCardById(first.cardId));
				Assert.Equal("青锋剑", show.GetSutraBySutraId(first.weapon).name);
				AssertSum(show.GetSutraAndCardPropertySum(first), 800, 140, 50, 50, 3, 150, 6);
				Assert.Equal(959 + 200 + 40, show.GetFightPower(first));
				Assert.Equal(CardDetailViewMode.NO_BUTTON, show.GetViewModel());
				Assert.Equal(ConfigConst.SutraDetailViewMode.NO_BUTTON, show.GetSutraViewModel());
				Assert.Equal(PillViewMode.OTHER, show.GetPillViewModel());

				BattleArrayShowDataManager.isShowMySelfBattleArray = true;
				BattleArrayItem mine = show.GetAllBattleArrayItems()[0];
				Assert.NotEqual(first.cardId, mine.cardId);
				Assert.Equal(1439, show.GetFightPower(mine));
				Assert.Same(mine, show.GetBattleArrayItemByCardId(mine.cardId));
				Assert.Equal(CardDetailViewMode.ALL_BUTTON, show.GetViewModel());
			}
			finally
			{
				BattleArrayShowDataManager.isShowMySelfBattleArray = true;
			}

			BattleArrayDonwPool pool = BattleArrayDonwPool.GetInstance();
			GameObject[] got = { pool.GetBattleDownItem(), pool.GetBattleDownItem(), pool.GetBattleDownItem() };
			Assert.Equal(3, got.Distinct().Count());
			Assert.All(got, g => Assert.Equal("UIBattleArrayDown(Clone)", g.name));
			got[2].SetActive(true);
			SceneSwitch.GetInstance().toHome();
			Assert.True(game.Until(() => got.All(g => g.transform.parent == pool.transform && !g.activeSelf)));
			Assert.Contains(pool.GetBattleDownItem(), got);
		}
	}

	// Job 12: the bags from the login data: add, remove, sort, free grids; fusion pieces light the
	// can-fuse badge once a kind has the pieces it needs.
	[Fact]
	public void BagsAddRemoveSortAndCountFreeGrids()
	{
		using (GameRun game = LogIn())
		{
			PlayerDataManager player = PlayerDataManager.GetInstance();
			CardDataManager cards = CardDataManager.GetInstance();
			Assert.Equal(new[] { 102, 101, 103 }, cards.GetPackageCards(true).Select(c => c.symbol));
			cards.AddCardsInPackage(new List<Card> { new Card { cardId = 900, symbol = 104, quality = 3, level = 5 } });
			Assert.Equal(new[] { 102, 104, 101, 103 }, cards.GetPackageCards(true).Select(c => c.symbol));
			Assert.Equal(new[] { 103, 101, 104, 102 }, cards.GetPackageCards(false).Select(c => c.symbol));
			Assert.Equal(50 - 4, player.getLeftSpaceInPackage(1));
			cards.RemoveCardFromPackageById(900);
			Assert.Null(cards.GetCardById(900));
			Assert.Equal(50 - 3, player.getLeftSpaceInPackage(1));

			SutraDataManager sutras = SutraDataManager.GetInstance();
			Sutra sword = sutras.GetWeapons()[0];
			sutras.AddSutraInPackage(new Sutra { sutraId = 901, quality = 3, level = 1, part = new List<int> { 3 },
				SutraBaseData = new SutraBaseData { name = "聚灵珠" } });
			Assert.Equal(901, sutras.GetPackageSutras(true)[0].sutraId);
			Assert.Equal("聚灵珠", sutras.GetAssists()[0].name);
			Assert.DoesNotContain(sword, sutras.GetSutrasExcludeBattleArray(true));
			Assert.Equal(50 - 3, player.getLeftSpaceInPackage(2));
			sutras.RemoveSutraInPackage(new Sutra { sutraId = 901 });
			Assert.Equal(50 - 2, player.getLeftSpaceInPackage(2));

			// Props by config quality, then type: 1002 (3), 1001 (2, pill), 2001 (2, material).
			PropDataManager props = PropDataManager.GetInstance();
			Assert.Equal(new[] { 1002, 1001, 2001 }, props.GetPackageProps().Select(p => p.symbol));
			props.AddPackagProps(new List<PropData> { new PropData { symbol = 1001, count = 2 }, new PropData { symbol = 3004, count = 1 } });
			Assert.Equal(new[] { 3004, 1002, 1001, 2001 }, props.GetPackageProps().Select(p => p.symbol));
			Assert.Equal(7, props.GetPackageProps().First(p => p.symbol == 1001).count);
			Assert.Equal(100 - 4, player.getLeftSpaceInPackage(3));
			Assert.Equal(1001, PillDataManager.GetInstance().GetPillDataListByIndex(1).Single().propsSymbol);
			Assert.Empty(PillDataManager.GetInstance().GetPillDataListByIndex(2));

			// Fusion 5001 needs 10 pieces; the player has 3.
			FusionDataManager fusions = FusionDataManager.GetInstance();
			Assert.Equal(3, fusions.GetCardFusion().Single().ownCount);
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FUSION_TYPE));
			fusions.AddFusionNumber(new FusionData { symbol = 5001, count = 7 });
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FUSION_TYPE));
			fusions.AddFusionNumber(new FusionData { symbol = 5201, count = 5 });
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE));
			fusions.ReduceFusionNumber(5001, 10);
			Assert.Equal(0, fusions.GetFusionCountBySymbol(5001));
			Assert.Empty(fusions.GetCardFusion());
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FUSION_TYPE));
		}
	}

	[Fact]
	public void ComparersPutTheBestFirst()
	{
		Card[] cards = { new Card { cardId = 1, quality = 3, level = 1 }, new Card { cardId = 2, quality = 4, level = 1 }, new Card { cardId = 3, quality = 3, level = 5 } };
		System.Array.Sort(cards, new CardInfoCompare());
		Assert.Equal(new[] { 2, 3, 1 }, cards.Select(c => c.cardId));
		Sutra[] sutras = { new Sutra { sutraId = 1, quality = 2, level = 9 }, new Sutra { sutraId = 2, quality = 3, level = 1 }, new Sutra { sutraId = 3, quality = 2, level = 10 } };
		System.Array.Sort(sutras, new SutraCompare());
		Assert.Equal(new[] { 2, 3, 1 }, sutras.Select(x => x.sutraId));
		// Ready to fuse first, then quality, then the lower symbol.
		Fusion[] fusions = { new Fusion { symbol = 4, quality = 5, count = 10, ownCount = 1 }, new Fusion { symbol = 3, quality = 2, count = 5, ownCount = 5 },
			new Fusion { symbol = 2, quality = 3, count = 5, ownCount = 9 }, new Fusion { symbol = 1, quality = 2, count = 1, ownCount = 1 } };
		System.Array.Sort(fusions, new FusionCompare());
		Assert.Equal(new[] { 2, 1, 3, 4 }, fusions.Select(f => f.symbol));
		BattleArrayItem[] slots = { new BattleArrayItem { slotNo = 3 }, new BattleArrayItem { slotNo = 1 }, new BattleArrayItem { slotNo = 2 } };
		System.Array.Sort(slots, new CompareBattleArray());
		Assert.Equal(new[] { 1, 2, 3 }, slots.Select(i => i.slotNo));
	}

	// Job 13: the bought counts per shop come from the server; a buy reply lands in the bags, and a
	// 招仙令 bought lights the draw and market badges.
	[Fact]
	public void MarketCountsComeFromTheServerAndABuyLandsInTheBags()
	{
		using (GameRun game = LogIn())
		{
			bool loaded = false;
			MarketDataManager.GetInstance().setBuyCache(() => loaded = true, 0);
			Assert.True(game.Until(() => loaded));
			Assert.Equal(0, MarketDataManager.GetInstance().getPropertyBuyedNum(4001));
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MARKET_TYPE));

			Assert.Equal(200, Buy(game, 4001, 2).code);
			Assert.Equal(300 - 2 * 30, PlayerDataManager.GetInstance().GetPlayerInfo().soulStone);
			Assert.Equal(2, PropDataManager.GetInstance().GetPackageProps().Single(p => p.symbol == 4001).count);
			Assert.Equal(2, MarketDataManager.GetInstance().getPropertyBuyedNum(4001));
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MARKET_TYPE));
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.GET_CARD_TYPE));
			Assert.Equal(200, Buy(game, 5101, 5).code);
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FUSION_TYPE));
			Assert.Equal(200, Buy(game, 6003, 1).code);
			Assert.Equal("聚灵珠", SutraDataManager.GetInstance().GetAssists().Single().name);
			Assert.Equal(200, Buy(game, 1001, 1, 1).code);
			Assert.Equal(500, Buy(game, 1001, 1, 1).code);

			// The next session reads them from the server.
			MarketDataManager.GetInstance().ClearAll();
			loaded = false;
			MarketDataManager.GetInstance().setBuyCache(() => loaded = true, 0);
			Assert.True(game.Until(() => loaded));
			Assert.Equal(new[] { 2, 5, 0 }, new[] { 4001, 5101, 1001 }.Select(MarketDataManager.GetInstance().getPropertyBuyedNum));
			loaded = false;
			MarketDataManager.GetInstance().setBuyCache(() => loaded = true, 1);
			Assert.True(game.Until(() => loaded));
			Assert.Equal(1, MarketDataManager.GetInstance().getVIPPropertyBuyedNum(1001));
			Assert.Equal(0, MarketDataManager.GetInstance().getVIPPropertyBuyedNum(4001));
		}
	}

	// Job 14: the mail list from the login data, and a mail push lights the mail badge.
	[Fact]
	public void MailPushLightsTheMailBadge()
	{
		using (GameRun game = LogIn())
		{
			MessageDataManager mail = MessageDataManager.GetInstance();
			Messages welcome = mail.getMessageList().Single();
			Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE));
			// Read on the mail screen: nothing new.
			welcome.status = 1;
			mail.setMessageList(mail.getMessageList());
			Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE));

			int mailId = (int)game.server.Game.SendMail("tester1", "奖励", "灵石十枚")["mailId"];
			Assert.True(game.Until(() => HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE)));
			Assert.Equal(0, mail.getMessageByID(mailId).status);
			Assert.Equal(2, mail.getMessageList().Count);
		}
	}

	static bool Lit(GameRun game, string button)
	{
		string[] lines = game.Show().Split('\n');
		int i = System.Array.FindIndex(lines, l => l.Trim().StartsWith(button + " "));
		return i >= 0 && i + 1 < lines.Length && lines[i + 1].Trim() == "Tip sprite new";
	}

	// Job 15: the home scene's badges poll HomeTipsManager, which reads the managers; the button bar
	// folds away and then shows a badge of its hidden buttons.
	[Fact]
	public void HomeShowsEachBadgeAndTheButtonBarFolds()
	{
		using (GameRun game = LogIn())
		{
			Assert.True(game.Until(() => Lit(game, "MailButton") && Lit(game, "BattleArrayButton")));
			Assert.False(Lit(game, "FusionButton") || Lit(game, "SignButton") || Lit(game, "ActivityButton") || Lit(game, "MarketButton"));

			Player now = PlayerDataManager.GetInstance().GetPlayerInfo();
			now.activityStatus = 1;
			FusionDataManager.GetInstance().AddFusionNumber(new FusionData { symbol = 5001, count = 7 });
			PropDataManager.GetInstance().AddPackagProps(new List<PropData> { new PropData { symbol = 4001, count = 1 } });
			// A level-up opens sign-in (level 2): its tip, and its badge.
			PlayerDataManager.GetInstance().updatePlayerInfo(new Player { level = 2, soulPower = now.soulPower, soulStone = now.soulStone,
				deityPower = now.deityPower, remainderDP = now.remainderDP, soulForce = now.soulForce });
			Assert.True(game.UntilShown("恭喜您解锁了每日签到"));
			Assert.True(game.Until(() => Lit(game, "FusionButton") && Lit(game, "SignButton") && Lit(game, "ActivityButton") && Lit(game, "MarketButton")));

			Assert.False(Lit(game, "ShowButton"));
			game.Do("click ShowButton");
			Assert.True(Lit(game, "ShowButton"));
			Assert.False(PlayerPrefsManager.GetInstance().playerData.showHomeBtn);
			game.Do("click ShowButton");
			Assert.True(PlayerPrefsManager.GetInstance().playerData.showHomeBtn);
			Assert.False(Lit(game, "ShowButton"));
		}
	}

	[Fact]
	public void DerivedBadgesReadTheirParts()
	{
		GameRun.ForgetSingletons();
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		// The market badge is the draw's and the VIP gift's; it cannot be set itself.
		tips.SetHasNewMsgFlag(MsgType.MARKET_TYPE, true);
		Assert.False(tips.GetHasNewMsgFlag(MsgType.MARKET_TYPE));
		tips.SetHasNewMsgFlag(MsgType.GET_CARD_TYPE, true);
		Assert.True(tips.GetHasNewMsgFlag(MsgType.MARKET_TYPE));
		tips.SetHasNewMsgFlag(MsgType.GET_CARD_TYPE, false);
		tips.SetHasNewMsgFlag(MsgType.BUB_VIP_GIFT_TYPE, true);
		Assert.Equal(1, PlayerDataManager.GetInstance().vipGiftStatus);
		Assert.True(tips.GetHasNewMsgFlag(MsgType.MARKET_TYPE));
		// The bag badge stays while a sub-bag is flagged.
		tips.SetHasNewMsgFlag(MsgType.PACKAGE_TYPE_SUTRA, true);
		tips.SetHasNewMsgFlag(MsgType.PACKAGE_TYPE, false);
		Assert.True(tips.GetHasNewMsgFlag(MsgType.PACKAGE_TYPE));
		tips.SetHasNewMsgFlag(MsgType.PACKAGE_TYPE_SUTRA, false);
		Assert.False(tips.GetHasNewMsgFlag(MsgType.PACKAGE_TYPE));
		// The sprite badge is either of its two.
		tips.SetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE, true);
		Assert.True(tips.GetHasNewMsgFlag(MsgType.SPRITE_SKILL_TYPE));
		Assert.False(tips.GetHasNewMsgFlag(MsgType.SPRITE_SKILL_ACTIVE_TPYE));
		Assert.False(tips.GetHasNewMsgFlag(999));
		GameRun.ForgetSingletons();
	}

	// Job 26: each kind of resource by id, the id-100 asset when the id has none.
	[Fact]
	public void ResourcesLoadByKindAndIdWithTheFallback()
	{
		using (new GameRun())
		{
			string[] fallback = { "BBG_100", "CD_B_100", "CD_B_a100", "CD_M_100", "CD_S_100", "UI_Job_100", "FA_100", "AE_100", "100",
				"UI_S_100", "UI_C_100", "World_100", "UI_B_100", "UI_B_100", "UI_M_100", "CD_B_100", "Huodong_100", "AE_100", "100" };
			foreach (TagConst.ResTypeTag kind in System.Enum.GetValues(typeof(TagConst.ResTypeTag)))
			{
				Assert.Equal(fallback[(int)kind], ResManager.LoadRes(kind, 7).name);
			}
			Assert.NotNull(ResManager.LoadSpriteRes(TagConst.ResTypeTag.CARD_SMALL_IMG, 7));
			Assert.Null(ResManager.LoadSpriteRes(TagConst.ResTypeTag.PROPS, 7));
			Assert.Equal("UI_B_3", ((Texture)ResManager.LoadRes(TagConst.ResTypeTag.CARD_BIG_BOARD, 3)).name);
			Assert.IsType<GameObject>(ResManager.LoadRes(TagConst.ResTypeTag.BATTLE_BG, 3));
			Assert.NotSame(ResManager.LoadRes(TagConst.ResTypeTag.CARD_BIG_BOARD, 7), ResManager.LoadRes(TagConst.ResTypeTag.CARD_FIGHT_BOARD, 7));
			Assert.Null(ResManager.LoadRes(TagConst.ResTypeTag.CARD_SHOW, -1));
			Assert.Null(ResManager.LoadRes((TagConst.ResTypeTag)99, 1));

			int loaded = BundleManager.otherLoadedNum;
			Object art = BundleManager.GetInstance().LoadAsset(1, 101, true);
			Assert.Same(art, BundleManager.GetInstance().LoadAsset(1, 101, true));
			Assert.Equal("CD_B_100", art.name);
			Assert.Null(BundleManager.GetInstance().LoadAsset(2, 101, true));
			Assert.Equal(loaded + 1, BundleManager.otherLoadedNum);

			Assert.Equal(ResourcesDictionary.qualityColor[7], ResManager.GetQualityColor(9));
			Assert.Equal(Color.white, ResManager.GetQualityColor(0));
		}
	}
}
