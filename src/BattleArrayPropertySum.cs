/*
 * Holds summed battle stats; critRate alone is a double and can keep fractions, while the others
 * are ints.
 */
using UnityEngine;

public class BattleArrayPropertySum
{
	public int blood
	{
		get;
		set;
	}

	public int attack
	{
		get;
		set;
	}

	public int phyDef
	{
		get;
		set;
	}

	public int magicDef
	{
		get;
		set;
	}

	public double critRate
	{
		get;
		set;
	}

	public int critMultiple
	{
		get;
		set;
	}

	public int opposeCrit
	{
		get;
		set;
	}
}
