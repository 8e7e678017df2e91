/// <summary>
/// Chat party identity of playerId, factionId and name, used by ChatData.
/// </summary>
public class TargetData
{
    public TargetData()
    {
    }
    public int playerId { get; set; }
    public int factionId { get; set; }
    public string name { get; set; }
}
