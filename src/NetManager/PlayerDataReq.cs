/*
 * Sends the player's requests and binds the player pushes. GetPlayerData and ChangeHeadiCO each
 * build a fresh JSON body with playerId (plus headImg for the avatar) and request a typed reply.
 * The five register methods send nothing themselves; each only hands ConnectionManager a push
 * route, the type its payload is parsed as, and the callback to run. The singleton keeps no state
 * of its own.
 */
using SimpleJson;

namespace NetManager
{
    /// <summary>
    /// Player requests, and the player pushes (stamina, soul force, kicked, activity and
    /// fight-report badges) that PlayerDataManager listens to.
    /// </summary>
    public class PlayerDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_HEAD_IMG = "headImg";

        private static PlayerDataReq instance = null;
        public static PlayerDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new PlayerDataReq();
            }
            return instance;
        }

        /// <summary>
        /// Everything the managers need after login.
        /// </summary>
        public void GetPlayerData(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<PlayerInfoWhenLogin>(CGNetConst.ROUTE_GET_PLAYER, json, eventCallback);
        }

        /// <summary>
        /// Sets a card symbol as avatar; data 1 = set, 2 = card not in the history yet.
        /// </summary>
        public void ChangeHeadiCO(int playerId, int headImg, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_HEAD_IMG] = headImg;
            // The reply payload is a bare int rather than an object; headImg is a card symbol, the
            // same kind of number the card list in IllustrationHistory holds.
            ConnectionManager.GetInstance().RequestData<int>(CGNetConst.ROUTE_CHANGE_HEAD_ICO, json, eventCallback);
        }

        //神识(体力)推送
        public void registerReceiveMsg(EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().RegistPushRoute<ShenshiDataPush>(CGNetConst.ROUTE_HOME_RECEIVE, eventCallback);
        }

        //灵力推送
        public void registerSoulForceReceiveMsg(EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().RegistPushRoute<SoulForceDataPush>(CGNetConst.ROUTE_HOME_SOULFORCE_RECEIVE, eventCallback);
        }

        //被踢下线
        public void registerLoginControllerMsg(EventDispatcher.EventCallback eventCallback)
        {
            // The kicked-offline push arrives on the SPECIAL_ACTIVITY route, and its payload is
            // parsed as LoginStatus.
            ConnectionManager.GetInstance().RegistPushRoute<LoginStatus>(CGNetConst.SPECIAL_ACTIVITY, eventCallback);
        }

        //仙媒(活动)状态
        public void registerXianMeiMsg(EventDispatcher.EventCallback eventCallback)
        {
            // Both badge pushes carry a single bool as payload rather than an object, so their
            // callbacks get only the on or off state.
            ConnectionManager.GetInstance().RegistPushRoute<bool>(CGNetConst.ROUTE_ON_XIANMEI_STATUS, eventCallback);
        }

        //战报
        public void registerFightReportMsg(EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().RegistPushRoute<bool>(CGNetConst.ROUTE_ON_FIGHTREPORT_STATUS, eventCallback);
        }
    }
}
