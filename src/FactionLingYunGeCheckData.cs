/// <summary>
/// One member record: ids, fighting power, contribution, name, level and a time kept as text.
/// </summary>
public class FactionLingYunGeCheckData {
	public FactionLingYunGeCheckData ()
	{
	}

	public int factionMemberId{get;set;}

	public int playerId{get;set;}

	public int fightingPower{get;set;}

	public int contribute{ get; set; }

	public string playerName {get;set;}

	public int playerLevel {get;set;}

	public string time {get;set;}
}
