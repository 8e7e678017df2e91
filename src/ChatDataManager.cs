using System;
using System.Collections.Generic;

/// <summary>
/// Chat messages: those in the login data and those the server pushes on onChat, oldest first,
/// at most MAX_MSG_NUM (the oldest is dropped).
/// </summary>
public class ChatDataManager
{
    public const int MAX_MSG_NUM = 50;

    private static ChatDataManager instance = null;
    public static ChatDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ChatDataManager();
        }
        return instance;
    }

    public List<ChatDataPush> chatList = new List<ChatDataPush>();

    public void ClearnAll()
    {
        chatList.Clear();
    }

    public void registerPushData()
    {
        ConnectionManager.GetInstance().RegistPushRoute<ChatDataPush>(NetManager.CGNetConst.ROUTE_CHAT_RECEIVE, receiveChatMsg);
    }

    private void receiveChatMsg(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        {
            CommonResult<ChatDataPush> retResult = (CommonResult<ChatDataPush>)data;
            if (retResult.data != null)
            {
                AddMsg(retResult.data);
            }
        }
    }

    /// <summary>
    /// The login data carries no send time, so the message is stamped with the time it arrived.
    /// </summary>
    public ChatDataPush DatatoPush(ChatData data)
    {
        ChatDataPush push = new ChatDataPush();
        push.type = data.type;
        push.from = data.from;
        push.target = data.target;
        push.msg = data.msg;
        push.link = data.link;
        push.time = DateTime.Now;
        return push;
    }

    public void AddMsg(ChatDataPush msg)
    {
        if (msg == null)
        {
            return;
        }
        chatList.Add(msg);
        while (chatList.Count > MAX_MSG_NUM)
        {
            chatList.RemoveAt(0);
        }
    }
}
