/*
 * Holds one fighting-capacity ranking with its day and order values; the constructor gives each
 * new instance an empty, non-null list.
 */
using System.Collections.Generic;

public class FightingCapacityPlayerListData
{
    public FightingCapacityPlayerListData()
    {
        ranking = new List<FightingCapacityPlayer>();
    }

    public int whichDay { get; set; }
    public int fightingOrder { get; set; }
    public List<FightingCapacityPlayer> ranking { get; set; }
}
