/*
 * Chat message payloads: ChatData carries type, sender, target, text and a link id, and
 * ChatDataPush extends it with a DateTime time.
 */
using System;

public class ChatData
{
    public ChatData()
    {
    }
    public int type { get; set; }
    public TargetData from { get; set; }
    public TargetData target { get; set; }
    public string msg { get; set; }
    public int link { get; set; }
}

public class ChatDataPush : ChatData
{
    public ChatDataPush()
    {
    }

    public DateTime time { get; set; }

}
