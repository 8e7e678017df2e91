/*
 * Wraps a Pomelo client for Unity and runs a chained login flow: connect to a gate server, ask it
 * for a connector's host and port, reconnect there, enter, then fetch a player and then its cards.
 * Each step is started from the previous step's callback, so the callbacks fix the order, and each
 * handler goes on only when the reply's code is 200. The single pclient field is replaced midway,
 * so later requests go to the connector rather than the gate. Start only runs the JSON parsing
 * example, so the login chain begins only when loginTest is called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SimpleJson;
using Pomelo.DotNetClient;

public class ServerConnection : MonoBehaviour {

    /*
     * 这是一个基于Pomelo协议的客户端API，在Unity中使用
     * 方便管理相关的网络请求
     * 
     * Pomelo连接方式是通过connect方法连接，然后调用request发请求到server端
     * 请求到的结果可以通过回调获得
     * */
    PomeloClient pclient;

    #region connection example
    /// <summary>
    /// The gate query is sent from inside the connect callback, so it goes out only after the
    /// connection is established.
    /// </summary>
    void loginTest() {
        pclient = new PomeloClient("192.168.1.244", 6010);
        UnityEngine.Debug.Log("111111111");
        JsonObject msg = new JsonObject();

        pclient.connect(null, data =>
        {
            /*this will request server's entry, which return host and port usr could connect to*/
            pclient.request("gate.gateHandler.queryConnector", new JsonObject(), OnQuery);
            UnityEngine.Debug.Log("222222222");
        });
        UnityEngine.Debug.Log("333333333");
    }
    /// <summary>
    /// The gate connection is dropped before a client is built for the returned host and port; a
    /// reply with any other code ends the chain here.
    /// </summary>
    void OnQuery(JsonObject result) {
        if (Convert.ToInt32(result["code"]) == 200) {
            pclient.disconnect();
            String host = (String)result["host"];
            int    port = Convert.ToInt32(result["port"]);
            pclient = new PomeloClient(host, port);

            JsonObject msg = new JsonObject();
            pclient.connect(msg, (data) =>
            {
                JsonObject parm = new JsonObject();
                pclient.request("connector.entryHandler.enter", parm, OnEnter);
            });
        }
    }

    void OnEnter(JsonObject result) {
        UnityEngine.Debug.Log("OnEnter result code " + result["code"]);
        if (Convert.ToInt32(result["code"]) == 200) {
            UnityEngine.Debug.Log("OnEnter " + result["msg"]);
            GetPlayer();
        }


    }

    /// <summary>
    /// Requests a fixed user id; the reply goes to OnGetPlayer, which calls GetCards on success.
    /// </summary>
    void GetPlayer() {
        JsonObject parm = new JsonObject();
        parm["userId"] = "520ca3d3947dd77008000001";
        pclient.request("logic.playerHandler.getPlayer", parm, OnGetPlayer);
    }

    void OnGetPlayer(JsonObject result) {
        UnityEngine.Debug.Log("OnGetPlayer result code " + result["code"]);
        if (Convert.ToInt32(result["code"]) == 200) {
            JsonObject player = (JsonObject)result["player"];
            UnityEngine.Debug.Log("player name:" + player["nickname"]);
            UnityEngine.Debug.Log("player id:" + player["_id"]);
            GetCards();
        }
    }
    void GetCards() {
        JsonObject parm = new JsonObject();

        Type type = Type.GetType("com.alnovia");
        if (type != null)
        {
            type.IsInstanceOfType(type);
        }
        
        parm["playerId"] = "520df50dc45e292c09000001";
        pclient.request("logic.cardHandler.getCards", parm, OnGetCards);
    }

    void OnGetCards(JsonObject result) {
        UnityEngine.Debug.Log("OnGetCards result code " + result["code"]);
        if (Convert.ToInt32(result["code"]) == 200) {
            // The cards field is cast to List<object>, so a reply that holds another type there
            // makes this cast throw.
            List<object> cards = (List<object>)result["cards"];
            UnityEngine.Debug.Log("player get cards");
        }
    }
    void OnInstanceFight() {
        JsonObject parm = new JsonObject();
        parm.Add("fight", "0");
        parm.Add("formId", "0");
        // Sends both fight parameters as the string "0" and routes the reply through OnGetCards.
        pclient.request("logic.instanceHandler.instanceFight", parm, OnGetCards);
    }

    #endregion
    void Start () {
        JsonToPerson();
    }
    /// <summary>
    /// 这只是一个将JSON数据解析为相应外部对象的例子
    /// </summary>
    public class Person
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public DateTime Birthday { get; set; }
    }
    public static void JsonToPerson()
    {
    }
	
	void Update () {
	
	}

    /// <summary>
    /// NetManager callback that reacts only to a null player, by logging it.
    /// </summary>
    private class PlayerInfoGetCallback : NetManager.DataReceivedCallback<Player>
    {
        public PlayerInfoGetCallback() { }
        public void Result(Player pInfo)
        {
            if(pInfo == null)
            {
                UnityEngine.Debug.Log("Player info is null!");
            }
        }
    }

    private class ConnectionCallbackImpl : NetManager.DataReceivedCallback<PomeloClient>
    {
        public ConnectionCallbackImpl()
        {
        }
        public void Result(PomeloClient pclient)
        {
            UnityEngine.Debug.Log("connect suc");
        }
    }
}
