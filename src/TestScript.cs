using UnityEngine;


/// <summary>
/// Logs fixed markers at start and every frame, so the log shows whether this component is active
/// and ticking.
/// </summary>
public class TestScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GLogger.Log("1510");
        GLogger.Log("1514");
    }

    // Update is called once per frame
    void Update()
    {
        GLogger.Log("1515");
    }
}
