using System.Collections.Generic;

/// <summary>
/// One monster wave. Both lists are created in the constructor, so they start empty and are never
/// null.
/// </summary>
public class DuplicateMonsterData
{
	public DuplicateMonsterData ()
	{
		lingqiSkill = new List<int>();
		monsters = new List<Card>();
	}
	
	public string name{ get; set; }
	
	/// <summary>
	/// 怪物的阵型
	/// </summary>
	public int form{ get; set; }
	
	/// <summary>
	/// 怪物的战斗阵型
	/// </summary>
	public Form battleForm{ get; set; }
	
	/// <summary>
	/// 是否自动挑战
	/// </summary>
	public int isAuto{get;set;}
	
	/// <summary>
	/// boss出现的位置1,2,3,4,5,6
	/// </summary>
	public string bossPos{get;set;}
	
	public int startAI{ get; set; }
	public int overAI{get;set;}
	
	public int headImg{ get; set; }
	
	/// <summary>
	/// 怪物的灵气技能
	/// </summary>
	public List<int> lingqiSkill{ get; set; }
	
	/// <summary>
	/// 怪物数组
	/// </summary>
	public List<Card> monsters{ get; set; }
	
	/// <summary>
	/// 怪物等级
	/// </summary>
	public int level{ get; set; }
}
