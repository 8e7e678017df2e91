using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads config rows from the SQLite database that SQLiteDataInit writes into DBStream.
/// </summary>
public class DBDataUtil
{
    private static DBDataUtil instance;

    public static DBDataUtil getInstance()
    {
        if (instance == null)
        {
            instance = new DBDataUtil();
        }
        return instance;
    }

    /// <summary>
    /// The database file's bytes. The unpacked .dx file is one marker byte followed by the SQLite
    /// file, and SQLiteDataInit.WriteEncodeDB writes it from offset 1, so this holds the plain
    /// SQLite file.
    /// </summary>
    public MemoryStream DBStream = new MemoryStream();

    private SQLiteDB db;

    /// <summary>
    /// Opened once, on the first query after SQLiteDataInit has written DBStream.
    /// </summary>
    private SQLiteDB GetDB()
    {
        if (db == null)
        {
            if (DBStream.Length == 0)
            {
                throw new InvalidOperationException("the database has not been written to DBStream");
            }
            SQLiteDB temp = new SQLiteDB();
            DBStream.Position = 0;
            temp.Open(DBStream);
            db = temp;
        }
        return db;
    }

    public List<T> GetAllDataFromDB<T>(Type type, string tableName)
    {
        GameData gd = Activator.CreateInstance(type) as GameData;
        List<T> result = new List<T>();
        if (gd == null)
        {
            GLogger.LogError("DBDataUtil: not a GameData type " + type);
            return result;
        }
        ReadTable(gd, tableName, delegate (GameData row) { result.Add((T)(object)row); });
        return result;
    }

    public List<T> GetAllDataFromDB2<T>(GameData gd, string tableName) where T : GameData
    {
        List<T> result = new List<T>();
        ReadTable(gd, tableName, delegate (GameData row) { result.Add((T)row); });
        return result;
    }

    /// <summary>
    /// Runs SELECT * on the table and fills one new row object per result row. A null table name
    /// means the row class name in lower case. Errors are logged and give the rows read so far.
    /// </summary>
    private void ReadTable(GameData gd, string tableName, Action<GameData> add)
    {
        if (string.IsNullOrEmpty(tableName))
        {
            tableName = gd.GetType().Name.ToLowerInvariant();
        }
        SQLiteQuery qr = null;
        try
        {
            qr = new SQLiteQuery(GetDB(), "SELECT * FROM \"" + tableName + "\"");
            while (qr.Step())
            {
                GameData row = gd.GetDataType();
                row.SetValue(qr);
                add(row);
            }
        }
        catch (Exception e)
        {
            GLogger.LogError("DBDataUtil: reading table " + tableName + " failed: " + e.Message);
        }
        finally
        {
            if (qr != null)
            {
                qr.Release();
            }
        }
    }
}
