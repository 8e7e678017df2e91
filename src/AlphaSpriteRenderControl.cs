/*
 * Makes the attached sprite pulse by stepping its alpha by the frame time each frame. It rises
 * until alpha reaches 1, then falls until it reaches deltaTime or less.
 */
using UnityEngine;

public class AlphaSpriteRenderControl : MonoBehaviour
{
    int flag = 1;
	// Use this for initialization
	void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
        Color color = GetComponent<SpriteRenderer>().color;
        float alpha = color.a;
        if (alpha <= Time.deltaTime)
        {
            flag = 1;
        }
        else if (alpha >= 1)
        {
            flag = -1;
        }
        color.a += Time.deltaTime * flag;
        GetComponent<SpriteRenderer>().color = color;
    }
}
