/*
 * Sorts cards in descending order: higher quality first, then higher level when quality is equal;
 * cards with equal quality and level compare as equal.
 */
using System.Collections.Generic;

namespace GameCompare
{
    /// <summary>卡牌比较器</summary>
    public class CardInfoCompare : IComparer<Card>
    {
        /// <summary>Constructor（构造器)</summary>
        public CardInfoCompare():base(){ }
        
        /// <summary>比较器</summary>
        public int Compare(Card m, Card n)
        {
             // For example, quality 5 against quality 3 returns -1, so m sorts before n whatever
             // their levels.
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
                    // On a tie, List.Sort is not stable, so the order of equal cards is not kept.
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
