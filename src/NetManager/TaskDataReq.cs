using LitJson;
using SimpleJson;

namespace NetManager
{
    public class TaskDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";

        private static TaskDataReq instance = null;
        public static TaskDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new TaskDataReq();
            }
            return instance;
        }

        /// <summary>
        /// Reports a finished share. The caller only logs the answer, so its data is kept as
        /// plain JSON.
        /// </summary>
        public void GetShareResult(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<JsonData>(CGNetConst.ROUTE_SHARE_SCORE, json, eventCallback);
        }
    }
}
