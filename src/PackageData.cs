/// <summary>
/// Bag sizes: how many cards and sutras the bags hold in all.
/// </summary>
public class PackageData
{
    public int cardTotal;
    public int sutraTotal;
}
