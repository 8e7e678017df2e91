/// <summary>
/// Fusion table row: a fragment by symbol, its kind (eFusionType: 1 card, 2 sutra, 3 furnace)
/// and the count needed to fuse. ownCount is not a column; FusionDataManager sets it from the bag.
/// </summary>
public class Fusion : GameData
{
    public Fusion()
    {
    }

    public int symbol { get; set; }
    public string name { get; set; }
    public int type { get; set; }
    public int quality { get; set; }
    //合成所需数量
    public int count { get; set; }
    //玩家拥有的数量
    public int ownCount { get; set; }

    public override GameData GetDataType()
    {
        return new Fusion();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        type = GetInteger(qr, "type");
        quality = GetInteger(qr, "quality");
        count = GetInteger(qr, "count");
    }
}
