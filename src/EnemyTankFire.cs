/*
 * Counts player rocket hits on an enemy tank through both trigger and collision contacts and
 * destroys the tank on the third hit. When Fire is called it spawns missiles aimed at the player's
 * tank, and when a tank tagged tanenemy is destroyed it turns on the colliders of four named base
 * objects.
 */
using UnityEngine;

public class EnemyTankFire : MonoBehaviour {

	bool detected;
	GameObject player_tank;
	public GameObject point;
	public GameObject turret;
	public GameObject missle;
	public GameObject wall;
	
	/// <summary>
	/// Player rockets that hit this tank; its third hit destroys it.
	/// </summary>
	public int count;
	
	public static bool destroyed;

BoxCollider col;
	// Use this for initialization
	void Start () {
		// The tank is looked up by name once, and Fire needs it to exist.
		player_tank = GameObject.Find("Model_Vehicles_Tank");
		count = 0;
		destroyed = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(detected){
		}
	}
	
	public void Fire(){
		
		// The spawn point is aimed first so the missile takes on that rotation.
		point.transform.LookAt(player_tank.transform.position);
			Instantiate(missle,point.transform.position,point.transform.rotation);
		
		}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "player_rocket"){
			
			
			count ++;
			if(count == 3){
			
				Destroy(gameObject);
			
			count = 0;
			}
			
		}
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "player_rocket"){
			
			
			count ++;
			if(count == 3){
			
				Destroy(gameObject);
			
			count = 0;
			}
			
		}
	}
	void OnDestroy(){
		if(gameObject.tag == "tanenemy"){
			
			GameObject.Find("Base [Wall02]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Wall01]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Wall03]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Tower05]").GetComponent<BoxCollider>().enabled = true;
		}
	}
}
