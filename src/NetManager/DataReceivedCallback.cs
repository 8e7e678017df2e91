namespace NetManager
{
    /// <summary>
    /// Receives one piece of data (ServerConnection's example callbacks).
    /// </summary>
    public interface DataReceivedCallback<T>
    {
        void Result(T t);
    }
}
