using UnityEngine;

public class TestShakeCamera : MonoBehaviour {
    public float shakTimes = 1.2f;
    public float yPos = 0.5f;   //摄像机的相对高度
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Space shakes the camera using shakTimes and yPos, both set in the Inspector.
            GameUtils.ShakCamera(shakTimes, yPos);
        }
	}
}
