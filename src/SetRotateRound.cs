/*
 * Spins the object around its z axis at delateTime degrees per second (300 by default) while it is
 * active.
 */
using UnityEngine;

public class SetRotateRound : MonoBehaviour
{
    public int delateTime = 300;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (NGUITools.GetActive(gameObject))
        {
            transform.Rotate(Vector3.forward * Time.deltaTime * delateTime);
        }
    }
}
