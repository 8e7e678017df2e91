/*
 * Tracks how many of each fusion item the player owns, and derives from it both the lists shown to
 * the player and the home-screen tip flags. Every change to the owned list runs
 * CalculateCanFusion, which asks CanFusion per type and pushes the results to HomeTipsManager.
 * Read methods join each owned entry to its definition from SQLiteDataManager by symbol, skip
 * symbols with no definition, and copy the owned count into the definition's ownCount.
 * SetPlayerFusion must receive a list before the counting and listing methods run, since they
 * iterate it.
 */
using System;
using System.Collections.Generic;
using Pritavik;
using UnityEngine;

public class FusionDataManager
{
	public FusionDataManager()
	{
	}

	private static FusionDataManager instance = null;

	public static FusionDataManager GetInstance()
	{
		if (instance == null)
			instance = new FusionDataManager();
		return instance;
	}

	private List<FusionData> playerFusionData
	{ get; set; }

	public List<FusionData> GetPlayerFusion()
	{
		return playerFusionData;
	}

	public void SetPlayerFusion(List<FusionData> fusionData)
	{
		// A null list is ignored, keeping the previous list and tip flags.
		if (null != fusionData)
		{
			playerFusionData = fusionData;
			CalculateCanFusion();
		}
	}

	public void ReduceFusionNumber(int symbol, int count)
	{
		for (int i = 0; i < playerFusionData.Count; i++)
		{
			if (playerFusionData[i].symbol == symbol)
			{
				playerFusionData[i].count -= count;
				// Entries falling to zero or below are removed; e.g. 3 owned minus 5 gives -2 and
				// drops the entry. Returning right after keeps the shifted indexes from mattering,
				// and an unknown symbol changes nothing and skips the tip refresh.
				if (playerFusionData[i].count <= 0)
				{
					playerFusionData.RemoveAt(i);
				}

				CalculateCanFusion();
				return;
			}
		}
	}

	public void AddFusionNumber(FusionData data)
	{
		if (null != data)
		{
			bool isAdded = false;
			for (int i = 0; i < playerFusionData.Count; i++)
			{
				// A matching symbol merges into the existing count, so items added here never
				// create a second entry for a symbol already present.
				if (playerFusionData[i].symbol == data.symbol)
				{
					playerFusionData[i].count += data.count;
					isAdded = true;
					break;
				}
			}

			if (!isAdded)
			{
				// Adds the object returned by Clone, not the caller's object.
				playerFusionData.Add(data.Clone());
			}

			CalculateCanFusion();
		}
	}

	public void AddFusionNumber(List<FusionData> fusionList)
	{
		if (null != fusionList)
		{
			for (int i = 0; i < fusionList.Count; i++)
			{
				AddFusionNumber(fusionList[i]);
			}
		}
	}

	public List<Fusion> GetCardFusion()
	{
		List<Fusion> result = new List<Fusion>();

		foreach (FusionData currData in playerFusionData)
		{
			Fusion currFusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(currData.symbol);
			if (currFusion == null)
			{
				continue;
			}

			if (currFusion.type == (int)eFusionType.Card)
			{
				// This writes onto the object returned by SQLiteDataManager, before the result is
				// sorted with FusionCompare.
				currFusion.ownCount = currData.count;
				result.Add(currFusion);
			}
		}

		result.Sort(new FusionCompare());
		return result;
	}

	public List<Fusion> GetSutraFusion()
	{
		List<Fusion> result = new List<Fusion>();

		foreach (FusionData currData in playerFusionData)
		{
			Fusion currFusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(currData.symbol);
			if (currFusion == null)
			{
				continue;
			}

			if (currFusion.type == (int)eFusionType.Sutra)
			{
				currFusion.ownCount = currData.count;
				result.Add(currFusion);
			}
		}

		result.Sort(new FusionCompare());

		return result;
	}

	public List<Fusion> GetFusionByType(int type, int symbol)
	{
		List<Fusion> result = new List<Fusion>();

		foreach (FusionData currData in playerFusionData)
		{
			Fusion currFusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(currData.symbol);
			if (currFusion == null)
			{
				continue;
			}

			// Both type and symbol must match, so only entries for that single symbol can appear.
			if (currFusion.type == type && currFusion.symbol == symbol)
			{
				currFusion.ownCount = currData.count;
				result.Add(currFusion);
			}
		}

		result.Sort(new FusionCompare());

		return result;
	}

	public List<Fusion> GetFusion()
	{
		List<Fusion> result = new List<Fusion>();
		
		foreach (FusionData currData in playerFusionData)
		{
			Fusion currFusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(currData.symbol);
			if (currFusion == null)
			{
				continue;
			}
			
			currFusion.ownCount = currData.count;
			result.Add(currFusion);
			
		}
		
		return result;
	}

	public void CalculateCanFusion()
	{
		HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)eBubbleTips.Fusion, CanFusion((int)eFusionType.Card) || CanFusion((int)eFusionType.Sutra));
		HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)eBubbleTips.Furance, CanFusion((int)eFusionType.Furnace));
	}

	public bool CanFusion(int type)
	{
		for (int i = 0; i < playerFusionData.Count; i++)
		{
			FusionData currData = playerFusionData[i];

			Fusion currFusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(currData.symbol);
			if (currFusion != null && currFusion.type == type)
			{
				// A type counts as fusible when any owned entry reaches its definition's count;
				// e.g. owning 10 of an item whose definition needs 10 returns true.
				if (currData.count >= currFusion.count)
				{
					return true;
				}
			}
		}

		return false;
	}

	public int GetFusionCountBySymbol(int symbol)
	{
		for (int i = 0; i < playerFusionData.Count; i++)
		{
			if (playerFusionData[i].symbol == symbol)
			{
				return playerFusionData[i].count;
			}
		}

		// An absent symbol reports 0, and with duplicate entries the first one's count wins.
		return 0;
	}
}
