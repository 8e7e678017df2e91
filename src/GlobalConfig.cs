/// <summary>
/// Settings for the whole client. The start and the tests set the platform and the gate address.
/// </summary>
public static class GlobalConfig
{
    /// <summary>A PlatformType value. At 5 or below the game's own account login is used.</summary>
    public static int loginPlatform = PlatformType.TYPE_DY;

    public static bool isShowGuide = true;

    /// <summary>Page opened when the server asks for a newer client.</summary>
    public static string updateurl = "https://www.teldalor.example/download";

    /// <summary>Check code made when the login screen starts.</summary>
    public static string randomNum = string.Empty;

    /// <summary>True once a login has succeeded.</summary>
    public static bool isRelogin = false;

    /// <summary>Game server gate.</summary>
    public static string gateHost = "127.0.0.1";
    public static int gatePort = 3014;
}
