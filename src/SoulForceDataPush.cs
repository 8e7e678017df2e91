/// <summary>
/// A one-field message that carries a soul force value.
/// </summary>
public class SoulForceDataPush
{
    public int soulForce { get; set; }
}
