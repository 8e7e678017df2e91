using UnityEngine;

public class AudioPlay : MonoBehaviour
{

    // Use this for initialization
    public AudioPlay()
    {
        //音效放在unity中播放
    }
    /// <summary>
    /// Plays a sound effect by name through the shared AudioManager, for use as a button handler.
    /// </summary>
    public void PlayEffect(string name)
    {
        AudioManager.GetInstance().PlayWhichEffect(name);
    }
}
