using UnityEngine;

/// <summary>
/// Placeholder with no behaviour; sound effects are played through Unity elsewhere.
/// </summary>
public class AudioBg : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        //音效放在unity中播放
    }

    // Update is called once per frame
    void Update()
    {

    }
}
