/// <summary>
/// Mail push. Global, not in NetManager: MessageDataManager.cs names it without a namespace and
/// has no using NetManager.
/// </summary>
public class MessageDataReq
{
    private static MessageDataReq instance = null;
    public static MessageDataReq GetInstance()
    {
        if (instance == null)
        {
            instance = new MessageDataReq();
        }
        return instance;
    }

    //新邮件推送
    public void messageReceiveMsg(EventDispatcher.EventCallback eventCallback)
    {
        ConnectionManager.GetInstance().RegistPushRoute<Messages>(NetManager.CGNetConst.ROUTE_HOME_MESSAGE_RECEIVE, eventCallback);
    }
}
