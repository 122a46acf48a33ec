/*
 * Six-barrel volley shooter driven by shipcontrollevel11.isfiring: while that shared flag is true
 * it counts down, then spawns one bullet and one muzzle effect at each of point through point5.
 * The first volley comes 2 s into firing and later ones every 5 s.
 */
using UnityEngine;

public class shipshoootlevel11 : MonoBehaviour {

	
	public float speed;
	
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point , point1 ,point2 ,point3 ,point4,point5;
	public float timer;
	// Use this for initialization
	void Start () {
	
		timer = 2.0f;
		speed = 150.0f;
	}
	
	
	// Update is called once per frame
	void Update () {
		// Reassigned each frame before the check, so the 150 from Start is never used and bullets
		// fly at 75.
		speed = 75.0f;
		if(shipcontrollevel11.isfiring){
		
		
				// Time is only subtracted while isfiring is set; a pause keeps the remaining count
				// rather than resetting it.
				timer -= Time.deltaTime;
				if(timer <= 0){
					Rigidbody bullet1 =  Instantiate(bullet ,point.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet2 =  Instantiate(bullet ,point1.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet3 =  Instantiate(bullet ,point2.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet4 =  Instantiate(bullet ,point3.transform.position , transform.rotation) as Rigidbody;
					Rigidbody bullet5 =  Instantiate(bullet ,point4.transform.position , transform.rotation) as Rigidbody;
				Rigidbody bullet6 =  Instantiate(bullet ,point5.transform.position , transform.rotation) as Rigidbody;
				// Each velocity is the ship's local forward axis scaled by speed, converted to
				// world space, so the six shots leave parallel.
				bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet3.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet4.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet5.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				bullet6.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				
				
				Instantiate(Muzzle ,point.transform.position , transform.rotation);
				Instantiate(Muzzle ,point1.transform.position , transform.rotation);
				Instantiate(Muzzle ,point3.transform.position , transform.rotation);
				Instantiate(Muzzle ,point2.transform.position , transform.rotation);
				Instantiate(Muzzle ,point4.transform.position , transform.rotation);
				Instantiate(Muzzle ,point5.transform.position , transform.rotation);
						timer = 5.0f;
		

		}
		}
		

	}
}
