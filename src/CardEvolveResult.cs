/// <summary>
/// Plain holders for an evolve response: CardEvolveResult pairs an int status with a payload giving
/// a Card, two ints and the devourCardId ids.
/// </summary>
public class CardEvolveResultData
{
    public CardEvolveResultData()
    {
    }

    public Card cardInfo { get; set; }
    public int soulPower { get; set; }
    public int fightingPower { get; set; }
    public int[] devourCardId { get; set; }

}

public class CardEvolveResult
{
    public CardEvolveResult()
    {
    }

    public int status { get; set; }
    public CardEvolveResultData backObj { get; set; }
}
