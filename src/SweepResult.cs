/*
 * Holds arrays of SettleAccount results and BoxGiftData gifts together with a Player.
 */
using UnityEngine;

public class SweepResult
{
    public SettleAccount[] battleResults
    {
        get;
        set;
    }

    public BoxGiftData[] upgradeGifts
    {
        get;
        set;
    }

    public Player player
    {
        get;
        set;
    }
}
