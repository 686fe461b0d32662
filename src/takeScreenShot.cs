using UnityEngine;

public class takeScreenShot : MonoBehaviour {

    string resolution;
    public KeyCode key = KeyCode.G;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(key))
        {


            // Builds a text such as "1920X1080" from the current screen size.
            resolution = string.Empty + Screen.width + "X" + Screen.height;

            // Counts presses in saved preferences, starting from 0 when the key is missing.
            PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
            
        }
    }
    
}
