/*
 * Sorts skills by level descending: levels 5 and 3 give -1, placing 5 first; equal levels give 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillCompare : IComparer<Skill>
{
    public int Compare(Skill m, Skill n)
    {
        int result = m.level > n.level ? -1 : 1;
        result = m.level == n.level ? 0 : result;
        return result;
    }
}
