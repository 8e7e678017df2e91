/*
 * Holds a list of Card values and a soulStone amount; cardList stays null until it is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class GetCard
{
    public List<Card> cardList
    {
        get;
        set;
    }

    public int soulStone
    {
        get;
        set;
    }

    public GetCard()
    {
    }
}
