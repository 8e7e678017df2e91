/// <summary>
/// A mini game map row from SQLite, reading symbol, type and map text by column name; GetDataType
/// supplies a fresh instance.
/// </summary>
public class miniGameMap : GameData {
	public miniGameMap() {
	}
	public int symbol{ get; set; }

	public int type{ get; set; }

	public string map{ get; set; }

	public override GameData GetDataType() {
		return new miniGameMap ();
	}

	public override void SetValue (SQLiteQuery qr){
		symbol = GetInteger (qr, "symbol");
		type = GetInteger (qr, "type");
		map = GetString (qr, "map");
	}
}
