// Half the callers of CommonResult (PlayerDataManager, MessageDataManager, MarketDataManager,
// CardDetailView) name it without `using Message;`, so the namespace is imported for every file.
global using Message;

namespace Message
{
    /// <summary>
    /// One server reply as read by LitJson: {"code":200,"data":…}. code 200 means success; data is
    /// the route's payload and may be null.
    /// </summary>
    public class CommonResult<T>
    {
        public int code;
        public T data;
    }
}
