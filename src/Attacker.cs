/*
 * Holds the camp, slot and index of the attacking unit, the same locating trio that AttackTarget
 * and CampBuff use.
 */
using UnityEngine;

public class Attacker
{
	public int camp
	{
		get;
		set;
	}

	public int slot
	{
		get;
		set;
	}

	public int index
	{
		get;
		set;
	}

	public Attacker(int camp, int slot, int index)
	{
		this.camp = camp;
		this.slot = slot;
		this.index = index;
	}

	public Attacker()
	{
	}
}
