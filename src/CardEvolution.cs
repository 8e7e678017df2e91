/*
 * Holds current and required mp, an mp state, the evolved Card, and three required-item arrays for
 * type, id and state.
 */
using UnityEngine;

public class CardEvolution
{
	public int currentMp
	{
		get;
		set;
	}

	public Card evolvedCard
	{
		get;
		set;
	}

	public string[] requireItemType
	{
		get;
		set;
	}

	public string[] requireItemID
	{
		get;
		set;
	}

	public int[] requireItemState
	{
		get;
		set;
	}

	public int requireMp
	{
		get;
		set;
	}

	public int requireMpState
	{
		get;
		set;
	}

    public CardEvolution()
    {
    }
}
