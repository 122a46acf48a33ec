/*
 * Counts hits on a ship and drives the static isfiring flag that shipoflineshoot polls. Firing
 * starts when the 6 s timer runs out or after the first hit; on the 10th hit the flag drops, the
 * ship is destroyed 1.5 s later and 100 points are added once. It never turns toward the player.
 */
using UnityEngine;

public class shipoflinecontrol : MonoBehaviour {
	public Transform point1;
 	public static float distance1;
	public GameObject player;
	public float firstshoot;
	public static bool isfiring;
	
	public float speed;
	public int movepoint; 
	public GameObject Muzzle;
	public GameObject Muzzle1;
	public GameObject poin;
	public bool togglegamescore;
	public GameObject scorer;
	
	/// <summary>
	/// Set by its initializer rather than in Start, so a value set in the Inspector replaces the 6
	/// s.
	/// </summary>
	public float tim=6.0f;

	// Use this for initialization
	void Start () {
	
		player = GameObject.Find("Player");
		firstshoot = 0.0f;
		speed = 25.0f;
		movepoint = 1;
		scorer =  GameObject.Find("Score");
		togglegamescore = true;
		isfiring = false;
	
	}
	
	void HitByBullet(){
		firstshoot ++;
		Instantiate(Muzzle,poin.transform.position , transform.rotation);
		Debug.Log("Firstshhot is add");
	}
	// Update is called once per frame
	void Update ()
	{
		tim = tim- Time.deltaTime;
		distance1 = Vector3.Distance(transform.position, point1.transform.position); 		
		 // Once tim is at or below zero it stays there, so this sets isfiring every frame; the
		 // 10-hit branch below clears it afterwards in the same frame.
		 if(tim <= 0){
			isfiring = true;
		 }
		
		if (firstshoot >= 1 && firstshoot <=9){
			isfiring = true;
		}else if(firstshoot >= 10){
			// The collider stays on here, so hits keep counting during the 1.5 s before removal.
			isfiring = false;
			Destroy(gameObject , 1.5f);
			if(togglegamescore){
				Instantiate(Muzzle1,poin.transform.position , transform.rotation);
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
				togglegamescore = false;
				
			}
			
			
		}
		
		
	
	}
}
