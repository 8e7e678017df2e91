/*
 * Holds a challenge's battle process and its one opponent, and can give that opponent back as a
 * list.
 */
using System.Collections.Generic;

public class ChallengeOpponentData
{

    public BattleData process { get; set; }

    public DuplicateMonsterData opponent { get; set; }

    /// <summary>
    /// Always returns a new list: one entry when opponent is set, empty when it is null.
    /// </summary>
    public List<DuplicateMonsterData> getMonsterList()
    {
        List<DuplicateMonsterData> ret = new List<DuplicateMonsterData>();
        if (opponent != null)
        {
            ret.Add(opponent);
        }

        return ret;
    }
}
