/*
 * Asks how many of each item the player has already bought in one shop. getBuyCache sends playerId
 * and shopType on the bought-commodity route, and eventCallback gets the reply as a list of
 * MarketBuyNum, one symbol and bought amount per entry.
 */
using System.Collections.Generic;
using SimpleJson;

namespace NetManager
{
    public class MarketDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_SHOP_TYPE = "shopType";

        private static MarketDataReq instance = null;
        public static MarketDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new MarketDataReq();
            }
            return instance;
        }

        /// <summary>
        /// Counts already bought per goods symbol in one shop (0 = goods, 1 = VIP).
        /// </summary>
        public void getBuyCache(int playerId, int shopType, EventDispatcher.EventCallback eventCallback)
        {
            // A new JsonObject is made per call, so requests for the two shops never share a body.
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_SHOP_TYPE] = shopType;
            ConnectionManager.GetInstance().RequestData<List<MarketBuyNum>>(CGNetConst.MARKET_BUYED_COMMODITY, json, eventCallback);
        }
    }
}
