/// <summary>
/// Remaining health of one monster.
/// </summary>
public class FactionPrepareMonsterData
{
	public FactionPrepareMonsterData ()
	{
	}
	
	/// <summary>
	///怪物id
	/// </summary>
	public int symbol{get;set;}
	
	/// <summary>
	///剩余血量
	/// </summary>
	public int surplusBlood{get;set;}
}
