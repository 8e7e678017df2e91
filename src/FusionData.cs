/// <summary>
/// Fusion pieces the player owns: count pieces of the fusion item with this symbol.
/// </summary>
public class FusionData
{
    public int symbol;
    public int count;

    public FusionData Clone()
    {
        return (FusionData)MemberwiseClone();
    }
}
