/*
 * Plain property containers for a billboard notice and its rewards. The rewards are two currency
 * amounts plus lists of card, sutra and prop entries, where each entry is a symbol with an amount.
 */
using System.Collections.Generic;

public class BillboardGoodsSymbol
{

    public int symbol { get; set; }

    public int amount { get; set; }
}

public class BillboardGoods
{

    public int soulPower { get; set; }

    public int soulStone { get; set; }

    public List<BillboardGoodsSymbol> cards { get; set; }
    public List<BillboardGoodsSymbol> sutras { get; set; }
    public List<BillboardGoodsSymbol> props { get; set; }
}

public class Billboard
{

    public string title { get; set; }

    public string openTime { get; set; }

    public string rangeArea { get; set; }

    public string content { get; set; }

    public string rule { get; set; }

    /// <summary>
    /// Goods is held as a plain string here, not as the BillboardGoods type defined above.
    /// </summary>
    public string goods { get; set; }

    public int shortcut { get; set; }
}
