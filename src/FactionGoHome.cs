/*
 * The constructor creates factionDynamic empty; faction and member stay null until assigned.
 */
using System.Collections.Generic;

public class FactionGoHome
{
	public FactionGoHome ()
	{
		factionDynamic=new List<string>();
	}


	public int status{get;set;}

	public FactionHomeData faction{get;set;}

	public MemberData member{get;set;}

	public List<string> factionDynamic{get; set;}
}
