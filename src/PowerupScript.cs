using UnityEngine;

public class PowerupScript : MonoBehaviour {

	public float objectSpeed=-0.5f;
	// Update is called once per frame
	void Update () {

		// The move below isn't scaled by deltaTime, so pausing through timeScale wouldn't stop it
		// without this check.
		if(Time.timeScale==0)
			{
			
			objectSpeed=0.0f;
		}
		else{
				objectSpeed=-0.5f;
			}
	
		// Moves 0.5 units along local -z every frame, so the speed depends on the frame rate.
		transform.Translate(0,0,objectSpeed);
	}
}
