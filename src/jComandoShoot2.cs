/*
 * Spawns bullet rigidbodies from a muzzle point while flamebehaviour2 reports firing. A single
 * countdown paces the shots: the first shot waits until 4 seconds of in-band time have passed,
 * then shots repeat every second. The player distance picks the bullet speed from five bands:
 * (70,85] gives 75, (60,70] gives 55, [40,60] gives 48, (25,40) gives 25, and (0,25] gives 10. The
 * bounds never overlap, so at most one band runs per frame. Beyond 85, or at 0, nothing fires and
 * the timer holds its value.
 */
using UnityEngine;

/// <summary>
/// Fires along its own forward axis at a speed chosen by range bands, reading flamebehaviour2's
/// shared static state.
/// </summary>
public class jComandoShoot2 : MonoBehaviour {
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
		speed = 105;
	}
	
	// Update is called once per frame
	void Update () {
		if (flamebehaviour2.isfiring && flamebehaviour2.distance4 > 70 && flamebehaviour2.distance4 <= 85) {
			speed = 75;
			// The timer is shared by all bands, so time counted in one band carries into the next
			// when the distance crosses a boundary.
			timer -= Time.deltaTime;
			if (timer <= 0) {
				// Cloning a Rigidbody prefab returns the Rigidbody on the new copy, which is what
				// the velocity is set on.
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				// Local forward speed becomes world velocity. At a distance of 50 the bullet
				// leaves at 48 units per second along this object's facing.
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				// Resetting to 1 rather than the start value makes every later shot one second
				// apart.
				timer = 1;
			}
		}
		
		if (flamebehaviour2.distance4 > 60 && flamebehaviour2.distance4 <= 70 && flamebehaviour2.isfiring) {
			speed = 55;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (flamebehaviour2.distance4 >= 40 && flamebehaviour2.distance4 <= 60 && flamebehaviour2.isfiring) {
			speed = 48;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (flamebehaviour2.distance4 > 25 && flamebehaviour2.distance4 < 40 && flamebehaviour2.isfiring) {
			speed = 25;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (flamebehaviour2.distance4 > 0 && flamebehaviour2.distance4 <= 25 && flamebehaviour2.isfiring) {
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
