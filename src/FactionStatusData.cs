/// <summary>
/// Eligibility check result; status 0 means every condition is met.
/// </summary>
public class FactionStatusData
{
	public FactionStatusData ()
	{
	}

	//1用户加入了帮派2用户等级达到10级3帮派不足级0均满足
	public int status {get;set;}
}
