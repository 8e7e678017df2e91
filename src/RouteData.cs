/// <summary>
/// 重发请求的event数据，储存route和回调
/// </summary>
public class RouteData
{
    public string route;
    public EventDispatcher.EventCallback eventCallback;

    public RouteData()
    {
    }

    /// <summary>
    /// Pairs a route with its EventDispatcher callback; both are stored as given, null included.
    /// </summary>
    public RouteData(string route, EventDispatcher.EventCallback eventCallback)
    {
        this.route = route;
        this.eventCallback = eventCallback;
    }
}
