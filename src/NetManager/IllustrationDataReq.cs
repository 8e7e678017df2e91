/*
 * Fetches the collection book: the static GetIllustrationHistorys sends playerId on the
 * card-history route, and eventCallback gets the reply as an IllustrationHistory, whose getters
 * turn a missing list into an empty one.
 */
using SimpleJson;

namespace NetManager
{
    public class IllustrationDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";

        /// <summary>
        /// The player's card and sutra collection history (图鉴).
        /// </summary>
        public static void GetIllustrationHistorys(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<IllustrationHistory>(CGNetConst.ROUTE_GET_CARDHISTORY, json, eventCallback);
        }
    }
}
