/// <summary>
/// One entry in the guild battle damage ranking.
/// </summary>
public class FactionBattleDamageData {
	public FactionBattleDamageData ()
	{
	}
	

	/// <summary>
	/// 玩家昵称
	/// </summary>
	public string nickname{ get; set; }

	/// <summary>
	/// 等级
	/// </summary>
	public int level{ get; set; }

	/// <summary>
	/// 总伤害
	/// </summary>
	public int damage{ get; set; }
	/// <summary>
	/// 总排名
	/// </summary>
	public int rank{ get; set; }
}
