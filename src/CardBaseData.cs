/// <summary>
/// Card table row: a card's description and where it is obtained (source: places joined by ','), by
/// symbol.
/// </summary>
public class CardBaseData : GameData
{
    public CardBaseData()
    {
    }

    public int symbol { get; set; }
    public string description { get; set; }
    public string source { get; set; }

    public override GameData GetDataType()
    {
        return new CardBaseData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        description = GetString(qr, "description");
        source = GetString(qr, "source");
    }
}
