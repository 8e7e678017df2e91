/*
 * Holds one inspector-editable time scale value, defaulting to 1.
 */
using UnityEngine;

public class MsgTipsTest : MonoBehaviour {

    public float timeScale = 1.0f;

}
