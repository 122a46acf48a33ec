using UnityEngine;

public class destroyDust : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Object.Destroy(this.gameObject,11.5f);
	
	}
}
