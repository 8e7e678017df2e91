// Stand-in for the Unity SQLite plug-in (SQLiteDB / SQLiteQuery, namespace SQLite4Unity3d) over
// Microsoft.Data.Sqlite. Columns are read by name; NULL gives 0 / null.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace SQLite4Unity3d
{
    // Keeps the namespace in the assembly's metadata so that `using SQLite4Unity3d;` resolves.
    internal static class NamespaceMarker { }
}

public class SQLiteDB
{
    internal SqliteConnection Connection { get; private set; }
    private string tempFile;

    // Opens (or creates) the database file at path.
    public void Open(string path)
    {
        Close();
        OpenWith(new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadWriteCreate, Pooling = false });
    }

    // Opens a database file's bytes read-only: the whole stream (from its start when seekable) is copied to
    // a temporary file, removed again on Close.
    public void Open(Stream stream)
    {
        Close();
        string file = Path.Combine(Path.GetTempPath(), "sqlitedb_" + Guid.NewGuid().ToString("N") + ".db");
        long oldPos = stream.CanSeek ? stream.Position : 0;
        if (stream.CanSeek) stream.Position = 0;
        using (FileStream fs = new FileStream(file, FileMode.CreateNew))
        {
            stream.CopyTo(fs);
        }
        if (stream.CanSeek) stream.Position = oldPos;
        tempFile = file;
        OpenWith(new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadOnly, Pooling = false });
    }

    public void Close()
    {
        if (Connection != null)
        {
            Connection.Dispose();
            Connection = null;
        }
        if (tempFile != null)
        {
            try { File.Delete(tempFile); } catch (IOException) { }
            tempFile = null;
        }
    }

    private void OpenWith(SqliteConnectionStringBuilder csb)
    {
        SqliteConnection c = new SqliteConnection(csb.ToString());
        c.Open();
        Connection = c;
    }
}

public class SQLiteQuery
{
    private SqliteCommand command;
    private SqliteDataReader reader;
    private Dictionary<string, int> columns;

    public SQLiteQuery(SQLiteDB db, string query)
    {
        if (db == null || db.Connection == null)
            throw new InvalidOperationException("SQLiteQuery: the database is not open");
        command = db.Connection.CreateCommand();
        command.CommandText = query;
    }

    // Moves to the next row (running the statement on the first call); false when there are no more rows.
    public bool Step()
    {
        if (command == null) return false;
        if (reader == null)
        {
            reader = command.ExecuteReader();
            columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!columns.ContainsKey(reader.GetName(i))) columns[reader.GetName(i)] = i;
            }
        }
        return reader.Read();
    }

    // Whether the result has a column of that name.
    public bool HasField(string name)
    {
        return columns != null && columns.ContainsKey(name);
    }

    public int GetInteger(string name)
    {
        int i = Column(name);
        return reader.IsDBNull(i) ? 0 : unchecked((int)reader.GetInt64(i));
    }

    public string GetString(string name)
    {
        int i = Column(name);
        return reader.IsDBNull(i) ? null : reader.GetString(i);
    }

    public double GetDouble(string name)
    {
        int i = Column(name);
        return reader.IsDBNull(i) ? 0 : reader.GetDouble(i);
    }

    public void Release()
    {
        if (reader != null) { reader.Dispose(); reader = null; }
        if (command != null) { command.Dispose(); command = null; }
        columns = null;
    }

    private int Column(string name)
    {
        int i;
        if (reader == null || columns == null || !columns.TryGetValue(name, out i))
            throw new ArgumentException("SQLiteQuery: no column '" + name + "'");
        return i;
    }
}
