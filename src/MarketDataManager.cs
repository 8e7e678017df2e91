/*
 * Caches, per item symbol, how many times the player has bought it in two shops: the normal shop
 * (shopType 0) and the VIP shop (shopType 1). setBuyCache or a count lookup that finds its list
 * missing sends a request for the shop in shopType, and getBuyNumCallback files the reply under
 * whichever shop shopType names when it arrives. After a purchase, AddItemToPackge moves the
 * bought goods into the card, sutra, prop and fusion managers, updates the buy count and sets the
 * player's soul stone total.
 */
using UnityEngine;
using System.Collections.Generic;

public class MarketDataManager {
    public bool isGetCache = true;
    public List<MarketBuyNum> buyProertyCache;
    public List<MarketBuyNum> buyVIPProertyCache;
    /// <summary>
    /// Created eagerly, but ClearAll sets it to null, so the next GetInstance builds an empty
    /// replacement.
    /// </summary>
    private static MarketDataManager instance = new MarketDataManager();
    private GetCacheCallback getCacheCallBack;
    /// <summary>
    /// Selects both the shop a request asks for and which list the reply fills: 0 is the normal
    /// shop, 1 is the VIP shop.
    /// </summary>
    private int shopType;

    public static MarketDataManager GetInstance()
	{
		if(instance == null)
		{
			instance = new MarketDataManager();
		}    
		return instance;
	}
    /// <summary>
    /// Drops both caches and the singleton. Callers that still hold the old object keep using its
    /// nulled lists.
    /// </summary>
    public void ClearAll()
	{		
        buyProertyCache = null;
        buyVIPProertyCache = null;
		instance = null;
        isGetCache = true;
	}

    /// <summary>
    /// The first call for a shop creates that shop's list empty before the request is sent. A
    /// second call before the reply therefore takes the else branch and runs its callback at once
    /// against the still-empty list. Only the normal-shop branch clears isGetCache.
    /// </summary>
    public void setBuyCache(GetCacheCallback callBack , int type)
    {
        shopType = type;
        if (buyProertyCache == null && shopType == 0)
        {
            isGetCache = false;
            buyProertyCache = new List<MarketBuyNum>();
            getCacheCallBack = callBack;
            getCacheBuyNum();
        }
        else if (buyVIPProertyCache == null && shopType == 1)
        {
            buyVIPProertyCache = new List<MarketBuyNum>();
            getCacheCallBack = callBack;
            getCacheBuyNum();
        }
        else
        {
            // The cache already exists, or type is neither 0 nor 1, so no request is sent.
            if (callBack != null) callBack();
        }
    }
    //请求获取缓存信息
    public void getCacheBuyNum()
    {
        // Uses the shopType last set (by setBuyCache or the count that found its list missing), so
        // the reply is filed under that shop.
        NetManager.MarketDataReq.GetInstance().getBuyCache(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, shopType, getBuyNumCallback );
    }
    /// <summary>
    /// Nothing happens if the event has no value. If the payload's data is null, the stored
    /// callback still runs and the list created by setBuyCache stays empty.
    /// </summary>
    private void getBuyNumCallback(EventBase eb)
    {
        var data = eb.eventValue;
        if (data != null)
        {

            CommonResult<List<MarketBuyNum>> retResult = (CommonResult<List<MarketBuyNum>>)data;
            if (retResult.data != null)
            {
                if (shopType == 0)
                {
                    buyProertyCache = retResult.data;
                }
                else if (shopType == 1)
                {
                    buyVIPProertyCache = retResult.data;
                }   
            }
            // The callback is not cleared after it runs. A later reply, such as one started by a
            // count lookup, runs the last stored callback again.
            if (getCacheCallBack != null)
            {
                getCacheCallBack();
            }
        }
    }

    /// <summary>
    /// With no VIP cache yet, each call sends a fresh request and returns 0 at once. The list is
    /// not created here, so repeated calls before the reply each send another request.
    /// </summary>
    public int getVIPPropertyBuyedNum(int symbol) {
        if (buyVIPProertyCache == null)
        {
            shopType = 1;
            getCacheBuyNum();
            return 0;
        }
        for (int i = 0; i < buyVIPProertyCache.Count; i++)
        {
            if (buyVIPProertyCache[i].symbol == symbol)
            {
                return buyVIPProertyCache[i].amount;
            }
        }
        return 0;
    }
    /// <summary>
    /// Records only that a VIP item was bought: an existing entry is left unchanged, and a new one
    /// starts at amount 1.
    /// </summary>
    public void addVIPPropertyNum(int symbol)
    {
        if (buyVIPProertyCache == null)
        {
            shopType = 1;
            getCacheBuyNum();
            return ;
        }
        for (int i = 0; i < buyVIPProertyCache.Count; i++)
        {
            if (buyVIPProertyCache[i].symbol == symbol)
            {
                return;
            }
        }
        MarketBuyNum tempBuyProerty = new MarketBuyNum();
        tempBuyProerty.symbol = symbol;
        tempBuyProerty.amount = 1;
        buyVIPProertyCache.Add(tempBuyProerty);
    }
    /// <summary>
    /// Same lazy-request rule as the VIP lookup, for the normal shop. A symbol not in the cache
    /// reads as 0.
    /// </summary>
    public int getPropertyBuyedNum(int symbol )
    {
        if (buyProertyCache == null)
        {
            GLogger.Log("get list");
            shopType = 0;
            getCacheBuyNum();
            return 0;
        }
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                return buyProertyCache[i].amount;
            }
        }
        return 0;
    }

    /// <summary>
    /// Adds number to the symbol's amount, or appends a new entry starting at number. If the cache
    /// is missing, it is created empty and this purchase is not recorded.
    /// </summary>
    public void reducePropertyNum(int symbol,int number)
    {
        if(buyProertyCache == null)
        {
            buyProertyCache = new List<MarketBuyNum>();
            return;
        }
        bool isSetPropertyCache = false;
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                isSetPropertyCache = true;
            }
        }
        if (isSetPropertyCache == false)
        {
            MarketBuyNum tempBuyProerty = new MarketBuyNum();
            tempBuyProerty.amount = number;
            tempBuyProerty.symbol = symbol;
            buyProertyCache.Add(tempBuyProerty);
            return;
        }
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                // For example, an amount of 2 with number 3 becomes 5. Every entry with that
                // symbol is increased.
                buyProertyCache[i].amount += number;
            }
        }
    }

    /// <summary>
    /// Each kind of goods is passed on only when its list is non-empty; the four kinds are
    /// independent.
    /// </summary>
    public void AddItemToPackge(BuyMarketGoodsResData dataGoods,int symbol ,int buyNum)
    {
        BuyResData good = dataGoods.goodsInfo;
        //mCards
        if (good.cards != null && good.cards.Count> 0)
        {
            CardDataManager.GetInstance().AddCardsInPackage(good.cards);

        }

        //mDan
        if (good.sutras != null && good.sutras.Count > 0)
        {
            SutraDataManager.GetInstance().AddSutrasInPackage(good.sutras);
        }

        //mProps
        if (good.props != null && good.props.Count > 0)
        {
            PropDataManager.GetInstance().AddPackagProps(good.props);
        }

        //mFuison
        if (good.fusions != null && good.fusions.Count > 0)
        {
            FusionDataManager.GetInstance().AddFusionNumber(good.fusions);
        }
        // The buy count is recorded first. Then the soul stone total is replaced with the server's
        // value, not adjusted by a difference.
        GetInstance().reducePropertyNum(symbol, buyNum);
        //更新元宝
        PlayerDataManager.GetInstance().GetPlayerInfo().soulStone = dataGoods.soulStone;
    }
    public delegate void GetCacheCallback();

}
