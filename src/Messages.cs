/// <summary>
/// One mail. status 0 means unread.
/// </summary>
public class Messages
{
    public int mailId;
    public int status;
}
