/// <summary>
/// Card type, get type and consume value. They can be set one by one after the empty constructor or
/// all together through the three-argument one.
/// </summary>
public class RandomCard
{
    public int cardType { get; set; }
    public int getType { get; set; }
    public int consume { get; set; }

    public RandomCard()
    {

    }

    public RandomCard(int cardType, int getType, int consume)
    {
        this.cardType = cardType;
        this.getType = getType;
        this.consume = consume;
    }
}
