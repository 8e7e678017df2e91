// Stand-in for the store SDK bridge's callback base class (SDKCallbackMessage): a subclass names its Java
// class and handles the messages the Java side sends back.
using UnityEngine;

public abstract class SDKCallbackMessage
{
    // Full name of the Java class the bridge calls; set by SetJavaCalss.
    public static string SDK_JAVA_CLASS;

    // The message object the Java class answers: the one made last.
    private static SDKCallbackMessage current;

    protected SDKCallbackMessage() { current = this; }

    public abstract void CallbackMsgHandler(string type, int code, LitJson.JsonData data);

    public abstract void SetJavaCalss();

    /// <summary>Calls a static method of the Java class that SetJavaCalss names; it answers through Receive.</summary>
    public void CallSDK(string method, params object[] args)
    {
        SetJavaCalss();
        new AndroidJavaClass(SDK_JAVA_CLASS).CallStatic(method, args);
    }

    /// <summary>The Java class's message {"callbackType":…,"code":…,"data":…}, handed to CallbackMsgHandler.</summary>
    public static void Receive(string json)
    {
        if (current == null)
        {
            Debug.LogError("SDKCallbackMessage: no message object for " + json);
            return;
        }
        LitJson.JsonData msg = LitJson.JsonMapper.ToObject(json);
        current.CallbackMsgHandler((string)msg["callbackType"], (int)msg["code"], msg["data"]);
    }
}
