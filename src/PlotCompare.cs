/*
 * Orders Plot rows ascending by sequence, for example 2 before 5, with ties giving 0; a null
 * argument throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlotCompare : IComparer<Plot>
{

    public int Compare(Plot s1, Plot s2)
    {
        if (s1.sequence == s2.sequence)
        {
            return 0;
        }
        else if (s1.sequence < s2.sequence)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
}
