/// <summary>
/// Reply to connector.entryHandler.enter. status: 0 no user name, 1 logged in, 2 wrong password,
/// 3 no such user, 4 account locked, 5 server login error, 6 server full.
/// </summary>
public class LoginData
{
    public int status;
    public Player player;
    /// <summary>Session token; kept by the client only on the 116 store platform.</summary>
    public string token;
}
