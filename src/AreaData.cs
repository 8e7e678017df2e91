/// <summary>
/// Maps one area row from a SQLite cursor. SetValue reads symbol, name, background, sequence, music
/// id, map resource id and type by column name. GetDataType returns a new, empty AreaData.
/// </summary>
public class AreaData:GameData
{
	public AreaData ()
	{
	}
	
	public int symbol{ get;set;}
	public string name{ get;set;}
	public int background{ get;set;}//图片id
	public int sequence{ get;set; }	
	public int musicId{ get;set;}//音乐id
	public int areaMapResId{get;set;}//区域地图资源id
	public int type{get;set;}//区域类型

	public override GameData GetDataType ()
	{
		return new AreaData();
	}

	public override void SetValue (SQLiteQuery qr)
	{
		symbol = GetInteger(qr,"symbol");
		name = GetString(qr,"name");
		background = GetInteger(qr,"background");
		sequence = GetInteger(qr,"sequence");
		musicId = GetInteger(qr,"musicId");
		areaMapResId=GetInteger(qr,"areaMapResId");
		type=GetInteger(qr,"type");
	}
}
