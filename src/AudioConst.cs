/// <summary>
/// Sound names and ids for AudioManager. Music is named by its clip under Audio/Music, effects are
/// numbered as in GlobalData.EffectAudioType (OneStroke plays 27, WuXing 28).
/// </summary>
public class AudioConst
{
    /// <summary>
    /// Background music of the menus.
    /// </summary>
    public const string MUSIC_UI = "Audio/Music/UI";

    /// <summary>
    /// The button click, played when no effect is named.
    /// </summary>
    public const int EFFECT_DEFAULT = 1;
}
