// Game server stand-in: builds the config database from config.sql at start, packs it the way
// SQLiteDataInit unpacks it, and answers the game logic's look-ups into it.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Data.Sqlite;
using SharpCompress.Compressors.LZMA;

namespace GameServer
{
    public class ConfigDb : IDisposable
    {
        private readonly string path;
        private readonly SqliteConnection conn;

        /// <summary>The SQLite file as built from the script.</summary>
        public byte[] DbBytes { get; private set; }
        /// <summary>cardgame_temp.zip: 5 LZMA property bytes, the 8-byte little-endian unpacked length, the LZMA data.
        /// Unpacked it is one leading byte and then the SQLite file (SQLiteDataInit writes from offset 1).</summary>
        public byte[] Packed { get; private set; }
        public string PackedMd5 { get; private set; }

        public ConfigDb(string sqlPath)
        {
            path = Path.Combine(Path.GetTempPath(), "gameserver_config_" + Guid.NewGuid().ToString("N") + ".sqlite");
            conn = new SqliteConnection("Data Source=" + path + ";Pooling=False");
            conn.Open();
            if (File.Exists(sqlPath))
            {
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(sqlPath);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                Console.Error.WriteLine("[server] no config script at " + sqlPath + ": serving an empty database");
            }
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA wal_checkpoint; PRAGMA journal_mode=DELETE;";
                cmd.ExecuteNonQuery();
            }
            // Read the file through a second handle while the query connection stays open.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (MemoryStream ms = new MemoryStream())
            {
                fs.CopyTo(ms);
                DbBytes = ms.ToArray();
            }
            Packed = Pack(DbBytes);
            PackedMd5 = Convert.ToHexString(MD5.HashData(Packed)).ToLowerInvariant();
        }

        private static byte[] Pack(byte[] db)
        {
            byte[] payload = new byte[db.Length + 1];
            Buffer.BlockCopy(db, 0, payload, 1, db.Length);
            MemoryStream outStream = new MemoryStream();
            LzmaEncoderProperties props = new LzmaEncoderProperties(false, 1 << 22);
            using (MemoryStream body = new MemoryStream())
            {
                byte[] propBytes;
                using (LzmaStream lz = LzmaStream.Create(props, false, body))
                {
                    propBytes = lz.Properties;
                    lz.Write(payload, 0, payload.Length);
                }
                outStream.Write(propBytes, 0, 5);
                byte[] len = new byte[8];
                BinaryPrimitives.WriteInt64LittleEndian(len, payload.Length);
                outStream.Write(len, 0, 8);
                byte[] compressed = body.ToArray();
                outStream.Write(compressed, 0, compressed.Length);
            }
            return outStream.ToArray();
        }

        /// <summary>Rows of a table (all columns), optionally those whose column equals value; none for a missing table.</summary>
        public List<Dictionary<string, object>> Rows(string table, string column = null, object value = null)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            lock (conn)
            {
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM \"" + table.Replace("\"", "") + "\"";
                    if (column != null)
                    {
                        cmd.CommandText += " WHERE \"" + column.Replace("\"", "") + "\" = $v";
                        cmd.Parameters.AddWithValue("$v", value);
                    }
                    try
                    {
                        using (SqliteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                                for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                                rows.Add(row);
                            }
                        }
                    }
                    catch (SqliteException e) when (e.Message.Contains("no such")) { }
                }
            }
            return rows;
        }

        public Dictionary<string, object> Row(string table, string column, object value)
        {
            List<Dictionary<string, object>> rows = Rows(table, column, value);
            return rows.Count > 0 ? rows[0] : null;
        }

        public static int Int(Dictionary<string, object> row, string col, int def = 0)
        {
            return row != null && row.TryGetValue(col, out object v) && v != null ? Convert.ToInt32(v) : def;
        }

        public static string Str(Dictionary<string, object> row, string col)
        {
            return row != null && row.TryGetValue(col, out object v) && v != null ? Convert.ToString(v) : "";
        }

        public void Dispose()
        {
            conn.Dispose();
            try { File.Delete(path); } catch (IOException) { }
        }
    }
}
