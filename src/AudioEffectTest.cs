/*
 * Exposes a method that triggers the shared audio manager's effect playback.
 */
using UnityEngine;
using GameSys.Sound;

public class AudioEffectTest : MonoBehaviour {

    public void PlayEffect()
    {
        AudioManager.GetInstance().PlayEffect();
    }
}
