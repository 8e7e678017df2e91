using System.Collections.Generic;

/// <summary>
/// Collection book: the symbols of every card and sutra the player has owned.
/// </summary>
public class IllustrationHistory
{
    public List<int> cardHistory;
    public List<int> sutraHistory;

    /// <summary>
    /// Never null: the list is kept and added to by PlayerDataManager.
    /// </summary>
    public List<int> GetCardHistory()
    {
        if (cardHistory == null)
        {
            cardHistory = new List<int>();
        }
        return cardHistory;
    }

    public List<int> GetSutraHistory()
    {
        if (sutraHistory == null)
        {
            sutraHistory = new List<int>();
        }
        return sutraHistory;
    }
}
