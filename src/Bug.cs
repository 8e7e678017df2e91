/// <summary>
/// Pairs a player id with the bug report text, stored as a one-element array of Content objects,
/// and logs the text when the object is built.
/// </summary>
public class BugData
{
    public BugData(int playerId, string bugcontent)
    {
        GLogger.Log("dev test bugcontent " + bugcontent);
        this.playerId = playerId;
        Content[] str = new Content[1];
        str[0] = new Content(bugcontent);
        feedbacks = str;
    }
    public int playerId { get; set; }
    public Content[] feedbacks { get; set; }

}

public class Content
{
    public Content(string content)
    {
        this.content = content;
    }
    public string content { get; set; }
}
