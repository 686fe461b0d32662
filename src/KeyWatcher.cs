using UnityEngine;

public class KeyWatcher : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Key presses read in FixedUpdate can be missed on frames with no physics step.
	/// </summary>
	void FixedUpdate () {
		if (Input.GetKeyDown(KeyCode.G))
        {
            
        }
	}
}
