/*
 * Stores damage, rank, progress and their totals as ints; it has no logic.
 */
using UnityEngine;

public class BattleInfo
{
	public int damage
	{
		get;
		set;
	}

	public int rank
	{
		get;
		set;
	}

	public int progress
	{
		get;
		set;
	}

	public int totalProgress
	{
		get;
		set;
	}

	public int totalDamage
	{
		get;
		set;
	}
}
