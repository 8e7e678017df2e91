/*
 * Holds one rank row: a lowRank and highRank pair with reputation, soulStone and soulPower values,
 * all five read by SetValue from same-named columns, with 0 for any column absent.
 */
using UnityEngine;

public class PvpRankRule : GameData
{
    public PvpRankRule()
    {
    }


    public int lowRank { get; set; }
    public int highRank { get; set; }
    public int reputation { get; set; }
    public int soulStone { get; set; }
    public int soulPower { get; set; }


    public override GameData GetDataType()
    {
        return new PvpRankRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        lowRank = GetInteger(qr, "lowRank");
        highRank = GetInteger(qr, "highRank");
        reputation = GetInteger(qr, "reputation");
        soulStone = GetInteger(qr, "soulStone");
        soulPower = GetInteger(qr, "soulPower");
    }
}
