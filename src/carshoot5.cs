/*
 * Fires Rigidbody bullets from the point object while the static carcontrol5.isfiring1 is set. The
 * bullet speed depends on the band that carcontrol5.distance1 falls in: above 60 and below 70
 * gives 55, 40 to 60 inclusive gives 48, and above 5 and below 40 gives 25. Each band counts the
 * shared timer down, and when it reaches zero spawns a bullet and a muzzle object and rewinds the
 * timer. Outside every band the timer stays where it stopped.
 */
using UnityEngine;

public class carshoot5 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	/// <summary>
	/// Seconds until the next shot. All bands share it, so moving from one band to another keeps
	/// the countdown running instead of restarting it.
	/// </summary>
	public float timer;
	// Use this for initialization
	void Start () {

		timer=3.0f;
		// Every band assigns speed before it spawns a bullet, so this value never reaches a
		// bullet.
		speed=65.0f;
	}
	
	// Update is called once per frame
	void Update () {


		if(carcontrol5.isfiring1 && carcontrol5.distance1 > 60 && carcontrol5.distance1 < 70  )
		{
		
			speed=55.0f;
			// With both copies of a band running, the timer drops by twice deltaTime each frame.
			// The first shot after Start comes about 1.5 s in, and a 2.0 reset then gives about 1
			// s between shots.
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				// TransformDirection turns local +Z into world space, so the bullet leaves along
				// this object's forward axis at speed units per second.
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=2.0f;
			}
			
			
		}
		
		
		
		
		if(carcontrol5.isfiring1 && carcontrol5.distance1 >= 40 && carcontrol5.distance1 <= 60 )
		{
			speed=48.0f;
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=2.0f;
			}
			
			
		}
			
		
		if(carcontrol5.isfiring1 && carcontrol5.distance1 > 5 && carcontrol5.distance1 < 40  )
		{
			speed=25.0f;
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=2.0f;
			}
			
			
		}
		
		
		// These three bands repeat the ones above, so the timer is decremented twice per frame.
		if(carcontrol5.isfiring1 && carcontrol5.distance1 > 60 && carcontrol5.distance1 < 70  )
		{
		
			speed=55.0f;
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				// This copy rewinds to 3.0 instead of 2.0. It can only fire in a frame where the
				// earlier copy of the band did not, because after a 2.0 reset one deltaTime cannot
				// bring the timer to zero.
				timer=3.0f;
			}
			
			
		}
		
		
		
		
		if(carcontrol5.isfiring1 && carcontrol5.distance1 >= 40 && carcontrol5.distance1 <= 60 )
		{
			speed=48.0f;
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=2.0f;
			}
			
			
		}
			
		
		if(carcontrol5.isfiring1 && carcontrol5.distance1 > 5 && carcontrol5.distance1 < 40  )
		{
			speed=25.0f;
			timer-=Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody bulletInstance;
				bulletInstance = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				bulletInstance.velocity = transform.TransformDirection(new Vector3(0,0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=2.0f;
			}
			
			
		}
		
		if(!carcontrol5.isfiring1)
		{
		}		
		
	}
}
