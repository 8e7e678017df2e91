/// <summary>
/// A pill fed to a lineup slot: propsSymbol is the pill's prop in the config database, slotNo the
/// lineup slot (1..6) it belongs to.
/// </summary>
public class PillData
{
    public int propsSymbol;
    public int slotNo;
}
