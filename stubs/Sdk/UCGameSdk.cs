// Stand-in for the UC store SDK's Unity bindings (UCGameSdk, UCConfig; namespaces UCPlatform and UCCallback).
// Each call is printed and handed to the onCall hook; nothing answers by itself, and pay never reports success.
using System;

namespace UCPlatform
{
    // Keeps the namespace in the assembly's metadata so that `using UCPlatform;` resolves.
    internal static class NamespaceMarker { }
}

namespace UCCallback
{
    // Keeps the namespace in the assembly's metadata so that `using UCCallback;` resolves.
    internal static class NamespaceMarker { }
}

// Settings UCSDKPlatform passes to the SDK: placeholders, no real keys.
public static class UCConfig
{
    public static int logLevel = 0;
    public static int orientation = 0;
    public static int loginUISwitch = 0;
    public static bool debugMode = true;
    public static int cpid = 0;
    public static int gameid = 0;
    public static int serverid = 0;
    public static string servername = "";
    public static bool enablePayHistory = false;
    public static bool enableLogout = false;
}

public static class UCGameSdk
{
    // Host hook: gets each call's name and arguments after it is printed; StoreSdk answers init, login and pay
    // through UCSDKPlatform's callbacks.
    public static Action<string, object[]> onCall;

    public static void setLogLevel(int logLevel) { Call("setLogLevel", logLevel); }

    public static void setOrientation(int orientation) { Call("setOrientation", orientation); }

    public static void setLoginUISwitch(int loginUISwitch) { Call("setLoginUISwitch", loginUISwitch); }

    public static void initSDK(bool debugMode, int logLevel, int cpid, int gameid, int serverid, string servername,
        bool enablePayHistory, bool enableLogout)
    {
        Call("initSDK", debugMode, logLevel, cpid, gameid, serverid, servername, enablePayHistory, enableLogout);
    }

    public static void login(bool enableGameAccount, string gameAccountTitle) { Call("login", enableGameAccount, gameAccountTitle); }

    public static void submitExtendData(string type, string data) { Call("submitExtendData", type, data); }

    public static void pay(bool allowContinuous, float amount, int serverId, string roleId, string roleName, string grade,
        string customInfo, string orderId, string notifyUrl)
    {
        Call("pay", allowContinuous, amount, serverId, roleId, roleName, grade, customInfo, orderId, notifyUrl);
    }

    public static void exitSDK() { Call("exitSDK"); }

    private static void Call(string name, params object[] args)
    {
        Console.WriteLine("[UC] " + name + "(" + string.Join(", ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString())) + ")");
        Action<string, object[]> hook = onCall;
        if (hook != null) hook(name, args);
    }
}
