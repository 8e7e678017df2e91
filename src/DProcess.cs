/// <summary>
/// Pairs an area sequence with an instance sequence as plain integers.
/// </summary>
public class DProcess
{
	public DProcess ()
	{
	}
	
	public int areaSequence{ get;set;}
	public int instanceSequence{ get;set;}
}
