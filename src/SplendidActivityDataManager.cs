/// <summary>
/// Splendid activities (精彩活动). The server pushes onSA with a SplendidStatus (activity type and
/// award status) when an award becomes ready or is taken; the status goes into PlayerDataManager,
/// where the SPLENDID badge reads it.
/// </summary>
public class SplendidActivityDataManager
{
    private static SplendidActivityDataManager instance = null;
    public static SplendidActivityDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SplendidActivityDataManager();
        }
        return instance;
    }

    public void RegisterPushData()
    {
        ConnectionManager.GetInstance().RegistPushRoute<SplendidStatus>(NetManager.CGNetConst.ROUTE_SPLENDID_RECEIVE, receiveSplendidStatus);
    }

    private void receiveSplendidStatus(EventBase eb)
    {
        var data = eb.eventValue;
        if (data == null)
        {
            return;
        }
        CommonResult<SplendidStatus> retResult = (CommonResult<SplendidStatus>)data;
        if (retResult.code != 200 || retResult.data == null)
        {
            return;
        }
        // The statuses come with the player data; a push before that has nothing to update.
        if (!PlayerDataManager.GetInstance().islogin)
        {
            return;
        }
        PlayerDataManager.GetInstance().SetSplendidStatus(retResult.data.type, retResult.data.status);
    }
}
