/// <summary>
/// One sutra upgrade rule row: the soul power and player level needed for a level, plus sell price.
/// SetValue copies five integer columns by name, and GetDataType returns an empty instance.
/// </summary>
public class SutraUpgradeRule: GameData{
	public SutraUpgradeRule(){
	}
	
	public int symbol{ get; set; }
	public int level{ get; set; }
	public int soulPower{ get; set; }
	public int playerLevel{ get; set; }
	public int sellPrice{ get; set; }
	
	
	public override GameData GetDataType ()
	{
		return new SutraUpgradeRule();
	}
	
	public override void SetValue (SQLiteQuery qr)
	{
		symbol = GetInteger(qr,"symbol");
		level = GetInteger(qr,"level");
		soulPower = GetInteger(qr,"soulPower");
		playerLevel = GetInteger(qr,"playerLevel");
		sellPrice = GetInteger(qr,"sellPrice");
	}
}
