using System.Collections.Generic;
using GameCompare;

/// <summary>
/// The player's card bag: the cards from the login data and later gains, and the experience
/// cards. Each card and each experience-card entry takes one grid.
/// </summary>
public class CardDataManager
{
    public CardDataManager()
    {
    }

    private static CardDataManager instance = null;
    public static CardDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new CardDataManager();
        }

        return instance;
    }

    private List<Card> playerCards = new List<Card>();
    private List<ExpCardData> expCards = new List<ExpCardData>();

    /// <summary>
    /// Also drops the singleton, so the next GetInstance call builds an empty manager (relogin,
    /// back to login).
    /// </summary>
    public void ClearAll()
    {
        playerCards = new List<Card>();
        expCards = new List<ExpCardData>();
        instance = null;
    }

    /// <summary>
    /// The card with this id, or null.
    /// </summary>
    public Card GetCardById(int cardId)
    {
        return playerCards.Find(obj => obj.cardId == cardId);
    }

    public Card FindCardInPackage(int cardId)
    {
        return playerCards.Find(obj => obj.cardId == cardId);
    }

    /// <summary>
    /// Sorts the stored list in place (CardInfoCompare: quality, then level, highest first) and
    /// returns it; ascending order is that order reversed.
    /// </summary>
    public List<Card> GetPackageCards(bool isDescSort)
    {
        playerCards.Sort(new CardInfoCompare());
        if (!isDescSort)
        {
            playerCards.Reverse();
        }
        return playerCards;
    }

    /// <summary>
    /// A null list is ignored. The cards are stored by reference.
    /// </summary>
    public void AddCardsInPackage(List<Card> cards)
    {
        if (cards != null)
        {
            playerCards.AddRange(cards);
        }
    }

    public void AddExpCardInPackage(List<ExpCardData> cards)
    {
        if (cards != null)
        {
            expCards.AddRange(cards);
        }
    }

    /// <summary>
    /// Removes the card with this id; an unknown id changes nothing.
    /// </summary>
    public void RemoveCardFromPackageById(int cardId)
    {
        Card card = FindCardInPackage(cardId);
        if (card != null)
        {
            playerCards.Remove(card);
        }
    }

    /// <summary>
    /// Grids in use: one per card and one per experience-card entry.
    /// </summary>
    public int GetCardGrid()
    {
        return playerCards.Count + expCards.Count;
    }
}
