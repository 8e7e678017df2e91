/*
 * Saves new-player guide progress. setGuideId puts playerId and guideId into a JSON body, sends it
 * on the ROUTE_GUILD route, and passes eventCallback the reply parsed as DeleteCard.
 */
using SimpleJson;

namespace NetManager
{
    public class GuideDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_GUIDE_ID = "guideId";

        /// <summary>
        /// Made lazily on the first GetInstance call and kept for the whole run; it holds no
        /// per-request state, so one instance serves every call.
        /// </summary>
        private static GuideDataReq instance = null;
        public static GuideDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new GuideDataReq();
            }
            return instance;
        }

        /// <summary>
        /// Saves guide progress; the reply may name a card the step removed (DeleteCard).
        /// </summary>
        public void setGuideId(int playerId, int guideId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            json[KEY_GUIDE_ID] = guideId;
            ConnectionManager.GetInstance().RequestData<DeleteCard>(CGNetConst.ROUTE_GUILD, json, eventCallback);
        }
    }
}
