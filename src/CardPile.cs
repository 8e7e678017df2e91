/// <summary>
/// 卡牌堆: a card of the bag with the number of like cards stacked on its icon.
/// </summary>
public class CardPile
{
    public int cardId;
    public int symbol;
    public int total;
}
