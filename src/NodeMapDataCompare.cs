/*
 * Sorts NodeMapData by sequence, descending: sequence 5 sorts before 2, and equal sequences
 * compare as 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class NodeMapDataCompare : IComparer<NodeMapData>
{
	#region IComparer<NodeMapData> 成员

	public int Compare (NodeMapData s1, NodeMapData s2)
	{
		if(s1.sequence == s2.sequence)
		{
			return 0;
		}
		
		return s1.sequence >= s2.sequence ? -1 : 1;
	}

	#endregion
}
