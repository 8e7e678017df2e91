/*
 * Describes an activity entry with its sequence, limits, open time ranges, countdown, buy count
 * and update time. It also provides a comparison that orders entries by sequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnterActivityData
{
	public EnterActivityData()
	{
	}

	public int id
	{
		get;
		set;
	}

	public int mark
	{
		get;
		set;
	}

	public int sequence
	{
		get;
		set;
	}

	public int type
	{
		get;
		set;
	}

	public string name
	{
		get;
		set;
	}

	public int times
	{
		get;
		set;
	}

	public int battleTimes
	{
		get;
		set;
	}

	public int minLevel
	{
		get;
		set;
	}

	public List<TimeGapItem> openTime
	{
		get;
		set;
	}

	public int countDown
	{
		get;
		set;
	}

	public string output
	{
		get;
		set;
	}

	public int buyTimes
	{
		get;
		set;
	}

	public int schedule
	{
		get;
		set;
	}

	public DateTime updateTime
	{
		get;
		set;
	}

	/// <summary>
	/// Fits Comparison&lt;EnterActivityData&gt; for List.Sort. For example, sequences 3 and 1 give
	/// 1, so sequence 1 comes first; equal sequences give 0.
	/// </summary>
	public static int SortBySeq(EnterActivityData data1, EnterActivityData data2)
	{
		int num = 0;
		if (data1.sequence < data2.sequence)
		{
			num = -1;
		}
		else if (data1.sequence > data2.sequence)
		{
			num = 1;
		}
		return num;
	}
}
