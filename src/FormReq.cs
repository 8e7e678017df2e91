using UnityEngine;

/// <summary>
/// Formation request body. It copies the symbol, the type and all six positions from a Form.
/// </summary>
public class FormReq
{
	public FormReq ()
	{		
	}

	public FormReq (Form form)
	{
		this.symbol=form.symbol;
		this.type=form.type;
		this.pos1=form.pos1;
		this.pos2=form.pos2;
		this.pos3=form.pos3;
		this.pos4=form.pos4;
		this.pos5=form.pos5;
		this.pos6=form.pos6;
	}

	/// <summary>
	/// 阵法索引
	/// </summary>
	public int symbol{ get; set;}
	
	/// <summary>
	/// Position1.
	/// </summary>
	public int pos1{ get; set;}
	
	/// <summary>
	/// Position2.
	/// </summary>
	public int pos2{ get; set;}
	
	/// <summary>
	/// Position3.
	/// </summary>
	public int pos3{ get; set;}
	
	/// <summary>
	/// Position4.
	/// </summary>
	public int pos4{ get; set;}
	
	/// <summary>
	/// Position5.
	/// </summary>
	public int pos5{ get; set;}
	
	/// <summary>
	/// Position6.
	/// </summary>
	public int pos6{ get; set;}
	public int type{ get; set;}//0怪物阵型，1玩家阵型
}
