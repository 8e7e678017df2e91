using System.IO;
using UnityEngine;
using Xunit;

// Job 1: boot scene, update check, download prompt and progress, the packed config database unpacked
// and loaded, then the login screen.
public class StartTests
{
	[Fact]
	public void DownloadPromptThenConfigDatabaseThenLoginScreen()
	{
		using (GameRun game = new GameRun().Boot())
		{
			Assert.True(game.UntilShown("ConfirmButton"));
			game.Do("click ConfirmButton");
			Assert.True(game.UntilShown("AccessButton"));

			string screen = game.Show();
			Assert.Contains("仙界二区", screen);
			Assert.Contains("推荐", screen);
			Assert.NotNull(SQLiteDataManager.GetInstance().GetCardBySymbol(101));
			Assert.True(File.Exists(Path.Combine(game.dataPath, SQLiteDataInit.DBEncodeFileName)));
		}
	}
}
