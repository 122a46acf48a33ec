/*
 * Times and launches bullets from the point object, driven by the static isfiring and distance4 of
 * JComandoBehavior4. Each frame at most one of five mutually exclusive distance bands applies.
 * That band sets the bullet speed (75, 55, 48, 25 or 10, falling with distance), subtracts the
 * frame time from the shared timer, and fires when the timer reaches zero. The first shot comes
 * after 4 seconds spent inside bands, and the next ones follow at one-second intervals. Outside
 * (0,85] the timer pauses rather than resets.
 */
using UnityEngine;

public class jComandoSoot4 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	
	// Use this for initialization
	void Start () {
		timer = 4;
		speed = 85;
	}
	
	// Update is called once per frame
	void Update () {
		if (JComandoBehavior4.isfiring && JComandoBehavior4.distance4 > 70 && JComandoBehavior4.distance4 <= 85) {
			speed = 75;
			// One timer serves every band, so a soldier that spends 2.5 seconds in one band and
			// then moves to another fires after 1.5 more seconds.
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				// TransformDirection turns the local +Z speed into a world velocity, so bullets
				// follow this object's facing, not a direct line to the player.
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		
		if (JComandoBehavior4.distance4 > 60 && JComandoBehavior4.distance4 <= 70 && JComandoBehavior4.isfiring) {
			speed = 55;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (JComandoBehavior4.distance4 >= 40 && JComandoBehavior4.distance4 <= 60 && JComandoBehavior4.isfiring) {
			speed = 48;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (JComandoBehavior4.distance4 > 25 && JComandoBehavior4.distance4 < 40 && JComandoBehavior4.isfiring) {
			speed = 25;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		// The lower bound excludes a distance of exactly 0, so no band fires there.
		if (JComandoBehavior4.distance4 > 0 && JComandoBehavior4.distance4 <= 25 && JComandoBehavior4.isfiring) {
			speed = 10;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		
	}
}
