/// <summary>
/// One formation upgrade rule row. SetValue reads nine columns from the cursor's current row:
/// baseEffectDesc and positionEffect as text, the rest as integers. PEIndex is 1 for the main
/// formation and 2 for the secondary one, and GetDataType returns a new empty instance.
/// </summary>
public class FormationUpgrade:GameData{
	public FormationUpgrade(){
	}
	
	public int symbol{get;set;}
	public int level{get;set;}
	public int propsId{get;set;}
	public int propsNum{get;set;}
	public string baseEffectDesc{get;set;}
	public string positionEffect{get;set;}
	public int baseEffect{get;set;}//基础阵法
	public int PEIndex{get;set;}//阵法位置，1主阵法，2副阵法
	public int PE{get;set;}
	
	public override GameData GetDataType (){
		return new FormationUpgrade();
	}
	
	/// <summary>
	/// 设置FormationUpgrade数值
	/// </summary>
	/// <param name="qr">游标指向的数据</param>
	public override void SetValue (SQLiteQuery qr){
		symbol = GetInteger(qr,"symbol");
		level = GetInteger(qr,"level");
		propsId = GetInteger(qr,"propsId");
		propsNum = GetInteger(qr,"propsNum");
		baseEffectDesc = GetString(qr,"baseEffectDesc");
		positionEffect = GetString(qr,"positionEffect");
		baseEffect=GetInteger(qr,"baseEffect");
		PEIndex=GetInteger(qr,"PEIndex");
		PE=GetInteger(qr,"PE");
	}
}
