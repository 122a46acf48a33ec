using UnityEngine;

public class showcasecam : MonoBehaviour {
	public Transform rotationPoint;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// This is scaled by deltaTime, so a full orbit takes 18 seconds at any frame rate.
		transform.RotateAround(rotationPoint.position, Vector3.up, 20 * Time.deltaTime);
	}
}
