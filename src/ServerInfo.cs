/// <summary>
/// One entry of the server list from the update list. status indexes
/// CNString.LoginStr.SERVER_LIST_STATUS: 0 and 4 not open yet (openTime is shown), 1 open,
/// 2 recommended, 3 busy, 5 under maintenance; 6 full is refused at login.
/// </summary>
public class ServerInfo
{
    public int serverId;
    public string name;
    public int status;
    /// <summary>
    /// Opening time as text that Convert.ToDateTime reads, e.g. "2026-12-20 10:00:00".
    /// </summary>
    public string openTime;

    public ServerInfo()
    {
    }
}
