/// <summary>
/// Reply to a nickname change. status: 1 done (player carries the new nickname), 2 not enough
/// stones, 3 nickname taken.
/// </summary>
public class PlayerreName
{
    public int status;
    public Player player;
}
