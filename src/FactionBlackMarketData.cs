/// <summary>
/// One guild black market entry. goodsKey combines type and symbol.
/// </summary>
public class FactionBlackMarketData {
	public FactionBlackMarketData ()
	{
	}

	public int factionId{ get; set; }//生成道具随机数种子

	public int goodsKey{ get; set; }//道具type+symbol的组合

	public int goodsCount{ get; set; }//道具数量
	
	public int playerId { get;set;}//共享玩家

	public int isBuy { get;set;}//0已购买1未购买

	public int kind { get;set;}//道具类型

	public int goodsSymbol { get;set;}//道具索引id

	public int price { get;set;}//兑换价格
}
