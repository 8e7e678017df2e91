/*
 * Holds one rule row of symbol, level and name, which SetValue fills from same-named query
 * columns; GetDataType hands out a fresh empty CardLevelRule that can be filled the same way.
 */
using UnityEngine;

/// <summary>
/// 海贼规则
/// </summary>
public class CardLevelRule : GameData
{
    public CardLevelRule()
    {
    }


    public int symbol { get; set; }
    public int level { get; set; }

    public string name { get; set; }

    public override GameData GetDataType()
    {
        return new CardLevelRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        level = GetInteger(qr, "level");
        name = GetString(qr, "name");
    }

}
