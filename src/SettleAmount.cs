/*
 * Holds a prize and a finalPrize int; it has no logic.
 */
using UnityEngine;

public class SettleAmount
{
	public SettleAmount()
	{
	}

	public int prize
	{
		get;
		set;
	}

	public int finalPrize
	{
		get;
		set;
	}
}
