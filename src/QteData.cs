/*
 * Holds one row linking a symbol and type to a skillId, each read by SetValue from a same-named
 * column and 0 when that column is absent.
 */
using UnityEngine;

public class QteData : GameData
{
    public QteData()
    {
    }

    public int symbol { get; set; }
    public int type { get; set; }
    public int skillId { get; set; }

    public override GameData GetDataType()
    {
        return new QteData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
        skillId = GetInteger(qr, "skillId");

    }
}
