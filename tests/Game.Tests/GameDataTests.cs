/*
 * Writes a one-row smallgame table with Microsoft.Data.Sqlite, then reads it back through SQLiteDB
 * and SQLiteQuery into a SmallGame row.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

// The config rows read their columns through SQLiteQuery; a column the table lacks reads as 0 or null.
public class GameDataTests
{
	[Fact]
	public void RowReadsItsColumnsAndMissingOnesGiveZeroOrNull()
	{
		string path = Path.Combine(Path.GetTempPath(), "rows-" + Guid.NewGuid().ToString("N") + ".db");
		using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
		{
			connection.Open();
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = "CREATE TABLE smallgame (symbol INTEGER, name TEXT, gameLevel TEXT, oneStar INTEGER, rate REAL);"
				+ "INSERT INTO smallgame VALUES (3, 'stroke', '1_2', 30, 0.25);";
			command.ExecuteNonQuery();
		}
		// Clearing the pools releases the pooled handle on the file before SQLiteDB opens it and
		// File.Delete removes it.
		SqliteConnection.ClearAllPools();

		SQLiteDB db = new SQLiteDB();
		db.Open(path);
		SQLiteQuery qr = new SQLiteQuery(db, "SELECT * FROM smallgame");
		Assert.True(qr.Step());
		SmallGame row = (SmallGame)new SmallGame().GetDataType();
		row.SetValue(qr);

		Assert.Equal(3, row.symbol);
		Assert.Equal("stroke", row.name);
		Assert.Equal("1_2", row.gameLevel);
		Assert.Equal(30, row.oneStar);
		Assert.Equal(0.25, row.GetDouble(qr, "rate"));
		// The table has no limitTime or ruleDescription column, so these keep 0 and null.
		Assert.Equal(0, row.limitTime);
		Assert.Null(row.ruleDescription);
		Assert.Equal(0, row.GetDouble(qr, "missing"));
		Assert.False(qr.Step());
		qr.Release();
		db.Close();
		File.Delete(path);
	}
}
