/*
 * Holds one lazily created shared store of the player's faction data, a last-area value and the
 * faction battle area list, which callers replace wholesale through the setters and read back
 * through the getters.
 */
using System.Collections.Generic;
using Pritavik;
using UnityEngine;

public class FactionDataManager
{
	public FactionDataManager()
	{
		playerFactionData = new FactionData();

		factionBattleAreaData = new List<FactionBattleAreaData>();
		lastArea = -1;
	}

	private static FactionDataManager instance = null;

	public static FactionDataManager GetInstance()
	{
		if (instance == null)
			instance = new FactionDataManager();
		return instance;
	}

	public void ClearAll()
	{
		playerFactionData = new FactionData();

		// Dropping the instance makes the next GetInstance build a fresh manager with an empty
		// area list and lastArea of -1.
		instance = null;
	}

	//玩家阵营数据
	private FactionData playerFactionData;
	public int lastArea = -1;
	public FactionData GetFactionData()
	{
		return playerFactionData;
	}

	public void SetFactionData(FactionData factionData)
	{
		playerFactionData = factionData;
	}

	// 阵营战数据
	private List<FactionBattleAreaData> factionBattleAreaData;
	/// <summary>
	/// Linear scan returning the first entry whose symbol matches, or null when none does.
	/// </summary>
	public FactionBattleAreaData GetAreaData(int symbol)
	{
		for(int i = 0;i<factionBattleAreaData.Count;i++)
		{
			if(factionBattleAreaData[i].symbol == symbol)
			{
				return factionBattleAreaData[i];
			}
		}
		
		return null;
	}
	
	
	public void SetAreaData(List<FactionBattleAreaData> areaData)
	{
		factionBattleAreaData = areaData;
	}
}
