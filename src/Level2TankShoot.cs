/*
 * Fires shells while Level2TankBehaviour reports firing, using a countdown timer for reload.
 * Launch speed is chosen by distance band: 73 for 70 to 85, 55 for 60 to 70, 48 for 40 to 60 and
 * 25 for 5 to 40. Each shot spawns a rigidbody with forward velocity, spawns a muzzle effect at
 * point and resets the timer to 4.
 */
using UnityEngine;

public class Level2TankShoot : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	
	// Use this for initialization
	void Start () {
		// The timer only runs down while some band matches, so time spent out of range doesn't
		// count toward the next shot.
		timer = 3.0f;
		// The value 65 is only used before any band runs. Each band sets speed before it can fire.
		speed = 65;
	}
	
	// Update is called once per frame
	void Update () {
		// Exactly 60 and exactly 40 fall into the inclusive 40 to 60 band. Exactly 70, exactly 5
		// or less, and 85 or more match no band, so there is no shot and no countdown.
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 70 && Level2TankBehaviour.distance1 < 85)
		{
			speed = 73;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				// TransformDirection turns the local vector (0, 0, speed) into world space along
				// this object's forward axis. The shell leaves the way this object faces, at a
				// magnitude equal to speed.
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		// These are separate ifs rather than else-ifs. Their ranges don't overlap, so at most one
		// of the first four bands matches in a frame.
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 60 && Level2TankBehaviour.distance1 < 70)
		{
			speed = 55;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 >= 40f && Level2TankBehaviour.distance1 <= 60f)
		{
			speed = 48;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 5f && Level2TankBehaviour.distance1 < 40f)
		{
			speed = 25;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		
		// These bands repeat the ones above, so the matching band above also decrements timer in
		// the same frame, and a 4-second reload drains in about 2 seconds.
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 70 && Level2TankBehaviour.distance1 < 85)
		{
			speed = 73;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				// Both copies of a band share timer, so whichever copy takes it to zero fires and
				// resets it to 4, and the other copy then continues from 4. That gives one shot
				// per reload, not two.
				timer = 4f;
			}	
		}
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 60 && Level2TankBehaviour.distance1 < 70)
		{
			speed = 55;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 >= 40f && Level2TankBehaviour.distance1 <= 60f)
		{
			speed = 48;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
		
		if(Level2TankBehaviour.isfiring1 == true && Level2TankBehaviour.distance1 > 5 && Level2TankBehaviour.distance1 < 40)
		{
			speed = 25;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody b = Instantiate(bullet, point.transform.position
				                                        , transform.rotation) as Rigidbody;
				b.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position
				                  , transform.rotation);
				timer = 4f;
			}	
		}
	}
}
