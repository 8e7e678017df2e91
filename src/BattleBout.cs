/*
 * Groups the Attack entries of one bout; the constructor stores the given array reference.
 */
using UnityEngine;

public class BattleBout
{
    public Attack[] attackArray
    {
        get;
        set;
    }

    public BattleBout()
    {
    }

    public BattleBout(Attack[] attackArray)
    {
        this.attackArray = attackArray;
    }
}
