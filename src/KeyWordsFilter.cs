/*
 * Holds one row of a symbol and a keyWords string, read from same-named query columns; a missing
 * keyWords column leaves null.
 */
using UnityEngine;

public class KeyWordsFilter : GameData
{
    public KeyWordsFilter()
    {
    }


    public int symbol { get; set; }
    public string keyWords { get; set; }

    public override GameData GetDataType()
    {
        return new KeyWordsFilter();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        keyWords = GetString(qr, "keyWords");
    }
}
