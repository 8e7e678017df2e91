/// <summary>
/// Bundles a WalletEvent, two MTZZBattle values called killBeast and quitting, and a FalseAlarm.
/// Each stays null until it is set.
/// </summary>
public class MTZZResultData
{
    public MTZZResultData()
    {
    }

    public WalletEvent wallet
    {
        get;
        set;
    }

    public MTZZBattle killBeast
    {
        get;
        set;
    }

    public MTZZBattle quitting
    {
        get;
        set;
    }

    public FalseAlarm falseAlarm
    {
        get;
        set;
    }
}
