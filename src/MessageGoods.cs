/// <summary>
/// Goods attached to a mail.
/// </summary>
public class MessageGoods
{
    public int soulPower;
}
