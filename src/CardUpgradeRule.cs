/*
 * Holds one upgrade row keyed by level, with six numbered quality columns and a playerLevel, all
 * integers.
 */
using UnityEngine;

/// <summary>
/// 角色升级规则
/// </summary>
public class CardUpgradeRule : GameData
{
    public CardUpgradeRule()
    {
    }


    public int level { get; set; }
    public int quality1 { get; set; }
    public int quality2 { get; set; }
    public int quality3 { get; set; }
    public int quality4 { get; set; }
    public int quality5 { get; set; }
    public int quality6 { get; set; }
    public int playerLevel { get; set; }

    public override GameData GetDataType()
    {
        return new CardUpgradeRule();
    }

    /// <summary>
    /// Reads each of the eight columns by exact name; a column missing from the row gives 0, so a
    /// table lacking quality6 yields rules whose quality6 is 0 rather than an error.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");
        quality1 = GetInteger(qr, "quality1");
        quality2 = GetInteger(qr, "quality2");
        quality3 = GetInteger(qr, "quality3");
        quality4 = GetInteger(qr, "quality4");
        quality5 = GetInteger(qr, "quality5");
        quality6 = GetInteger(qr, "quality6");
        playerLevel = GetInteger(qr, "playerLevel");
    }
}
