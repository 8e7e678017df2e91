using SimpleJson;

namespace NetManager
{
    public class SettingDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_NICKNAME = "nickname";
        private const string KEY_IS_COST = "isCost";

        private static SettingDataReq instance = null;
        public static SettingDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SettingDataReq();
            }
            return instance;
        }

        /// <summary>
        /// isCost: the rename is paid in stones (false for the first name in the guide). Reply
        /// status 1 = done, 2 = not enough stones, 3 = name taken.
        /// </summary>
        public void AlterNickname(int playerId, string nickname, bool isCost, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_NICKNAME] = nickname;
            json[KEY_IS_COST] = isCost;
            ConnectionManager.GetInstance().RequestData<PlayerreName>(CGNetConst.ROUTE_ALTER_NICKNAME, json, eventCallback);
        }
    }
}
