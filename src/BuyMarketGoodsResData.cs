/// <summary>
/// Reply to a market purchase: the goods to put in the bags and the stone balance after paying.
/// </summary>
public class BuyMarketGoodsResData
{
    public BuyResData goodsInfo;
    public int soulStone;
}
