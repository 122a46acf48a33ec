/*
 * Bullet that removes itself about 3 seconds after its first frame. On hitting an object tagged
 * Player it removes itself at once, sets the shared ishit flag and calls HealthDecrease on the
 * object named Player.
 */
using UnityEngine;

public class destoryBullet1 : MonoBehaviour {

	// Use this for initialization
	
	public GameObject  PlayerHealth;
	public static bool  ishit;
	void Start () {
	
		PlayerHealth=GameObject.Find("Player");
		// Static, so every new bullet's Start clears the flag for all readers.
		ishit=false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		Object.Destroy(this.gameObject,3.0f);
	
	}
	void OnCollisionEnter(Collision coll)
	{
		
		
		if(coll.gameObject.tag=="Player")
		{
			Destroy(this.gameObject);
			Debug.Log("Player health decreasing");
			ishit=true;
			GameObject.Find("Player").GetComponent<HealthManager1>().HealthDecrease();
		}
	}
}
