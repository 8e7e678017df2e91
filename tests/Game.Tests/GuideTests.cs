using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 8, 9 and 19: the guide's nickname step, its steps by view and level with the story between
// them, saved on the server and skipped; the guide's end reaching home through the loading scene.
public class GuideTests
{
	/// <summary>Frames until the scene is reached, with the scenes passed on the way after the login scene.</summary>
	static List<string> ScenesUntil(GameRun game, string scene)
	{
		List<string> seen = new List<string>();
		game.Until(() =>
		{
			if (seen.LastOrDefault() != Application.loadedLevelName) seen.Add(Application.loadedLevelName);
			return Application.loadedLevelName == scene;
		});
		return seen.SkipWhile(s => s == SceneSwitch.LOGIN_SCENE).ToList();
	}

	/// <summary>A player with a nickname at the given guide step (-1: none), logged in from the start: home through the loading scene.</summary>
	static GameRun AtHomeOnStep(GameRun game, int guide)
	{
		game.server.Game.Register("newbie", "secret1", "");
		game.Server().P.guide = guide;
		game.Server().P.nickname = "小明";
		game.LoginScreen().Account("newbie", "secret1");
		game.Do("click AccessButton");
		Assert.Equal(new[] { "loading", SceneSwitch.HOME_SCENE }, ScenesUntil(game, SceneSwitch.HOME_SCENE));
		return game;
	}

	[Fact]
	public void NicknameStepTakesARandomNameRefusesAKeyWordSendsItAndGoesHome()
	{
		using (GameRun game = new GameRun().Boot())
		{
			game.NewPlayer();
			game.Do("click RandomBtn");
			NameLib names = SQLiteDataManager.GetInstance().GetNameLib(1);
			string random = game.Show().Split('\n').First(l => l.Contains("NameInput")).Split('"')[1];
			Assert.Contains(names.lastName.Split(','), last => random.StartsWith(last) && names.firstName.Split(',').Contains(random.Substring(last.Length)));

			game.Do("type NameInput 官方小明");
			game.Do("click ConfirmBtn");
			Assert.Contains("含有敏感词汇，请重新输入", game.Show());
			game.RunFor(0.5f);
			Assert.Equal("", game.Server().P.nickname);

			game.Do("type NameInput 小明");
			game.Do("click ConfirmBtn");
			Assert.Equal(new[] { "loading", SceneSwitch.HOME_SCENE }, ScenesUntil(game, SceneSwitch.HOME_SCENE));
			Assert.Equal("小明", game.Server().P.nickname);
			Assert.Equal(2, game.Server().P.guide);
			Assert.Equal(2, MyApp.GetInstance().currGuideId);
			Assert.DoesNotContain("NameInput", game.Show());
		}
	}

	[Fact]
	public void PlayerWithoutGuideGoesHomeThroughTheLoadingScene()
	{
		using (GameRun game = new GameRun().Boot())
		{
			AtHomeOnStep(game, -1);
			LoadingScene loading = PublicGameObject.publicGameObj.GetComponentInChildren<LoadingScene>();
			Assert.Equal(SceneSwitch.HOME_SCENE, loading.Level);
			Assert.NotNull(loading.loadingBG);
			Assert.Equal(-1, MyApp.GetInstance().currGuideId);
			Assert.Equal(2, BattleArrayDonwPool.GetInstance().transform.childCount);
		}
	}

	/// <summary>As CardDetailView drives it: a step shows on its view and level only, goes on at the
	/// click on its object, plays the story between steps, and the last saving step ends the guide on the server.</summary>
	[Fact]
	public void StepsByViewAndLevelAdvanceOnTheNamedClickWithStoryAndSave()
	{
		using (GameRun game = new GameRun().Boot())
		{
			AtHomeOnStep(game, 2);
			GuideController guide = GuideController.GetInstance();
			int called = 0;
			guide.curViewId = 3;
			guide.showGuide(2, () => called++);
			PlayerDataManager.GetInstance().GetPlayerInfo().level = 0;
			guide.curViewId = 49;
			guide.showGuide(2, () => called++);
			game.Do("wait 0.1");
			Assert.Equal(2, called);
			Assert.DoesNotContain("guide_hand", game.Show());

			PlayerDataManager.GetInstance().GetPlayerInfo().level = 1;
			guide.showGuide(2);
			game.Do("wait 0.1");
			Assert.Contains("Label \"GuideLevelUpButton\"", game.Show());
			guide.nextGuide("EvolveButton");
			Assert.Equal(2, MyApp.GetInstance().currGuideId);

			guide.nextGuide("GuideLevelUpButton");
			game.Do("wait 0.1");
			Assert.Contains("Name \"青云剑仙\"", game.Show());
			Assert.DoesNotContain("guide_hand", game.Show());
			game.Do("click Dialog");
			Assert.Contains("Name \"我\"", game.Show());
			game.Do("click Dialog");
			Assert.Contains("Label \"EvolveButton\"", game.Show());
			Assert.Equal(99, MyApp.GetInstance().currGuideId);
			Assert.Equal(2, game.Server().P.guide);

			guide.nextGuide("EvolveButton");
			Assert.True(game.Until(() => game.Server().P.guide == -1));
			Assert.Equal(-1, MyApp.GetInstance().currGuideId);
			Assert.DoesNotContain("guide_hand", game.Show());
		}
	}

	[Fact]
	public void SkipEndsTheGuideOnTheServer()
	{
		using (GameRun game = new GameRun().Boot())
		{
			AtHomeOnStep(game, 2);
			GuideController.GetInstance().SkipGuide(2, 99);
			Assert.True(game.Until(() => game.Server().P.guide == -1));
			Assert.Equal(-1, MyApp.GetInstance().currGuideId);
		}
	}
}
