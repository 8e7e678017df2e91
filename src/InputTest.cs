/*
 * Each frame while any touch is down, moves this object opposite to the first touch's movement,
 * scaled by speed, but only on the frame that touch begins.
 */
using UnityEngine;

public class InputTest : MonoBehaviour
{
    private int speed = 3;
   
	void Start () {
	
	}
    void Update()
    {
        GLogger.Log("============" + Input.touchCount);
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                var deltaPos = Input.GetTouch(0).deltaPosition;
                transform.Translate(-deltaPos.x * speed, -deltaPos.y * speed, 0f);
            }
           
        }
    }
}
