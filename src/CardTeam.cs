/// <summary>
/// Declares no data or behaviour beyond its parameterless constructor.
/// </summary>
public class CardTeam
{
    public CardTeam()
    {
    }

}
