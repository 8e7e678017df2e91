/// <summary>
/// One exchange offer: a goods symbol, its kind, price and amount, and how many were bought.
/// </summary>
public class ExchangeData
{
    public int symbol { get; set; }

    public int kind { get; set; }

    public int goodsSymbol { get; set; }

    public int price { get; set; }

    public int amount { get; set; }

    public int bought { get; set; }
}
