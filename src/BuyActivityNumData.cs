/*
 * Holds a soulStone and a times int; it has no logic.
 */
using UnityEngine;

public class BuyActivityNumData
{
    public BuyActivityNumData()
    {
    }

    public int soulStone
    {
        get;
        set;
    }

    public int times
    {
        get;
        set;
    }
}
