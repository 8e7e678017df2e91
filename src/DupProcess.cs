/// <summary>
/// Groups two DProcess progress markers, elite and easy; both start null.
/// </summary>
public class DupProcess
{
	public DupProcess ()
	{
	}
	
	public DProcess eliteSchedule{ get; set; }
	public DProcess easySchedule { get; set; }
}
