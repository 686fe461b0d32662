/*
 * Rocks the object's local Euler angles around their starting values, with each axis following its
 * own sine wave of amplitude AngleLimit degrees and angular frequency RotationFrequency.
 */
using UnityEngine;

public class TrignometricRotation : MonoBehaviour {

    public Vector3 AngleLimit;
    public Vector3 RotationFrequency;

    private Vector3 FinalRotation;
    private Vector3 StartRotation;

	// Use this for initialization
	void Start () {
        StartRotation = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
        // AngleLimit.z 15 with frequency 2 tilts z between −15° and +15° about once every 3.14
        // seconds, in step with every other copy since the level loaded.
        FinalRotation.x = StartRotation.x + Mathf.Sin(Time.timeSinceLevelLoad * RotationFrequency.x) * AngleLimit.x;
        FinalRotation.y = StartRotation.y + Mathf.Sin(Time.timeSinceLevelLoad * RotationFrequency.y) * AngleLimit.y;
        FinalRotation.z = StartRotation.z + Mathf.Sin(Time.timeSinceLevelLoad * RotationFrequency.z) * AngleLimit.z;
        transform.localEulerAngles = new Vector3(FinalRotation.x,FinalRotation.y,FinalRotation.z);

	}
}
