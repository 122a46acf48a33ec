using UnityEngine;

public class csFollowCamera : MonoBehaviour {

// This script must be attached to the camera

 // The target we are following
	public Transform	target;
 // the height we want the camera to be above the target
    public float 		height;
 // The distance in the x-z plane to the target
    public float 		Distance;

    public bool			smoothRotation;

    void Update () {
    // The point is Distance behind and height above the target, in the target's own space, so the
    // camera swings round with it.
    Vector3 wantedPosition = target.TransformPoint(0, height, -Distance);
    // Closes 2*deltaTime of the gap each frame. At 60 fps that is about 3% per frame.
    transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * 2);


    if (smoothRotation)
    {
        Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
        transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * 10);
    }
    else transform.LookAt(target, target.up);
    }
	}
