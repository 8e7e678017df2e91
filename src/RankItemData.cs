/*
 * A player's ranking entry with level, fighting power, form and battle-array slots. A comparer
 * sorts these entries by ascending rank.
 */
using System.Collections.Generic;

public class RankItemData
{
    public int playerId { get; set; }

    public int rank { get; set; }

    public string nickName { get; set; }

    public int level { get; set; }

    /// <summary>
    /// Each SubBattleArray pairs a symbol with the slot number it occupies.
    /// </summary>
    public SubBattleArray[] battleArray { get; set; }

    public int fightingPower { get; set; }

    public Form form { get; set; }

    public int fusionSymbol { get; set; }
}

public class SubBattleArray
{
    public int symbol { get; set; }
    public int slotNo { get; set; }

}

public class RankItemDataComparer : IComparer<RankItemData>
{
    public int Compare(RankItemData s1, RankItemData s2)
    {
        if (s1.rank == s2.rank)
        {
            return 0;
        }

        // Unequal ranks put the larger rank after. For example, 3 vs 7 gives -1, so rank 3 sorts
        // first.
        return s1.rank >= s2.rank ? 1 : -1;
    }
}
