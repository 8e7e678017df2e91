/// <summary>
/// Display texts of a sutra kind, sent with each sutra. SutraDataManager copies them onto the
/// sutra when it enters the bag.
/// </summary>
public class SutraBaseData
{
    public string name;
    public string source;
    public string description;
}
