/// <summary>
/// The once-a-minute check that PublicGameObject runs: when the player's stamina (神识) has
/// refilled, the phone is asked once to notify the player, unless the saved ShenShiStatus is 1
/// (notice switched off). It asks again only after stamina has dropped below full.
/// </summary>
public class TimeNotification
{
    private static TimeNotification instance = null;

    public static TimeNotification GetInstance()
    {
        if (instance == null)
        {
            instance = new TimeNotification();
        }
        return instance;
    }

    private bool notifiedFull = false;

    public void dealTime()
    {
        Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
        if (player == null)
        {
            return;
        }
        if (player.remainderDP < player.deityPower)
        {
            notifiedFull = false;
            return;
        }
        if (notifiedFull)
        {
            return;
        }
        notifiedFull = true;
        if (PlayerPrefsManager.GetInstance().playerData.ShenShiStatus != 1)
        {
            GLogger.Log("TimeNotification: deity power full");
            PlayerDataManager.GetInstance().shenShiNotification("0", string.Empty);
        }
    }
}
