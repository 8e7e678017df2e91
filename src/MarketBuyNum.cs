/// <summary>
/// How many of one market item (symbol) the player has bought.
/// </summary>
public class MarketBuyNum
{
    public int symbol;
    public int amount;
}
