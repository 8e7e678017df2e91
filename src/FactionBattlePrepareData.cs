/*
 * Sweep result code plus pre-battle monsters with remaining blood; the list starts null.
 */
using System.Collections.Generic;
public class FactionBattlePrepareData
{
	public FactionBattlePrepareData ()
	{
	}
	
	//0扫荡完成1扫荡未完成，需要准备战前2关卡已清理完毕
	public int status{get;set;}
	
	//帮战场战前怪物信息
	public List<FactionPrepareMonsterData> monsters {get;set;}
}
