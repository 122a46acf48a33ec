/*
 * Fires shells while Level2TankBehaviour2 reports firing, in two distance bands: speed 48 for 40
 * to 60 units and speed 25 for 5 to 40. A shot spawns a rigidbody with forward velocity in this
 * object's local frame, spawns a muzzle effect at point and resets the countdown.
 */
using UnityEngine;

public class Level2Tankshoot2 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	
	// Use this for initialization
	void Start () {
		// With two copies of each band counting down every frame, the 3-second first delay drains
		// in about 1.5 seconds of in-band time.
		timer = 3.0f;
		speed = 65;
	}
	
	// Update is called once per frame
	void Update () {
		// After a hit, Level2TankBehaviour2 sets the flag at any distance, but beyond 60 or at 5
		// and below no band matches, so no shell is fired.
		if(Level2TankBehaviour2.isfiring1 == true && Level2TankBehaviour2.distance1 >= 40f && Level2TankBehaviour2.distance1 <= 60f)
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
				// This copy reloads with 2, while the later copy reloads with 4. The earlier copy
				// runs first each frame, so which value is used depends on which copy takes timer
				// to zero. Draining twice per frame, that gives about 1 second or about 2 seconds
				// between shots.
				timer = 2f;
			}	
		}
		
		if(Level2TankBehaviour2.isfiring1 == true && Level2TankBehaviour2.distance1 > 5f && Level2TankBehaviour2.distance1 < 40f)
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
		
		// These bands repeat the ones above, so the timer is decremented twice per frame.
		if(Level2TankBehaviour2.isfiring1 == true && Level2TankBehaviour2.distance1 >= 40f && Level2TankBehaviour2.distance1 <= 60f)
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
		
		if(Level2TankBehaviour2.isfiring1 == true && Level2TankBehaviour2.distance1 > 5 && Level2TankBehaviour2.distance1 < 40)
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
