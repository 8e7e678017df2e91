/// <summary>
/// One synthesis rule row: source symbol, target symbol, consume count and type. SetValue reads
/// these four integer columns by name, and GetDataType gives a new empty rule.
/// </summary>
public class SynthesizeRule: GameData{
	public SynthesizeRule(){
	}
	
	public int symbol{ get; set; }
	public int targetSymbol{ get; set; }
	public int consumeCount{ get; set; }
	public int type{ get; set; }
		
	public override GameData GetDataType ()
	{
		return new SynthesizeRule();
	}
	
	public override void SetValue (SQLiteQuery qr)
	{
		symbol = GetInteger(qr,"symbol");
		targetSymbol = GetInteger(qr,"targetSymbol");
		consumeCount = GetInteger(qr,"consumeCount");
		type = GetInteger(qr,"type");
	}
}
