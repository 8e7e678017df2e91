/// <summary>
/// One exchangeable goods entry: combined key, kind, symbol, bought flag and contribution price.
/// </summary>
public class FactionEnshrinementData {
	public FactionEnshrinementData ()
	{
	}

	public int goodsKey{ get; set; }//道具集合key值（由道具type+symbol组成）

	public int isBuy{ get; set; }//是否兑换

	public int kind { get; set; }//道具所属分类

	public int goodsSymbol { get; set; }//物品symbol

	public int price { get; set; }//兑换所需帮贡
}
