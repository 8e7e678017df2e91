// Stands in for the PlayMaker plug-in: an FSM component that prints and records the events sent to it.
using UnityEngine;

namespace HutongGames.PlayMaker
{
    internal class FsmNamespace { }
}

public class PlayMakerFSM : MonoBehaviour
{
    public string lastEvent { get; private set; }
    public void SendEvent(string eventName)
    {
        lastEvent = eventName;
        Debug.Log("[fsm] " + name + ": " + eventName);
    }
}
