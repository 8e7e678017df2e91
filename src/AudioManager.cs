// AudioEffectTest and MidasTouchController import GameSys.Sound, while the SDK platforms, AudioPlay,
// OneStroke and WuXing reach AudioManager without it: the class is global and the namespace empty.
namespace GameSys.Sound
{
}

/// <summary>
/// Background music and sound effects. There is no sound device here: the manager keeps what it
/// would play (currentMusic, lastEffect) and logs it. Music follows the saved isPlayMusic flag
/// (0 = on); effects follow TurnOnEffect/TurnOffEffect, which start from isPlayEffect (0 = on).
/// </summary>
public class AudioManager
{
    private static AudioManager instance = null;

    public static AudioManager GetInstance()
    {
        if (instance == null)
        {
            instance = new AudioManager();
        }
        return instance;
    }

    private AudioManager()
    {
        isEffectOn = PlayerPrefsManager.GetInstance().playerData == null
            || PlayerPrefsManager.GetInstance().playerData.isPlayEffect == 0;
    }

    /// <summary>
    /// The music playing now, or null.
    /// </summary>
    public string currentMusic { get; private set; }

    /// <summary>
    /// The last effect played (its id or name), or null.
    /// </summary>
    public string lastEffect { get; private set; }

    public bool isEffectOn { get; private set; }

    /// <summary>
    /// The default effect (the button click).
    /// </summary>
    public void PlayEffect()
    {
        PlayWhichEffect(AudioConst.EFFECT_DEFAULT);
    }

    public void PlayWhichEffect(int effectId)
    {
        Play(effectId.ToString());
    }

    public void PlayWhichEffect(string effectName)
    {
        if (string.IsNullOrEmpty(effectName))
        {
            return;
        }
        Play(effectName);
    }

    private void Play(string effect)
    {
        if (!isEffectOn)
        {
            return;
        }
        lastEffect = effect;
        GLogger.Log("AudioManager: effect " + effect);
    }

    /// <summary>
    /// Switches the background music; stays silent while music is switched off in the settings.
    /// </summary>
    public void PlayWhichMusic(string music)
    {
        if (PlayerPrefsManager.GetInstance().playerData != null
            && PlayerPrefsManager.GetInstance().playerData.isPlayMusic != 0)
        {
            GLogger.Log("AudioManager: music off, not playing " + music);
            return;
        }
        if (music == currentMusic)
        {
            return;
        }
        currentMusic = music;
        GLogger.Log("AudioManager: music " + music);
    }

    public void CloseBGMusic()
    {
        if (currentMusic != null)
        {
            GLogger.Log("AudioManager: music stopped " + currentMusic);
        }
        currentMusic = null;
    }

    public void TurnOnEffect()
    {
        isEffectOn = true;
    }

    public void TurnOffEffect()
    {
        isEffectOn = false;
    }
}
