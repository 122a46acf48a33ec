/*
 * Polls shipcontrollevel10.isfiring and, while it is true, fires a five-bullet volley from point
 * through point4 with a muzzle effect at each barrel. The timer only counts down while firing,
 * giving a first volley 1 s after firing starts and one every 5 s after.
 */
using UnityEngine;

public class shipshoootlevel10 : MonoBehaviour {

	
	public float speed;
	
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point , point1 ,point2 ,point3 ,point4;
	public float timer;
	// Use this for initialization
	void Start () {
	
		timer = 1.0f;
		speed = 120.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Set before the firing check every frame, so the 120 from Start never reaches a bullet;
		// volleys always travel at 75.
		speed = 75.0f;
		if(shipcontrollevel10.isfiring){
		
		
				// If isfiring goes false mid-count the remaining time is kept, so firing resumes
				// from where the countdown stopped.
				timer -= Time.deltaTime;
				if(timer <= 0){
					Rigidbody bullet1 =  Instantiate(bullet ,point.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet2 =  Instantiate(bullet ,point1.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet3 =  Instantiate(bullet ,point2.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet4 =  Instantiate(bullet ,point3.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet5 =  Instantiate(bullet ,point4.transform.position , transform.rotation) as Rigidbody;
				// Each velocity is local +Z scaled by speed and turned into world space, so the
				// five shots fly parallel.
				bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet3.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet4.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet5.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				
				
				Instantiate(Muzzle ,point.transform.position , transform.rotation);
				Instantiate(Muzzle ,point1.transform.position , transform.rotation);
				Instantiate(Muzzle ,point3.transform.position , transform.rotation);
				Instantiate(Muzzle ,point2.transform.position , transform.rotation);
				Instantiate(Muzzle ,point4.transform.position , transform.rotation);
						timer = 5.0f;
		

		}
		}
		

	}
}
