/*
 * Maps a quality value to a maxLevel, both read by SetValue from same-named query columns, with 0
 * taken for any column the row lacks.
 */
using UnityEngine;

/// <summary>
/// 海贼品质规则
/// </summary>
public class CardQualityRule : GameData
{
    public CardQualityRule()
    {
    }


    public int quality { get; set; }
    public int maxLevel { get; set; }

    public override GameData GetDataType()
    {
        return new CardQualityRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        quality = GetInteger(qr, "quality");
        maxLevel = GetInteger(qr, "maxLevel");
    }

}
