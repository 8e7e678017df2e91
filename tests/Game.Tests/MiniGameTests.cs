using System.Linq;
using UnityEngine;
using Xunit;

// Job 17: the one-stroke and five-element mini-games. Their caller (a stage screen, not in src)
// instantiates the view and calls startGame; the typed press and drag commands play them.
public class MiniGameTests
{
	const string Blank = "UI_Jinzhi20_D", Green = "UI_Jinzhi21_D";

	/// <summary>The start up to the login screen: the config database is loaded.</summary>
	static GameRun Booted()
	{
		GameRun game = new GameRun().Boot();
		Assert.True(game.UntilShown("ConfirmButton"));
		game.Do("click ConfirmButton");
		Assert.True(game.UntilShown("AccessButton"));
		return game;
	}

	static T View<T>(string view) where T : SmallGameView
	{
		return ((GameObject)Object.Instantiate(Resources.Load(view))).GetComponent<T>();
	}

	static T Open<T>(string view, int level) where T : SmallGameView
	{
		T game = View<T>(view);
		game.startGame(level);
		UnityPlayer.Frame();
		return game;
	}

	static void Play(GameRun game, params string[] drags)
	{
		foreach (string drag in drags)
		{
			Assert.Equal("", game.Do("drag " + drag));
		}
	}

	/// <summary>The sprite of the n-th figure point (from 1, in map order).</summary>
	static string Point(OneStroke stroke, int n)
	{
		return stroke.blankPointC.transform.GetChild(n - 1).GetComponent<UISprite>().spriteName;
	}

	/// <summary>Committed white lines plus the one stretched to the touch.</summary>
	static int WhiteLines(OneStroke stroke)
	{
		return stroke.whitelineC.transform.childCount;
	}

	static Vector3 At(GameObject piece)
	{
		return piece.transform.localPosition;
	}

	// Map 2, the house: points in map order 341, 351, 143, 133, 34; seven lines; 90 seconds; stars
	// at 60 and 30 seconds left.
	[Fact]
	public void OneStrokeDrawnWithBackStepEndsWithStarsForSecondsLeft()
	{
		using (GameRun game = Booted())
		{
			OneStroke stroke = Open<OneStroke>("Prefab/Ban/OneStroke", 2);
			int result = 0;
			stroke.gameOverCallback = flag => result = flag;
			Assert.Equal(5, stroke.blankPointC.transform.childCount);
			Assert.Equal(7, stroke.blankLineC.transform.childCount);
			Assert.Equal("90", stroke.leftTime.text);

			Play(game, "Point#4 Point#1", "Point#1 Point#2",
				"Point#2 Point#5",	// no such line: ignored
				"Point#2 Point#1");	// drawn already: ignored
			Assert.Equal(Green, Point(stroke, 2));
			Assert.Equal(3, WhiteLines(stroke));

			stroke.backOneStepGame();
			Assert.Equal(Blank, Point(stroke, 2));
			Assert.Equal(Green, Point(stroke, 1));
			Assert.Equal(2, WhiteLines(stroke));

			UnityPlayer.Wait(35);
			Assert.Equal("55", stroke.leftTime.text);
			Play(game, "Point#1 Point#2", "Point#2 Point#3", "Point#3 Point#4", "Point#4 Point#5", "Point#5 Point#3");
			Assert.True(stroke.start);
			Play(game, "Point#3 Point#1");

			Assert.False(stroke.start);
			Assert.Equal(7, WhiteLines(stroke));
			Assert.Equal(2, stroke.resultFlag);
			Assert.Equal("show", stroke.pFsm.lastEvent);
			Assert.Equal(0, result);
			UnityPlayer.Wait(3);
			Assert.Equal("55", stroke.leftTime.text);
		}
	}

	// Map 1, the triangle 29-39-242, 60 seconds.
	[Fact]
	public void OneStrokeResetsAndEndsWhenTimeRunsOut()
	{
		using (GameRun game = Booted())
		{
			OneStroke stroke = Open<OneStroke>("Prefab/Ban/OneStroke", 1);
			int result = 0;
			stroke.gameOverCallback = flag => result = flag;
			Play(game, "Point#1 Point#2", "Point#2 Point#3");
			UnityPlayer.Wait(10);

			stroke.resetGame();
			UnityPlayer.Frame();
			Assert.Equal("60", stroke.leftTime.text);
			Assert.Equal(3, stroke.blankPointC.transform.childCount);
			Assert.Equal(0, WhiteLines(stroke));
			Assert.Equal(Blank, Point(stroke, 2));

			Play(game, "Point#3 Point#1");
			Assert.Equal(Green, Point(stroke, 1));
			stroke.backOneStepGame();	// the only line: a reset
			UnityPlayer.Frame();
			Assert.Equal(0, WhiteLines(stroke));
			Assert.Equal(Blank, Point(stroke, 1));

			UnityPlayer.Wait(58.5f);
			Assert.Equal("2", stroke.leftTime.text);
			Assert.True(stroke.start);
			UnityPlayer.Wait(2);
			Assert.False(stroke.start);
			Assert.Equal("0", stroke.leftTime.text);
			Assert.Equal(-1, result);
			Assert.Null(stroke.pFsm.lastEvent);

			SQLiteDataManager.GetInstance().getSmallGameData(SmallGameType.FuWen, 1).limitTime = 0;
			stroke = Open<OneStroke>("Prefab/Ban/OneStroke", 1);	// no time limit: no countdown,
			stroke.stopGame();										// not after a pause either
			stroke.recoverGame();
			UnityPlayer.Wait(2);
			Assert.True(stroke.start);
			Assert.Equal("0", stroke.leftTime.text);
		}
	}

	// Map 2: the block under the top row, singles 8 and 9 (Single3, Single4) in its way to the exit;
	// stars at 4 and 8 moves.
	[Fact]
	public void WuXingBlockAtTheExitEndsWithStarsForSteps()
	{
		using (GameRun game = Booted())
		{
			WuXing board = Open<WuXing>(BaseRes.RES_SMALL_GAME_HUA_RONG_DAO, 2);
			Assert.False(board.hTwobtns[2].activeSelf);
			Assert.Equal(new Vector3(100, -100, 0), At(board.fourbtns));
			Assert.Equal(new Vector3(100, -300, 0), board.exitTexture.localPosition);

			Play(game, "Single3 -100 0", "Single3 100 0", "Single3 -100 0", "Single4 100 0", "Block 0 -100");
			Assert.Equal(new Vector3(100, -200, 0), At(board.fourbtns));
			Assert.Equal(-1, board.resultFlag);
			Play(game, "Block 10 -40");

			Assert.Equal(new Vector3(100, -300, 0), At(board.fourbtns));
			Assert.Equal("6", board.currentStep.text);
			Assert.Equal(2, board.resultFlag);
			Assert.Equal("show", board.pFsm.lastEvent);
			Assert.Equal("28", AudioManager.GetInstance().lastEffect);
		}
	}

	// Map 1: row 0 Tall1 Wide Wide Tall2, row 1 Tall1 . . Tall2, row 2 Single3 Block Block Single4,
	// row 3 unnamed (blocked) Block Block unnamed, row 4 Single1 . . Single2.
	[Fact]
	public void WuXingPieceMovesOneCellWhereTheBoardLeavesRoom()
	{
		using (GameRun game = Booted())
		{
			WuXing board = Open<WuXing>(BaseRes.RES_SMALL_GAME_HUA_RONG_DAO, 1);
			GameObject single = board.onebtns[0];
			Play(game, "Tall1 -100 0",	// off the board
				"Single3 0 -100",		// a cell the map leaves unnamed
				"Tall2 -100 0");		// one of its two cells taken by Wide
			Assert.Equal(new Vector3(0, 0, 0), At(board.hTwobtns[0]));
			Assert.Equal(new Vector3(0, -200, 0), At(board.onebtns[2]));
			Assert.Equal(new Vector3(300, 0, 0), At(board.hTwobtns[1]));
			Assert.Equal("0", board.currentStep.text);
			Assert.Equal("", game.Do("press Wide"));	// a tap without a drag: Down
			Assert.Equal(new Vector3(100, -100, 0), At(board.vTwobtns[0]));

			Play(game, "Single1 300 20");	// the larger axis, one cell
			Assert.Equal(new Vector3(100, -400, 0), At(single));
			Play(game, "Single1 0 100", "Block 0 -100");
			Assert.Equal(new Vector3(100, -400, 0), At(single));
			Assert.Equal(new Vector3(100, -200, 0), At(board.fourbtns));

			Play(game, "Wide 0 -100", "Single1 -100 0");
			Assert.Equal(new Vector3(100, -100, 0), At(board.vTwobtns[0]));
			Assert.Equal(new Vector3(0, -400, 0), At(single));
			Assert.Equal(-1, board.resultFlag);
			Play(game, "Block 0 -100");
			Assert.Equal("4", board.currentStep.text);
			Assert.Equal(1, board.resultFlag);
		}
	}

	// One-stroke scores seconds left (map 1: 40, 20, 1), the base
	// scores moves (WuXing map 2: 4, 8); a stage with no row gives -1.
	[Fact]
	public void StarsForSecondsLeftAndForSteps()
	{
		using (GameRun game = Booted())
		{
			OneStroke stroke = View<OneStroke>("Prefab/Ban/OneStroke");
			stroke.initGameLevel = 1;
			Assert.Equal(new[] { 3, 2, 2, 1, 1, -1 }, new[] { 40, 39, 20, 19, 1, 0 }.Select(stroke.isSuccess));
			WuXing board = View<WuXing>(BaseRes.RES_SMALL_GAME_HUA_RONG_DAO);
			board.initGameLevel = 2;
			Assert.Equal(new[] { 3, 2, 2, 1 }, new[] { 4, 5, 8, 9 }.Select(board.isSuccess));
			board.initGameLevel = stroke.initGameLevel = 9;
			Assert.Equal(-1, board.isSuccess(1));
			Assert.Equal(-1, stroke.isSuccess(100));
		}
	}
}
