using UnityEngine;

/// <summary>
/// Start is empty, so this component does nothing.
/// </summary>
public class TestConfig : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
