/// <summary>
/// 卡牌进阶上限
/// </summary>
public class CardEvolutionLimite : GameData
{
    public CardEvolutionLimite()
    {
    }

    public int talent { get; set; }
    public int maxQuality { get; set; }

    public override GameData GetDataType()
    {
        return new CardEvolutionLimite();
    }

    /// <summary>
    /// Fills talent and maxQuality from same-named columns of the current query row; a column
    /// absent from the row reads as 0 rather than raising an error.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        talent = GetInteger(qr, "talent");
        maxQuality = GetInteger(qr, "maxQuality");
    }
}
