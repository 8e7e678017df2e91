/*
 * Sends ban-related requests as JSON bodies through ConnectionManager.RequestData<T>, using a
 * lazily created single instance. destoryBan and recoveryBan address a ban by player, area and
 * game symbol. The two award methods both post to the settleAccountBan route and expect
 * AwardfuWen, but their payloads differ. awardBan sends area, game and level, while awardFuWen
 * sends activity, banSchedule and isWin.
 */
using SimpleJson;

namespace NetManager
{
    public class BanDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_AREA_SYMBOL = "areaSymbol";
        /// <summary>
        /// The game symbol argument is sent under "minGameSymbol", not "gameSymbol".
        /// </summary>
        private const string KEY_GAME_SYMBOL = "minGameSymbol";
        private const string KEY_LEVEL = "level";
        private const string KEY_IS_WIN = "isWin";
        private const string KEY_ACTIVITY_ID = "activityId";
        private const string KEY_BAN_SCHEDULE = "banSchedule";

        /// <summary>
        /// Stays null until the first GetInstance call creates it, and later calls reuse that
        /// object.
        /// </summary>
        private static BanDataReq instance = null;
        public static BanDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new BanDataReq();
            }
            return instance;
        }

        public void destoryBan(int playerId, int areaSymbol, int gameSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_AREA_SYMBOL] = areaSymbol;
            json[KEY_GAME_SYMBOL] = gameSymbol;
            // The reply is read as a plain int.
            ConnectionManager.GetInstance().RequestData<int>("logic.banHandler.destroyBan", json, eventCallback);
        }
        public void recoveryBan(int playerId, int areaSymbol, int gameSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_AREA_SYMBOL] = areaSymbol;
            json[KEY_GAME_SYMBOL] = gameSymbol;
            // The reply is read as GiftStatusData.
            ConnectionManager.GetInstance().RequestData<GiftStatusData>("logic.banHandler.recoverBan", json, eventCallback);
        }
        public void awardBan(int playerId, int areaSymbol, int gameSymbol,int level, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_AREA_SYMBOL] = areaSymbol;
            json[KEY_GAME_SYMBOL] = gameSymbol;
            json[KEY_LEVEL] = level;
            // Shares its route with awardFuWen, so the server tells the two calls apart only by
            // which fields are present.
            ConnectionManager.GetInstance().RequestData<AwardfuWen>("logic.activityHandler.settleAccountBan", json, eventCallback);
        }
        public void awardFuWen(int playerId, int activityId, int banSchedule,bool isWin, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_ACTIVITY_ID] = activityId;
            json[KEY_BAN_SCHEDULE] = banSchedule;
            // isWin is written as a JSON boolean, while every other field here is an int.
            json[KEY_IS_WIN] = isWin;
            ConnectionManager.GetInstance().RequestData<AwardfuWen>("logic.activityHandler.settleAccountBan", json, eventCallback);
        }
    }
}
