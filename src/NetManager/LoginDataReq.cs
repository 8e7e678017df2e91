/*
 * Builds the connector login request for each login form. The account-and-password overload, the
 * two token overloads and the UC, KaoPu and KuGou methods each fill a fresh JsonObject with only
 * the keys their form uses, then pass it to Send. Keys a form does not set are left out of the
 * body, not sent as null. The singleton keeps no state between calls, so each call makes one
 * independent request with its own callback.
 */
using SimpleJson;

namespace NetManager
{
    /// <summary>
    /// Login on the connector (connector.entryHandler.enter); every form is answered with
    /// CommonResult&lt;LoginData&gt;, whose status LoginController.LoginEventCallback reads.
    /// </summary>
    public class LoginDataReq
    {
        /// <summary>
        /// JSON field names the server reads.
        /// </summary>
        private const string KEY_USER_NAME = "userName";
        private const string KEY_PASSWORD = "password";
        private const string KEY_MID = "mid";
        private const string KEY_TOKEN = "token";
        private const string KEY_SERVER_ID = "serverId";
        private const string KEY_LOGIN_TYPE = "loginType";
        private const string KEY_SID = "sid";
        private const string KEY_LOGIN_TIME = "loginTime";
        private const string KEY_DEVICE_TYPE = "deviceType";
        private const string KEY_IMEI = "imei";
        private const string KEY_SIGN = "sign";
        private const string KEY_R = "r";

        private static LoginDataReq instance = null;
        public static LoginDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new LoginDataReq();
            }
            return instance;
        }

        /// <summary>
        /// Account and password login (no store SDK).
        /// </summary>
        public void GetLoginInf(string userName, string password, long mid, string token, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            // This is the only form that sends password and mid. mid goes in as a long number, and
            // token is included here as well, so the body carries five keys: userName, password,
            // mid, token and serverId.
            JsonObject json = new JsonObject();
            json[KEY_USER_NAME] = userName;
            json[KEY_PASSWORD] = password;
            json[KEY_MID] = mid;
            json[KEY_TOKEN] = token;
            json[KEY_SERVER_ID] = serverId;
            Send(json, eventCallback);
        }

        /// <summary>
        /// Store SDK login by token; loginType is the platform's LoginConst / LoginInt value as text.
        /// </summary>
        public void GetLoginInf(string loginType, int serverId, string token, EventDispatcher.EventCallback eventCallback)
        {
            // For loginType "x", serverId 1 and token "t" the body is
            // {"loginType":"x","serverId":1,"token":"t"}: serverId stays a number while loginType
            // is text.
            JsonObject json = new JsonObject();
            json[KEY_LOGIN_TYPE] = loginType;
            json[KEY_SERVER_ID] = serverId;
            json[KEY_TOKEN] = token;
            Send(json, eventCallback);
        }

        /// <summary>
        /// Store SDK login by token and the store's user name (iOS XY sends mid in its place).
        /// </summary>
        public void GetLoginInf(string loginType, int serverId, string token, string userName, EventDispatcher.EventCallback eventCallback)
        {
            // Differs from the overload above only by the trailing userName, so C# picks it by
            // argument count; loginType, token and userName are all strings, so swapped arguments
            // still compile.
            JsonObject json = new JsonObject();
            json[KEY_LOGIN_TYPE] = loginType;
            json[KEY_SERVER_ID] = serverId;
            json[KEY_TOKEN] = token;
            json[KEY_USER_NAME] = userName;
            Send(json, eventCallback);
        }

        /// <summary>
        /// UC: the session id stands for the token.
        /// </summary>
        public void GetUCLoginInf(string sid, string loginType, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            // UC puts the session id under sid and sends no token key. Unlike the other SDK forms,
            // its first parameter is sid rather than loginType.
            JsonObject json = new JsonObject();
            json[KEY_SID] = sid;
            json[KEY_LOGIN_TYPE] = loginType;
            json[KEY_SERVER_ID] = serverId;
            Send(json, eventCallback);
        }

        public void GetKaoPuLoginInf(string loginType, int serverId, string token, string userName, string deviceType, string imei, string sign, string r, EventDispatcher.EventCallback eventCallback)
        {
            // KaoPu adds deviceType, imei, sign and r to the token form; all eight values go
            // through as given, and no signing or checking happens here.
            JsonObject json = new JsonObject();
            json[KEY_LOGIN_TYPE] = loginType;
            json[KEY_SERVER_ID] = serverId;
            json[KEY_TOKEN] = token;
            json[KEY_USER_NAME] = userName;
            json[KEY_DEVICE_TYPE] = deviceType;
            json[KEY_IMEI] = imei;
            json[KEY_SIGN] = sign;
            json[KEY_R] = r;
            Send(json, eventCallback);
        }

        public void GetKuGouLoginInf(string userName, string loginType, string loginTime, int serverId, string token, EventDispatcher.EventCallback eventCallback)
        {
            // KuGou sends loginTime as a string, and takes userName first and token last, so its
            // argument order differs from the token overloads.
            JsonObject json = new JsonObject();
            json[KEY_USER_NAME] = userName;
            json[KEY_LOGIN_TYPE] = loginType;
            json[KEY_LOGIN_TIME] = loginTime;
            json[KEY_SERVER_ID] = serverId;
            json[KEY_TOKEN] = token;
            Send(json, eventCallback);
        }

        /// <summary>
        /// Every form ends here, so the route and the LoginData reply type are set in one place;
        /// changing either changes all login forms at once.
        /// </summary>
        private void Send(JsonObject json, EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().RequestData<LoginData>(CGNetConst.ROUTE_LOGIN, json, eventCallback);
        }
    }
}
