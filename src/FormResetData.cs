/*
 * Holds a BaseEffect array, a form symbol and a soulPower int.
 */
using UnityEngine;

public class FormResetData
{
    public BaseEffect[] baseEffect
    {
        get;
        set;
    }

    public int formSymbol
    {
        get;
        set;
    }

    public int soulPower
    {
        get;
        set;
    }
}
