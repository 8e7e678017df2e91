/// <summary>
/// One story step row. SetValue copies nine columns from the cursor's current row by name, reading
/// name as text and plotAtomId, symbol, type, mark, dialog, effects and goods as integers.
/// GetDataType returns a fresh empty StoryItem.
/// </summary>
public class StoryItem:GameData
{
	public StoryItem ()
	{
	}
	
	public int plotAtomId{ get; set;}
	public int symbol{ get; set; }
	public int type{ get; set; }
	public int mark{ get; set; }
	public int dialog{ get; set;}
	public int baseEffect{ get;set;}
	public int specialEffect{ get;set;}
	public int goods{ get;set;}
	public string name{ get;set; }
	
	public override GameData GetDataType ()
	{
		return new StoryItem();
	}
	
	public override void SetValue (SQLiteQuery qr)
	{
		plotAtomId = GetInteger(qr,"plotAtomId");
		symbol = GetInteger(qr,"symbol");
		type = GetInteger(qr,"type");
		mark = GetInteger(qr,"mark");
		dialog=GetInteger(qr,"dialog");
		baseEffect=GetInteger(qr,"baseEffect");
		specialEffect=GetInteger(qr,"specialEffect");
		goods=GetInteger(qr,"goods");
		name=GetString(qr,"name");
	}
}
