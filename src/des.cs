using UnityEngine;

public class des : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// This runs every frame and schedules removal of this object 2.5 seconds after the call.
		Object.Destroy (this.gameObject,2.5f);
	
	}
}
