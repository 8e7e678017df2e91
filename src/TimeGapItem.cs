/// <summary>
/// One opening period of an activity. Its fields are not read by the client.
/// </summary>
public class TimeGapItem
{
}
