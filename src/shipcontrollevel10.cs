/*
 * Runs one enemy ship's attack state: after a 60 s countdown or its first hit it turns toward the
 * player and raises the static isfiring flag that shipshoootlevel10 polls. On the 10th hit it
 * stops firing, disables its collider, adds 100 points once and is destroyed 5 s later.
 */
using UnityEngine;

public class shipcontrollevel10 : MonoBehaviour {
	public Transform point1;
 	public static float distance1;
	public GameObject player;
	public float firstshoot;
	/// <summary>
	/// Static, so all instances share one flag; whichever instance writes last in a frame decides
	/// whether shipshoootlevel10 fires.
	/// </summary>
	public static bool isfiring;
	
	public float speed;
	public int movepoint;
	public GameObject Muzzle;
	public GameObject Muzzle1;
	public GameObject poin;
	public bool togglegamescore;
	public float tim;
	public GameObject scorer;

	// Use this for initialization
	void Start () {
	
		player = GameObject.Find("Player");
		firstshoot = 0.0f;
		speed = 25.0f;
		movepoint = 1;
		tim=60.0f;
		scorer =  GameObject.Find("Score");
		togglegamescore = true;
		isfiring = false;
	
	}
	
	void HitByBullet(){
		firstshoot ++;
		
		Instantiate(Muzzle,poin.transform.position , transform.rotation);
	}
	// Update is called once per frame
	void Update ()
	{
		
		tim = tim- Time.deltaTime;
		distance1 = Vector3.Distance(transform.position, point1.transform.position); 		
		 if(tim <= 0){
			isfiring = true;
			transform.LookAt(player.transform.position);
			
		 }
		 
		
		if (firstshoot >= 1 && firstshoot <=9){
			
			isfiring = true;
			transform.LookAt(player.transform.position);
		}else if(firstshoot >= 10){
			
			// This branch runs after the timer check, so its false overrides the true set above in
			// the same frame once 10 hits are reached.
			isfiring = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(gameObject , 5.0f);
			if(togglegamescore){
				Instantiate(Muzzle1 , poin.transform.position , transform.rotation);
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
				togglegamescore = false;
				
			}
			
			
		}
		
		
		
	
	}
}
