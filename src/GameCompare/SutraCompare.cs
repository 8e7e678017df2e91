/*
 * Sorts sutras in descending order by quality, then by level when quality is equal, with the same
 * rules as the card comparer.
 */
using System.Collections.Generic;

namespace GameCompare
{
    /// <summary>经书比较器</summary>
    public class SutraCompare : IComparer<Sutra>
    {
        /// <summary>Constructor（构造器)</summary>
        public SutraCompare():base(){ }
        
        /// <summary>
        /// For example, m at quality 4 and level 2 against n at quality 4 and level 7 returns 1, so
        /// n sorts first; a null argument throws NullReferenceException.
        /// </summary>
        public int Compare(Sutra m, Sutra n)
        {
            if(m.quality > n.quality)
            {
                return -1;
            }
            else if(m.quality == n.quality)
            {
                if(m.level > n.level)
                {
                    return -1;
                }
                else if(m.level == n.level)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }
    }
}
