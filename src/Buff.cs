/*
 * Describes one buff row read from a SQLite query: SetValue copies seven columns into same-named
 * properties, reading integers through GameData.GetInteger and the name through GetString, so a
 * column the row lacks leaves 0 or null instead of failing.
 */
using UnityEngine;

/// <summary>
/// 状态类型
/// </summary>
public class Buff : GameData
{
    public Buff()
    {
    }

    public int symbol { get; set; }
    public string name { get; set; }
    public int type { get; set; }
    public int actionType { get; set; }
    public int mark { get; set; }
    public int buffIcon { get; set; }
    public int changeValue { get; set; }

    public override GameData GetDataType()
    {
        return new Buff();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        type = GetInteger(qr, "type");
        actionType = GetInteger(qr, "actionType");
        mark = GetInteger(qr, "mark");
        buffIcon = GetInteger(qr, "buffIcon");
        changeValue = GetInteger(qr, "changeValue");
    }
}
