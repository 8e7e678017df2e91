/// <summary>
/// Card table row: a card's fixed data by symbol, with its skills, description and where it is
/// obtained (source: places joined by ',').
/// </summary>
public class CardBaseData : GameData
{
    public CardBaseData()
    {
    }

    public int symbol { get; set; }
    public string name { get; set; }
    public int quality { get; set; }
    public int vocation { get; set; }
    public int normalSkill { get; set; }
    public int majorSkill { get; set; }
    public int specialSkill { get; set; }
    public string description { get; set; }
    public string source { get; set; }

    public override GameData GetDataType()
    {
        return new CardBaseData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        quality = GetInteger(qr, "quality");
        vocation = GetInteger(qr, "vocation");
        normalSkill = GetInteger(qr, "normalSkill");
        majorSkill = GetInteger(qr, "majorSkill");
        specialSkill = GetInteger(qr, "specialSkill");
        description = GetString(qr, "description");
        source = GetString(qr, "source");
    }
}
