/*
 * Holds a full battle result: winner, attack groups, settlements, player, upgrade gift and battle
 * info.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleData
{
	public int winner
	{
		get;
		set;
	}

    public List<AttackArray> battleProcedure
    {
        get;
        set;
    }

	public SettleAccount settleAccounts
	{
		get;
		set;
	}

	public Player player
	{
		get;
		set;
	}

	public SettleAccount sumSettleAccounts
	{
		get;
		set;
	}

	public BoxGiftData upgradeGift
	{
		get;
		set;
	}

	public BattleInfo battleInfo
	{
		get;
		set;
	}

	/// <summary>
	/// Starts every member non-null, with an empty procedure list, fresh objects and winner 0, so
	/// readers can use them before a real result replaces them.
	/// </summary>
	public BattleData()
	{
		this.winner = 0;
		this.battleProcedure = new List<AttackArray>();
		this.settleAccounts = new SettleAccount();
		this.player = new Player();
		this.sumSettleAccounts = new SettleAccount();
		this.upgradeGift = new BoxGiftData();
		this.battleInfo = new BattleInfo();
	}
}
