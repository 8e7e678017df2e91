/// <summary>
/// One award row of a splendid activity; sequence sets the display order.
/// </summary>
public class SplendidAwardData
{
    public int sequence;
}
