/*
 * Keeps pill records in six lists numbered 1 to 6, filled either by replacing a whole list for one
 * slot or by sorting a mixed list by each record's slotNo. Numbers outside 1 to 6 are ignored when
 * storing and give null when reading.
 */
using UnityEngine;
using System.Collections.Generic;

public class PillDataManager {
	private static PillDataManager instance = null;
	private List<PillData> myPillDataList1 = new List<PillData> ();
	private List<PillData> myPillDataList2 = new List<PillData> ();
	private List<PillData> myPillDataList3 = new List<PillData> ();
	private List<PillData> myPillDataList4 = new List<PillData> ();
	private List<PillData> myPillDataList5 = new List<PillData> ();
	private List<PillData> myPillDataList6 = new List<PillData> ();
	public static PillDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PillDataManager();
        }
        return instance;
    }

	/// <summary>
	/// Keeps the caller's list object itself, so later changes on either side are shared, and
	/// ClearAll also empties the caller's list.
	/// </summary>
	public void SetPillDataList(List<PillData> pillDataList,int index){
		GLogger.Log("aaaaaaaa---------aaaaaaaaaaaaa");
		if (index == 1) {
			myPillDataList1 = pillDataList;
		} else if (index == 2) {
			myPillDataList2 = pillDataList;
		} else if (index == 3) {
			myPillDataList3 = pillDataList;
		}else if (index == 4) {
			myPillDataList4 = pillDataList;
		}else if (index == 5) {
			myPillDataList5 = pillDataList;
		}else if (index == 6) {
			myPillDataList6 = pillDataList;
		}
	}
	/// <summary>
	/// Appends and does not clear first, so loading the same data twice gives duplicates. Records
	/// with slotNo outside 1 to 6 are dropped.
	/// </summary>
	public void SetPillDataList(List<PillData> pillDataList){
		for (int i = 0; i < pillDataList.Count; i++) {
			if(pillDataList[i].slotNo == 1){
				myPillDataList1.Add(pillDataList[i]);
			}else if(pillDataList[i].slotNo == 2){
				myPillDataList2.Add(pillDataList[i]);
			}else if(pillDataList[i].slotNo == 3){
				myPillDataList3.Add(pillDataList[i]);
			}else if(pillDataList[i].slotNo == 4){
				myPillDataList4.Add(pillDataList[i]);
			}else if(pillDataList[i].slotNo == 5){
				myPillDataList5.Add(pillDataList[i]);
			}else if(pillDataList[i].slotNo == 6){
				myPillDataList6.Add(pillDataList[i]);
			}
		}
	}
	/// <summary>
	/// Returns the stored list itself; an index outside 1 to 6 gives null.
	/// </summary>
	public List<PillData> GetPillDataListByIndex(int index){
		if (index == 1) {
			return  myPillDataList1;
		} else if (index == 2) {
			return  myPillDataList2;
		} else if (index == 3) {
			return   myPillDataList3;
		}else if (index == 4) {
			return  myPillDataList4;
		}else if (index == 5) {
			return  myPillDataList5;
		}else if (index == 6) {
			return  myPillDataList6;
		}
		return null;
	}
    /// <summary>
    /// Empties the lists in place, so references handed out earlier become empty too.
    /// </summary>
    public void ClearAll()
	{		
        myPillDataList1.Clear();
        myPillDataList2.Clear();
        myPillDataList3.Clear();
        myPillDataList4.Clear();
        myPillDataList5.Clear();
        myPillDataList6.Clear();
	}
}
