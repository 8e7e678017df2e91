using System.Collections.Generic;

/// <summary>
/// The game servers, filled by the update step from the update list before the login screen opens.
/// </summary>
public class ServerList
{
    public static List<ServerInfo> Serverlists = new List<ServerInfo>();

    /// <summary>
    /// The server with this id. An unknown id (e.g. 0 on a first start) gives the first
    /// recommended server, else the first one, so the caller stores that id as the default; null
    /// only when the list is empty.
    /// </summary>
    public static ServerInfo GetServerInfo(int serverId)
    {
        if (Serverlists == null || Serverlists.Count == 0)
        {
            return null;
        }
        ServerInfo info = Serverlists.Find(obj => obj.serverId == serverId);
        if (info == null)
        {
            info = Serverlists.Find(obj => obj.status == 2);
        }
        if (info == null)
        {
            info = Serverlists[0];
        }
        return info;
    }
}
