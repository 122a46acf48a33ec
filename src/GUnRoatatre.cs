using UnityEngine;

public class GUnRoatatre : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
		// This turns 1 degree per frame, so speed follows frame rate: 60 fps gives 60 degrees per
		// second.
		transform.Rotate(Vector3.up);
	}
}
