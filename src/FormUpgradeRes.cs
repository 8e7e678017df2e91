/*
 * Holds status, level and fightingPower ints; it has no logic.
 */
using UnityEngine;

public class FormUpgradeRes
{
    public int status
    {
        get;
        set;
    }

    public int level
    {
        get;
        set;
    }

    public int fightingPower
    {
        get;
        set;
    }
}
