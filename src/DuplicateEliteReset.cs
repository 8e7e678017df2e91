/*
 * Carries the soul stone cost, reset count and challenge count values.
 */
using UnityEngine;

public class DuplicateEliteReset
{
	public DuplicateEliteReset ()
	{
	}
	
	//重置需要魂石数
	public int soulStone{ get; set; }
	
	public int resetTimes{ get; set; }
	
	//挑战次数
	public int battleTimes{ get; set; }
}
