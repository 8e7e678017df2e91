/*
 * Sorts members online first, then by lower role value, then higher contribution, then higher
 * fighting power. Members equal on all four keys compare as 0.
 */
using System.Collections.Generic;

public class FactionLingYunGeMemberDataCompare: IComparer<FactionLingYunGeMemberData>
{
	#region IComparer<FactionLingYunGeMemberData> 成员

	public int Compare (FactionLingYunGeMemberData m, FactionLingYunGeMemberData n)
	{
		//在线
		if(m.online > n.online)
		{
			// An online value of 1 beats 0, so online members come before offline ones.
			return -1;
		}
		else if(m.online==n.online)
		{
			//职位
			if(m.role<n.role)
			{
				// Role is ascending, unlike the other keys: role 1 sorts before role 3.
				return -1;
			}
			else if(m.role == n.role)
			{
				//帮贡
				if(m.contribute > n.contribute)
				{
					return -1;
				}
				else if(m.contribute==n.contribute)
				{
					//战力
					if(m.fightingPower>n.fightingPower)
					{
						return -1;
					}
					else if(m.fightingPower==n.fightingPower)
					{
						return 0;
					}
					else
					{
						return 1;
					}
				}
				else
				{
					return 1;
				}
			}
			else
			{
				return 1;
			}
		}
		else
		{
			return 1;
		}
	}

	#endregion
}
