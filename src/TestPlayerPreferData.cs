using UnityEngine;

public class TestPlayerPreferData : MonoBehaviour {

    // Use this for initialization
    void Start () {
      
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.GetKeyDown(KeyCode.R))
	    {
	        // The R key removes the stored player preference data.
	        PlayerPrefsManager.GetInstance().RemoveData();
	    }
	}
}
