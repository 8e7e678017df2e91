/*
 * Holds one row per player level: symbol, level, exp and four further integer columns, all copied
 * by SetValue.
 */
using UnityEngine;

/// <summary>
/// 角色升级规则
/// </summary>
public class PlayerUpgradeRule : GameData
{
    public PlayerUpgradeRule()
    {
    }


    public int symbol { get; set; }
    public int level { get; set; }
    public int exp { get; set; }
    public int maxBoy { get; set; }
    public int maxDP { get; set; }
    public int giveDP { get; set; }
    public int lingqiSkill { get; set; }

    public override GameData GetDataType()
    {
        return new PlayerUpgradeRule();
    }

    /// <summary>
    /// Each column is read by its exact name and defaults to 0 when absent, so a row without an exp
    /// column gets exp 0 rather than an error.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        level = GetInteger(qr, "level");
        exp = GetInteger(qr, "exp");
        maxBoy = GetInteger(qr, "maxBoy");
        maxDP = GetInteger(qr, "maxDP");
        giveDP = GetInteger(qr, "giveDP");
        lingqiSkill = GetInteger(qr, "lingqiSkill");
    }
}
