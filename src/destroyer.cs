using UnityEngine;

public class destroyer : MonoBehaviour {

	void OnCollisionEnter(Collision other)
	{
		// This matches the object's name, not its tag, so only an object named exactly "Player"
		// removes this one.
		if(other.gameObject.name=="Player")
	{
		Destroy(this.gameObject);
	}
	}
}
