// Stand-in for the store SDK bridge's callback base class (SDKCallbackMessage): a subclass names its Java
// class and handles the messages the Java side sends back.
public abstract class SDKCallbackMessage
{
    // Full name of the Java class the bridge calls; set by SetJavaCalss.
    public static string SDK_JAVA_CLASS;

    public abstract void CallbackMsgHandler(string type, int code, LitJson.JsonData data);

    public abstract void SetJavaCalss();
}
