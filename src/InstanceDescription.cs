/*
 * Describes one instance from SQLite: name, description, drop text, boss flag, background, order,
 * entry level and icon. SetValue copies nine columns by name, reading name, description and
 * dropContent as text and the rest as integers.
 */
using UnityEngine;

public class InstanceDescription:GameData
{
	public InstanceDescription ()
	{
	}
	
	public int symbol{ get; set; }
	public string name{ get; set; }
	public string description{ get; set; }
	public string dropContent{ get; set; }
	public int isBossNode{ get; set; }
	public int background{ get; set; }//地区图片id
	public int sequence{ get; set; }
	public int enterLevel{ get; set; }
	
	public int iconRes{get;set;}
	
	
	public override GameData GetDataType ()
	{
		// Returns a new, unfilled instance; SetValue must run on it before its properties hold row
		// values.
		return new InstanceDescription();
	}

	
	/// <summary>
	/// 设置InstanceDescription数值
	/// </summary>
	/// <param name="qr">游标指向的数据</param>
	public override void SetValue (SQLiteQuery qr)
	{
		symbol = GetInteger(qr,"symbol");
		name = GetString(qr,"name");
		description = GetString(qr,"description");
		dropContent = GetString(qr,"dropContent");
		// isBossNode is an integer flag, not a bool; nonzero or zero comes straight from the
		// column.
		isBossNode = GetInteger(qr,"isBossNode");
		background = GetInteger(qr,"background");
		sequence = GetInteger(qr,"sequence");
		enterLevel = GetInteger(qr,"enterLevel");
		iconRes = GetInteger(qr,"iconRes");
	}
}
