/*
 * Reward drop ids split into card, sutra and props lists; all start null.
 */
using System.Collections.Generic;

public class FightActictyProduct
{
	public FightActictyProduct ()
	{
	}
	
	public List<int> card{ get; set; }
	public List<int> sutra{ get; set; }
	public List<int> props{ get; set; }
}
