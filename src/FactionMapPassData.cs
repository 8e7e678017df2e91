/// <summary>
/// One pass record: faction name, level, seconds taken and leader name.
/// </summary>
public class FactionMapPassData
{
	public FactionMapPassData ()
	{
	}
	
	public string factionName {get;set;}
	
	public int level {get;set;}
	
	public int costSeconds {get;set;}
	
	public string leaderName {get;set;}
}
