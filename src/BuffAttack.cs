/*
 * Describes a buff by symbol with blood and valid ints, and looks up its mark through
 * SQLiteDataManager.
 */
using UnityEngine;

public class BuffAttack
{
	public int symbol
	{
		get;
		set;
	}

	public int blood
	{
		get;
		set;
	}

	public int valid
	{
		get;
		set;
	}

	public BuffAttack()
	{
	}

	/// <summary>
	/// Runs a new lookup by symbol on every call and returns 0 when no Buff matches.
	/// </summary>
	public int GetBuffMark()
	{
		Buff buff = SQLiteDataManager.GetInstance().GetBuffBySymbol(this.symbol);
		if (buff == null)
		{
			return 0;
		}
		return buff.mark;
	}
}
