/*
 * Orders faction list rows: higher level first, then more members, then earlier createTime.
 * Entries tied on all three keys compare as 0.
 */
using System;
using System.Collections.Generic;

public class FactionListCompare: IComparer<FactionListData>
{
	#region IComparer<FactionListData> 成员

	public int Compare (FactionListData m, FactionListData n)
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
				// Both strings are reparsed on each call. DateTime.Parse throws if either
				// createTime is null or not a valid date, which aborts the sort.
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
