/*
 * Collects settlement rewards: lists of cards, exp cards, sutras, props and fusions, plus exp,
 * reputation and star ints. It can also count the listed items.
 */
using System.Collections.Generic;

public class SettleAccount
{
    public List<Card> cards
    {
        get;
        set;
    }

    public List<ExpCardData> expCards
    {
        get;
        set;
    }

    public List<Sutra> sutras
    {
        get;
        set;
    }

    public List<DropPropData> props
    {
        get;
        set;
    }

    public List<FusionData> fusions
    {
        get;
        set;
    }

    public int exp
    {
        get;
        set;
    }

    public int reputation
    {
        get;
        set;
    }

    public int star
    {
        get;
        set;
    }

    /// <summary>
    /// Starts every list empty and every int at 0, so a new account totals 0.
    /// </summary>
    public SettleAccount()
    {
        this.cards = new List<Card>();
        this.expCards = new List<ExpCardData>();
        this.sutras = new List<Sutra>();
        this.props = new List<DropPropData>();
        this.fusions = new List<FusionData>();
        this.exp = 0;
        this.reputation = 0;
        this.star = 0;
    }

    /// <summary>
    /// Adds the sizes of cards, sutras, props and fusions, skipping any list set to null; expCards
    /// and the ints are not counted. For example, 2 cards, 1 sutra, no props and 3 fusions give 6.
    /// </summary>
    public int GetTotalCount()
    {
        int num = 0;

        if (this.cards != null)
            num += this.cards.Count;

        if (this.sutras != null)
            num += this.sutras.Count;

        if (this.props != null)
            num += this.props.Count;

        if (this.fusions != null)
            num += this.fusions.Count;

        return num;
    }
}
