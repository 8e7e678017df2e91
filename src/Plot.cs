/*
 * Holds one plot row of symbol, ploatAtomSymbol and sequence; PlotCompare orders these rows by
 * sequence, and missing columns read as 0.
 */
using UnityEngine;

/// <summary>
/// 海贼剧情
/// </summary>
public class Plot : GameData
{
    public Plot()
    {
    }

    public int symbol { get; set; }
    public int ploatAtomSymbol { get; set; }
    public int sequence { get; set; }

    public override GameData GetDataType()
    {
        return new Plot();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        ploatAtomSymbol = GetInteger(qr, "ploatAtomSymbol");
        sequence = GetInteger(qr, "sequence");

    }
}
