/*
 * Builds JSON request bodies for activity routes on the server and passes each one to
 * ConnectionManager.RequestData<T> with the caller's callback. Every method puts playerId and
 * activityId into a new JsonObject and adds at most one extra field. The route string picks the
 * server handler, and T picks the type the reply is read into. No state is shared between calls,
 * so the methods can be called in any order through the single instance.
 */
using SimpleJson;

namespace NetManager
{
    public class ActivityDataReq
    {
        /// <summary>
        /// These strings are the field names written into the payload, so renaming one changes what
        /// every method sends.
        /// </summary>
        private const string KEY_USER_ID = "playerId";
        private const string ACTIVITY_ID = "activityId";
        private const string REPLY_CODE = "replyCode";
        private const string KEY_INSTANCE_SYMBOL = "instanceSymbol";

        /// <summary>
        /// Created when the type is first initialised, so GetInstance returns this object from its
        /// first call onward.
        /// </summary>
        private static ActivityDataReq instance = new ActivityDataReq();
        public static ActivityDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new ActivityDataReq();
            }
            return instance;
        }
        /// <summary>
        /// The parameter aactivityId goes under the "activityId" key, and the reply is read as
        /// ActivityData.
        /// </summary>
        public void GetActivity(int playerId, int aactivityId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_USER_ID] = playerId;
            json[ACTIVITY_ID] = aactivityId;
            ConnectionManager.GetInstance().RequestData<ActivityData>("logic.activityHandler.getActivityProcess", json, eventCallback);

        }
        /// <summary>
        /// replyType is sent under the "replyCode" key, and the reply is read as
        /// ActivityGiveStoneGet rather than an activity type.
        /// </summary>
        public void replyActivity(int playerId, int activityId, int replyType, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_USER_ID] = playerId;
            json[ACTIVITY_ID] = activityId;
            json[REPLY_CODE] = replyType;
            ConnectionManager.GetInstance().RequestData<ActivityGiveStoneGet>("logic.activityHandler.replyActivity", json, eventCallback);
        }
        /// <summary>
        /// Adds instanceSymbol to the usual two ids for the enterActivityInstance route, and the
        /// reply is read as PressInstanceData.
        /// </summary>
        public void GetPressInstanceData(int playerId, int activityId,int instanceSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_USER_ID] = playerId;
            json[ACTIVITY_ID] = activityId;
            json[KEY_INSTANCE_SYMBOL] = instanceSymbol;
            ConnectionManager.GetInstance().RequestData<PressInstanceData>("logic.activityHandler.enterActivityInstance", json, eventCallback);

        }
        //购买次
        public void BuyExploreNumber(int playerId, int activityId, EventDispatcher.EventCallback eventCallback)
        {
            // The body holds only the two ids, with no count, so each call asks the
            // buyActivityTimes route for one purchase.
            JsonObject json = new JsonObject();
            json[KEY_USER_ID] = playerId;
            json[ACTIVITY_ID] = activityId;
            ConnectionManager.GetInstance().RequestData<BuyActivityNumData>("logic.activityHandler.buyActivityTimes", json, eventCallback);
        }
        /// <summary>
        /// Goes to the enterActivityMTZZ route with the two ids, and the reply is read as
        /// MTZZResultData.
        /// </summary>
        public void ExploreResult(int playerId, int activityId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject json = new JsonObject();
            json[KEY_USER_ID] = playerId;
            json[ACTIVITY_ID] = activityId;
            ConnectionManager.GetInstance().RequestData<MTZZResultData>("logic.activityHandler.enterActivityMTZZ", json, eventCallback);
        }
    }
}
