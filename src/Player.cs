/// <summary>
/// The player's account stats as the server sends them. deityPower is the stamina cap and
/// remainderDP the stamina left; soulPower is silver and soulStone the paid currency.
/// </summary>
public class Player
{
    public int playerId;
    /// <summary>Store-platform user id; empty for the game's own accounts.</summary>
    public string userId;
    public string nickname;
    public int headImg;
    public int level;
    public int currentExp;
    /// <summary>Current guide step, -1 when the guide is done.</summary>
    public int guide;
    /// <summary>Symbol of the last formation used by the lineup.</summary>
    public int lastForm;
    public int fightingPower;

    public int soulPower;
    public int soulStone;
    public int deityPower;
    public int remainderDP;
    public int soulForce;
    public int reputation;
    public int contribute;
    public int activityStatus;
}
