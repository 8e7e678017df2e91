/*
 * Builds the config database bytes from Resources/config.sql and writes them into DBDataUtil's
 * stream. It then runs SQLiteDataManager's loader and checks that rows and lookups come back with
 * the expected values.
 */
using System.Collections;
using System.IO;
using Xunit;

// The config tables of Resources/config.sql load through DBDataUtil into the game's row classes.
public class ConfigDatabaseTests
{
	[Fact]
	public void TablesLoadIntoTheRowClassesAndLookupsFindTheirRows()
	{
		GameRun.ForgetSingletons();
		using (GameServer.ConfigDb config = new GameServer.ConfigDb(Path.Combine(GameRun.ResourcesPath, "config.sql")))
		{
			DBDataUtil.getInstance().DBStream.Write(config.DbBytes, 0, config.DbBytes.Length);
		}
		// initDbData is an enumerator; draining it with MoveNext runs the whole load at once,
		// without any engine frames.
		IEnumerator load = SQLiteDataManager.GetInstance().initDbData();
		while (load.MoveNext())
		{
		}
		SQLiteDataManager data = SQLiteDataManager.GetInstance();

		SmallGame stage = data.getSmallGameData(2, 2);
		Assert.Equal("符文·仙居", stage.name);
		Assert.Equal(90, stage.limitTime);
		Assert.Equal(60, stage.threeStartCondition);
		Assert.Equal("御剑术", data.GetSkillById(201).name);
		Assert.Contains("慕容", data.GetNameLib(1).lastName);
		// An id with no row gives null rather than throwing.
		Assert.Null(data.GetSkillById(99999));
		Assert.Equal(3, data.GetSpriteSkillData(402).selelctnum);
		GameRun.ForgetSingletons();
	}
}
