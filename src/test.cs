using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Moves forward five units per second regardless of frame rate.
        transform.position += Vector3.forward * Time.deltaTime * 5;
	}

    void OnCollisionEnter(Collision incoming)
    {
        // Any collider whose name has "Glass" in it must carry a Glass component, or this throws.
        if(incoming.collider.name.Contains("Glass"))
        {
            incoming.collider.GetComponent<Glass>().set();
        }
    }
}
