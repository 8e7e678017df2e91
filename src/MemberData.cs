/// <summary>
/// A player's faction membership: ids, role, combat and contribution, plus counters for the three
/// alchemy kinds and for refreshes.
/// </summary>
public class MemberData
{
	public MemberData ()
	{
	}


	public int factionMemberId{get;set;}

	public int playerId{get;set;}

	public int factionId{get;set;}

	public int role{get;set;}

	public int combat{get;set;}	

	public int contribute{ get; set; }

	public int commonTimes {get; set;} //炼丹常规

	public int spiritTimes { get; set;}//炼丹灵气

	public int godTimes { get; set; }//炼丹神力

	public int refreshTimes { get; set; }//刷新次数
}
