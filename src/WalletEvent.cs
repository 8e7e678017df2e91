/// <summary>
/// Holds pickUpSoulPower and soulPower ints; it has no logic.
/// </summary>
public class WalletEvent
{
    public WalletEvent()
    {
    }

    public int pickUpSoulPower
    {
        get;
        set;
    }

    public int soulPower
    {
        get;
        set;
    }
}
