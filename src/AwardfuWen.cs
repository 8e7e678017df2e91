/*
 * Pairs a SettleAmount with soulPower, soulStone and highLevel ints; settleAmount stays null until
 * it is set.
 */
using UnityEngine;

public class AwardfuWen
{
    public AwardfuWen()
    {
    }

    public SettleAmount settleAmount
    {
        get;
        set;
    }

    public int soulPower
    {
        get;
        set;
    }

    public int soulStone
    {
        get;
        set;
    }

    public int highLevel
    {
        get;
        set;
    }
}
