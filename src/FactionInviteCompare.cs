/*
 * Orders invite entries for sorting: higher level first, then more members, then earlier
 * createTime. Entries equal on all three keys compare as 0.
 */
using System;
using System.Collections.Generic;

public class FactionInviteCompare: IComparer<FactionInviteData>
{
	#region IComparer<FactionInviteData> 成员

	public int Compare (FactionInviteData m, FactionInviteData n)
	{
		if(m.level>n.level)
		{
			return -1;
		}
		else if(m.level<n.level)
		{
			return 1;
		}
		else
		{
			if(m.memberNum>n.memberNum)
			{
				return -1;
			}
			else if(m.memberNum<n.memberNum)
			{
				return 1;
			}
			else
			{
				// Both strings are parsed again on each comparison. DateTime.Parse throws when a
				// createTime is null or unparsable. Example: same level and 20 members each, so a
				// 2015 date sorts before a 2016 date.
				if(DateTime.Parse(m.createTime)<DateTime.Parse(n.createTime))
				{
					return -1;
				}
				else if(DateTime.Parse(m.createTime)>DateTime.Parse(n.createTime))
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
	}

	#endregion
}
