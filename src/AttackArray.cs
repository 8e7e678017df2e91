/*
 * Wraps an array of Attack values; BattleData keeps a list of these as its battleProcedure.
 */
using UnityEngine;

public class AttackArray
{
    public Attack[] arr
    {
        get;
        set;
    }
}
