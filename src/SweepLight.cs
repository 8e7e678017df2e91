/*
 * Plays a repeating light sweep by tweening the _Progress float of this object's material.
 * Starting 0.5 seconds in and then every 2.5 seconds, two linear tweens from 1 to 0 run back to
 * back, each lasting sweepTime.
 */
using System.Linq;
using UnityEngine;

public class SweepLight : MonoBehaviour
{
    public float sweepTime = 0.6f;

    void Start()
    {
        LoopSweep();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LoopSweep()
    {
        InvokeRepeating("Sweep", 0.5f, 2.5f);
    }

    private void Sweep()
    {
        iTween.ValueTo(gameObject,
                       iTween.Hash("easetype", "linear",
                                   "from", 1,
                                   "to", 0,
                                   "time", sweepTime,
                                   "onUpdate", "SetProgress"));

        // Delaying by sweepTime starts this second pass as the first one ends. With the default of
        // 0.6, both passes finish by 1.2 seconds, within the 2.5-second repeat.
        iTween.ValueTo(gameObject,
                       iTween.Hash("easetype", "linear",
                                   "from", 1,
                                   "to", 0,
                                   "delay", sweepTime,
                                   "time", sweepTime,
                                   "onUpdate", "SetProgress"));
    }

    void SetProgress(float progress)
    {
        renderer.material.SetFloat("_Progress", progress);
    }
}
