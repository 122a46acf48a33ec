/*
 * Fires five parallel bullets from point through point4, with a muzzle effect at each, whenever
 * shipoflinecontrol.isfiring is true. The countdown only runs while that flag is set, so the first
 * volley comes after 2 s of firing and each next one 5 s later.
 */
using UnityEngine;

public class shipoflineshoot : MonoBehaviour {
	
	public float speed;
	
	public GameObject Muzzle ;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point , point1 ,point2 ,point3 ,point4,point5, point6 , point7 , point8 , point9;
	public float timer;
	// Use this for initialization
	void Start () {
		
		timer = 2.0f;
		speed = 100.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(shipoflinecontrol.isfiring){
		
			// Overrides the 100 set in Start on every firing frame, so bullets always leave at 120
			// units per second.
			speed = 120.0f;
				timer -= Time.deltaTime;
				if(timer <= 0){
					Rigidbody bullet1 =  Instantiate(bullet ,point.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet2 =  Instantiate(bullet ,point1.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet3 =  Instantiate(bullet ,point2.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet4 =  Instantiate(bullet ,point3.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet5 =  Instantiate(bullet ,point4.transform.position , transform.rotation) as Rigidbody;
				// TransformDirection turns local +Z into world space, so all five bullets travel
				// parallel along the shooter's facing.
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
