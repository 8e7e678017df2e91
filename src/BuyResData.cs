using System.Collections.Generic;

/// <summary>
/// Goods bought in the market, by kind. Each list may be null or empty.
/// </summary>
public class BuyResData
{
    public List<Card> cards;
    public List<Sutra> sutras;
    public List<PropData> props;
    public List<FusionData> fusions;
}
