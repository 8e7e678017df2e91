/// <summary>
/// Whether the splendid activity of this type has something to collect (status != 0).
/// </summary>
public class SplendidStatus
{
    public int type;
    public int status;
}
