/// <summary>
/// Carries one dialog string, which starts as null.
/// </summary>
public class FalseAlarm
{
	public FalseAlarm()
	{
	}

	public string dialog
	{
		get;
		set;
	}
}
