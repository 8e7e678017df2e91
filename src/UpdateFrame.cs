using UnityEngine;

/// <summary>
/// Sets the frame rate in Awake so it applies before any Start runs; the inspector value can
/// override the default of 60.
/// </summary>
public class UpdateFrame : MonoBehaviour
{
    //声明游戏目标运行帧率
    public int targetFrameRate = 60;

    // Use this for initialization
    void Awake()
    {
        //修改应用程序的运行帧率
        Application.targetFrameRate = targetFrameRate;
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
