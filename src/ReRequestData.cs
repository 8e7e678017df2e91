/*
 * Holds one request to resend: its route, its payload both as a JsonObject and as a string, an
 * integer type, and a callback taking a JsonObject.
 */
using SimpleJson;
using System;

/// <summary>
/// 再次向服务器发送请求的数据
/// </summary>
public class ReRequestData
{
    public string route;
    public JsonObject jsonData;
    public string jsonDataStr;
    public int type;
    public Action<JsonObject> eventCallback;

    public ReRequestData()
    {
    }

    /// <summary>
    /// The msg argument is stored as jsonDataStr without any check against jsonData.
    /// </summary>
    public ReRequestData(int type, string route, JsonObject jsonData, string msg, Action<JsonObject> action)
    {
        this.type = type;
        this.route = route;
        this.jsonData = jsonData;
        jsonDataStr = msg;
        eventCallback = action;
    }
}
