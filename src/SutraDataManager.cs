/*
 * Holds the player's package of Sutra objects in one shared list behind a lazily created
 * singleton. The list starts null, so SetPackageSutras, AddSutrasInPackage or AddSutraInPackage
 * must run before any lookup, sort or removal. Every add or set path copies name, source and
 * description from SutraBaseData onto each sutra through AddSutraProp. Sorting queries reorder the
 * shared list in place, and battle array filtering reads slot ids from BattleArrayDataManager.
 */
using System;
using System.Collections.Generic;
using GameCompare;

public class SutraDataManager
{
    public SutraDataManager()
    {

    }

    private static SutraDataManager instance = null;
    public static SutraDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SutraDataManager();
        }

        return instance;
    }

    /// <summary>
    /// Clearing the instance means the next GetInstance call builds a new manager whose list is
    /// null again.
    /// </summary>
    public void ClearAll()
    {
        playerSutras = new List<Sutra>();
        instance = null;
    }

    /// <summary>
    /// This single backing list serves every query, and GetPackageSutras hands it out directly, so
    /// callers see later sorts and edits.
    /// </summary>
    private List<Sutra> playerSutras{get;set;}

    public Sutra GetSutraById(int sutraId)
    {
        return playerSutras.Find (obj => obj.sutraId == sutraId);
    }

    /// <summary>
    /// Sorts the shared list in place with SutraCompare and reverses it when isDescSort is false,
    /// so later callers see that order too. The return value is the shared list, not a copy.
    /// </summary>
    public List<Sutra> GetPackageSutras(bool isDescSort)
    {
        playerSutras.Sort (new SutraCompare ());
        if (!isDescSort)
        {
            playerSutras.Reverse();
        }

        return playerSutras;
    }

    /// <summary>
    /// Sorts the shared list, then returns a new list of sutras whose part array contains
    /// specialType. A sutra that lists several parts appears in each matching query.
    /// </summary>
    public List<Sutra> GetSutrasSpecialType(int specialType)
    {
        playerSutras.Sort (new SutraCompare ());
        return playerSutras.FindAll (obj => {
            foreach (int partIndex in obj.part)
            {
                if (partIndex == specialType)
                    return true;
            }
            return false;
        });
    }
    
    /// <summary>
    /// Weapons, armors and assists are looked up as part values 1, 2 and 3.
    /// </summary>
    public List<Sutra> GetWeapons()
    {
        return GetSutrasSpecialType (1);
    }
    
    public List<Sutra> GetArmors()
    {
        return GetSutrasSpecialType (2);
    }
    
    public List<Sutra> GetAssists()
    {
        return GetSutrasSpecialType (3);
    }

    /// <summary>
    /// Starts from the sorted package and keeps only sutras whose id is in none of the weapon,
    /// armor, assist1 or assist2 slots of any battle array item. For example, a sutra with id 7
    /// used as armor anywhere is left out. Reversal applies only to the filtered copy, so the
    /// shared list keeps the order from GetPackageSutras(true).
    /// </summary>
    public List<Sutra> GetSutrasExcludeBattleArray(bool isDescSort)
    {
        List<Sutra> sutras = GetPackageSutras (true);
        List<BattleArrayItem> battlearray = BattleArrayDataManager.GetInstance ().GetOrderedBattleArray ();

        int battleArrayLength = battlearray.Count;
        List<Sutra> restSutras = new List<Sutra> ();
        for (int i = 0; i < sutras.Count; i++)
        {
            Sutra sutra = sutras [i];
            bool isExit = false;
            for (int index = 0; index < battlearray.Count; index++)
            {
                if (battlearray [index].weapon == sutra.sutraId || battlearray [index].armor == sutra.sutraId || battlearray [index].assist1 == sutra.sutraId || battlearray [index].assist2 == sutra.sutraId)
                    isExit = true;
            }

            if (!isExit)
            {
                restSutras.Add (sutra);
            }
        }

        if (!isDescSort)
        {
            restSutras.Reverse ();
        }

        return restSutras;
    }
    
    /// <summary>
    /// Unlike AddSutrasInPackage, this does not create the list when it is still null.
    /// </summary>
    public void AddPackageSutras(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            AddSutraPropList (sutras);
            playerSutras.AddRange (sutras);
        }
    }

    public void AddSutrasInPackage(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            if (playerSutras == null)
            {
                playerSutras = new List<Sutra> ();
            }

            AddSutraPropList (sutras);
            playerSutras.AddRange (sutras);
        }
    }
    
    /// <summary>
    /// Name, source and description are filled in before the sutra joins the list.
    /// </summary>
    public void AddSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
            if (playerSutras == null)
            {
                playerSutras = new List<Sutra> ();
            }

            AddSutraProp (sutra);
            playerSutras.Add (sutra);
        }
    }

    /// <summary>
    /// Matches by sutraId rather than by reference and removes only the first sutra with that id.
    /// </summary>
    public void RemoveSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
	 		Sutra targetSutra = FindSutraInPackage(sutra.sutraId);
	        if (targetSutra != null)
	        {
	            playerSutras.Remove(targetSutra);
	        }
        }
    }

    public void RemoveSutrasInPackage(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            foreach(Sutra sutra in sutras)
            {
                RemoveSutraInPackage(sutra);
            }
        }
    }

    public int FindSutraIndexInPackage(int sutraId)
    {
        return playerSutras.FindIndex (obj => obj.sutraId == sutraId);
    }

    public Sutra FindSutraInPackage(int sutraId)
    {
        Sutra targetSutra = playerSutras.Find (obj => obj.sutraId == sutraId);
        return targetSutra;
    }

    /// <summary>
    /// Updates the stored object in place so that existing references see the new data, then
    /// refreshes its copied properties. A sutra whose id is not in the package is ignored.
    /// </summary>
    public void SetSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
    	    Sutra targetSutra = playerSutras.Find	(obj => obj.sutraId == sutra.sutraId);
            if (targetSutra != null)
            {
                targetSutra.setSutraInfo (sutra);
                AddSutraProp(targetSutra);
            }
        }
    }

    /// <summary>
    /// For each battle array item, checks assist1, assist2, weapon and armor in that order. It acts
    /// only on the first slot that holds newSutra's id and whose id is found in the package, and
    /// continue skips that item's remaining slots.
    /// </summary>
    public void UpdateSutraInfoInPlayer(Sutra newSutra)
    {
        if (newSutra != null)
        {
            List<BattleArrayItem> battlearray = BattleArrayDataManager.GetInstance ().GetOrderedBattleArray ();
            
            int battleArrayLength = battlearray.Count;
            for (int i = 0; i < battleArrayLength; i++)
            {
                if (FindSutraInPackage(battlearray [i].assist1) != null && 
				    battlearray [i].assist1 == newSutra.sutraId)
                {
                    battlearray [i].assist1 = newSutra.sutraId;
                    continue;
                }

                if (FindSutraInPackage(battlearray [i].assist2) != null && 
				    battlearray [i].assist2 == newSutra.sutraId)
                {
                    battlearray [i].assist2 = newSutra.sutraId;
                    continue;
                }
				
                if (FindSutraInPackage(battlearray [i].weapon) != null && 
				    battlearray [i].weapon == newSutra.sutraId)
                {
                    battlearray [i].weapon = newSutra.sutraId;
                    continue;
                }

                if (FindSutraInPackage(battlearray [i].armor) != null && 
				    battlearray [i].armor == newSutra.sutraId)
                {
                    battlearray [i].armor = newSutra.sutraId;
                    continue;
                }
            }
        }
    }
    
    public List<Sutra> GetPackageSutras()
    {
        return playerSutras;
    }

    /// <summary>
    /// Keeps the given list itself rather than a copy and fills its copied properties in place.
    /// </summary>
    public void SetPackageSutras(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            playerSutras = sutras;
			AddSutraPropList(playerSutras);
        }
    }
    
    /// <summary>
    /// Copies display fields from SutraBaseData, so SutraBaseData must be non-null.
    /// </summary>
    public void AddSutraProp(Sutra sutra)
    {
        sutra.name = sutra.SutraBaseData.name;
        sutra.source = sutra.SutraBaseData.source;
        sutra.description = sutra.SutraBaseData.description;
    }

    public void AddSutraPropList(List<Sutra> sutras)
    {
        for (int i = 0; i < sutras.Count; i++)
        {
            AddSutraProp(sutras[i]);
        }
    }
}
