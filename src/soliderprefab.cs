/*
 * Turns a soldier toward the player and shoots once per second while the player is within 20 units
 * and the soldier has no hits. Collisions with objects tagged Player count as hits and destroy
 * that object; two hits make it spawn ga and remove itself.
 */
using UnityEngine;

public class soliderprefab : MonoBehaviour {
	
	public GameObject player;
	public float distance1;
	public float firstshoot;
	public static bool isnear;
	
	 public float speed;
	
	public float timer;
	 public GameObject Muzzle ,ga;
	public Rigidbody bullet;
	public GameObject point;

	// Use this for initialization
	void Start () {
	
		player = GameObject.Find("Player");
		isnear = false;
		firstshoot =0.0f;
		timer = 1.0f;
		speed = 24.0f;
		
		// The Animator stays off until the player first comes within 20 units; nothing here
		// switches it off again.
		GetComponent<Animator>().enabled = false;
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			firstshoot ++;
			
			Destroy(col.gameObject);
			Debug.Log("oncollison is entereedd");
			
		}
	}
	// Update is called once per frame
	void Update () {
	distance1 = Vector3.Distance(transform.position , player.transform.position);
	// Case trace: with 0 hits and the player near, it shoots; with 1 hit neither branch matches,
	// so it stops; with 2 or more hits and the player near, it spawns ga and destroys itself. When
	// the player is 20 units or farther away, nothing runs.
	if(firstshoot == 0 && distance1<20)
	{
		transform.LookAt(player.transform.position);
		isnear = true;
		GetComponent<Animator>().enabled = true;
		
		timer -= Time.deltaTime;
				if(timer <= 0){
					Rigidbody bullet1 =  Instantiate(bullet ,point.transform.position , transform.rotation) as Rigidbody;
					bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate(Muzzle ,point.transform.position , transform.rotation);
					timer = 1.0f;
				}
		
	}
	else if(firstshoot >= 2 && distance1<20)
	{
				 Instantiate(ga, point.transform.position , transform.rotation);
     
		Destroy(gameObject);
		
		// isnear is static, so this clears it for every soldier at once.
		isnear = false;

	}
	}
}
