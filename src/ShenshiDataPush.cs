/// <summary>
/// A one-field message that carries a deity power value.
/// </summary>
public class ShenshiDataPush
{
    public int deityPower { get; set; }
}
