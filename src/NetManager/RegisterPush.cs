/*
 * Wires three server push routes to static handlers through ConnectionManager. A fire or dismissal
 * push wipes the cached faction data and then shows its tip, and a friend invite push only raises
 * the friend new-message flag for the home tips. Each Register method registers one route and can
 * be called on its own.
 */
using LitJson;

namespace NetManager
{
    /// <summary>
    /// Faction and friend pushes, registered after each login. The handlers are static, so a
    /// second registration (relogin) adds no second listener.
    /// </summary>
    public class RegisterPush
    {
        //被踢出宗门
        public void RegisterFactionFirePushData()
        {
            ConnectionManager.GetInstance().RegistPushRoute<JsonData>(CGNetConst.ROUTE_FACTION_FIRE_RECEIVE, ReceiveFactionFire);
        }

        //宗门解散
        public void RegisterFactionDismissPushData()
        {
            ConnectionManager.GetInstance().RegistPushRoute<JsonData>(CGNetConst.ROUTE_FACTION_DISMISS_RECEIVE, ReceiveFactionDismiss);
        }

        //仙友申请
        public void RegisterAddFriendsPushData()
        {
            ConnectionManager.GetInstance().RegistPushRoute<JsonData>(CGNetConst.ADD_FRIEND_INVITE_PUSH, ReceiveFriendInvite);
        }

        /// <summary>
        /// The pushed data in eb is never read; the route alone decides what happens.
        /// </summary>
        private static void ReceiveFactionFire(EventBase eb)
        {
            FactionDataManager.GetInstance().GetFactionData().clearAllData();
            GameUtils.showTipsMsg(CNString.FactionTipsString.FACTION_FIRE_RECEIVE);
        }

        private static void ReceiveFactionDismiss(EventBase eb)
        {
            FactionDataManager.GetInstance().GetFactionData().clearAllData();
            GameUtils.showTipsMsg(CNString.FactionTipsString.FACTION_DISMISS_RECEIVE);
        }

        private static void ReceiveFriendInvite(EventBase eb)
        {
            // Only the flag is set here; the invite itself is not read or stored.
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.FRIEND_TYPE, true);
        }
    }
}
