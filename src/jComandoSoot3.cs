/*
 * Fires bullets and spawns a muzzle effect while jComandoBehaviour3 reports that its soldier is
 * firing. The bullet speed drops in five distance bands: 75 above 70 up to 85, then 55, 48, 25 and
 * finally 10 at 25 or less. The shared timer delays the first shot by 2 seconds of in-band time
 * and then paces shots one second apart. jComandoBehaviour3 sets isfiring at 90 or less, but the
 * bands start at 85. So between 85 and 90 the soldier faces the player without shooting, and the
 * timer does not run.
 */
using UnityEngine;

public class jComandoSoot3 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	
	// Use this for initialization
	void Start () {
		timer = 2;
		speed = 121;
	}
	
	void Update () {
		// Each band checks the static flag, so the death state, which clears isfiring, stops
		// shooting on the next frame.
		if (jComandoBehaviour3.isfiring && jComandoBehaviour3.distance4 > 70 && jComandoBehaviour3.distance4 <= 85) {
			speed = 75;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				// The bullet spawns at the point object's position but takes this object's
				// rotation, so its aim follows this transform.
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				// Reset to one second, so for example 3.2 seconds inside bands gives the first
				// shot at 2 seconds and the second at 3.
				timer = 1;
			}
		}
		
		if (jComandoBehaviour3.distance4 > 60 && jComandoBehaviour3.distance4 <= 70 && jComandoBehaviour3.isfiring) {
			speed = 55;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (jComandoBehaviour3.distance4 >= 40 && jComandoBehaviour3.distance4 <= 60 && jComandoBehaviour3.isfiring) {
			speed = 48;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (jComandoBehaviour3.distance4 > 25 && jComandoBehaviour3.distance4 < 40 && jComandoBehaviour3.isfiring) {
			speed = 25;
			timer -= Time.deltaTime;
			if (timer <= 0) {
				Rigidbody temp = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				temp.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1;
			}
		}
		if (jComandoBehaviour3.distance4 > 0 && jComandoBehaviour3.distance4 <= 25 && jComandoBehaviour3.isfiring) {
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
