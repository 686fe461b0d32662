/*
 * Swings the object's local position around where it started, with each axis on its own sine wave
 * of amplitude Distance and angular frequency MovementFrequency in radians per second.
 */
using UnityEngine;

public class TrignometricMovement : MonoBehaviour {

    public Vector3 Distance;
    public Vector3 MovementFrequency;
    

    private Vector3 Moveposition;
    private Vector3 startPosition;
	// Use this for initialization
	void Start () {
        startPosition = transform.localPosition;

	}
	
	// Update is called once per frame
	void Update () {
        // Phase comes from Time.timeSinceLevelLoad, so copies with equal settings move in step;
        // Distance.y 2 with frequency π gives a ±2 swing every 2 seconds.
        Moveposition.x = startPosition.x + Mathf.Sin(Time.timeSinceLevelLoad * MovementFrequency.x) * Distance.x;
        Moveposition.y = startPosition.y + Mathf.Sin(Time.timeSinceLevelLoad * MovementFrequency.y) * Distance.y;
        Moveposition.z = startPosition.z + Mathf.Sin(Time.timeSinceLevelLoad * MovementFrequency.z) * Distance.z;
        transform.localPosition = new Vector3(Moveposition.x,Moveposition.y,Moveposition.z);
	}
}
