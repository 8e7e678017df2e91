/// <summary>
/// A prop entry as a symbol with a count, and a separate wrapper that carries only a status code.
/// </summary>
public class PropData
{
    public int symbol { get; set; }

    public int count { get; set; }

}

public class PropStatusData
{
    public int status { get; set; }
}
