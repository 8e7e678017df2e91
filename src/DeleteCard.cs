/// <summary>
/// Reply to saving guide progress. A step may take a card away: status 1 with a positive cardId
/// removes that card from the lineup and the bag.
/// </summary>
public class DeleteCard
{
    public int status;
    public int cardId;
}
