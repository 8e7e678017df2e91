/// <summary>
/// Ties an array of BuffAttack outputs to one unit found by camp, slot and index.
/// </summary>
public class CampBuff
{
    public int camp
    {
        get;
        set;
    }

    public int slot
    {
        get;
        set;
    }

    public int index
    {
        get;
        set;
    }

    public BuffAttack[] buffOutput
    {
        get;
        set;
    }
}
