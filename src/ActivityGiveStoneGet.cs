/// <summary>
/// Reply to logic.activityHandler.replyActivity. Its fields are not read by the client.
/// </summary>
public class ActivityGiveStoneGet
{
}
