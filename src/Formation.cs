/*
 * Describes one formation: its id, name, type, per-column count and six absolute positions. Rows
 * come from SQLite through SetValue, which copies ten columns by name; name is read as text and
 * every other column as an integer.
 */
using UnityEngine;

public class Formation:GameData{
	public Formation(){}
	
	/// <summary>
	/// Sets only symbol and name; type, row and all six positions stay 0 until SetValue runs.
	/// </summary>
	public Formation(int symbol,string name){
		this.symbol = symbol;
		this.name=name;
	}
	
	public int symbol{get;set;}
	public string name{get;set;}
	//阵法类型
	public int formType{get;set;}
	//每列布局个数
	public int row {get;set;}
	//绝对位置一 （左边最上方）
	public int position1{get;set;}
	//绝对位置二
	public int position2{get;set;}
	//绝对位置三
	public int position3{get;set;}
	//绝对位置四
	public int position4{get;set;}
	//绝对位置五
	public int position5{get;set;}
	//绝对位置六
	public int position6{get;set;}
	
	
	public override GameData GetDataType (){
		// Returns a new, unfilled Formation, not a copy of this one.
		return new Formation();
	}
	
	/// <summary>
	/// 设置Formation数值
	/// </summary>
	/// <param name="qr">游标指向的数据</param>
	public override void SetValue (SQLiteQuery qr){
		symbol = GetInteger(qr,"symbol");
		name = GetString(qr,"name");
		formType = GetInteger(qr,"formType");
		row = GetInteger(qr,"row");
		position1 = GetInteger(qr,"position1");
		position2 = GetInteger(qr,"position2");
		position3 = GetInteger(qr,"position3");
		position4 = GetInteger(qr,"position4");
		position5 = GetInteger(qr,"position5");
		position6 = GetInteger(qr,"position6");
	}
}
