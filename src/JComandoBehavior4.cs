/*
 * Walks a figure around three waypoints until the player is within 80 units. It then stands, faces
 * the player and plays a firing animation. The first bullet hit plays a dying animation, awards
 * 100 points once and destroys the object after 1.5 seconds. The distance to the player and the
 * firing flag are static fields, so all instances share and overwrite one pair.
 */
using UnityEngine;

public class JComandoBehavior4 : MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	
	public float distance3;
	public static float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	public static bool isfiring;
	public float speed;
	public float runspeed;
	public int movepoint;
public bool togglegamescore;
	public GameObject scorer;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		firstshoot = 0;
		movepoint = 1;
		speed = 3.0f;
		togglegamescore = true;
		scorer = GameObject.Find ("Score");
		isfiring = false;
		runspeed = 8.0f;
		
	}
	void HitByBullet(){
		firstshoot += 1;		
		Debug.Log ("Firstshhot is add");
	}
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 =  Vector3.Distance(transform.position, point2.transform.position);
		distance3 = Vector3.Distance(transform.position, point3.transform.position);
		distance4 = Vector3.Distance(transform.position, player.transform.position);
		
		// Coming within 6 units of a waypoint moves the target on from 1 to 2, from 2 to 3 and
		// from 3 back to 1. The checks run in order, so if two waypoints were both within 6 units,
		// the later check would win.
		if(distance1 < 6f )
		{
			movepoint = 2;
		}
		if(distance2 <6f)
		{
			movepoint = 3;
		}
		if(distance3 <6f)
		{
			movepoint = 1;
		}
		// Walking happens only before any hit and only beyond 80 units. At 80 or closer, the block
		// below takes over instead.
		if(firstshoot == 0 && distance4 > 80)
		{
			isfiring = false;
			if(movepoint == 1)
			{
				animation.Play("Walking");
				// MoveTowards moves at most speed times deltaTime, which is 3 units per second,
				// and never passes the waypoint.
				transform.position = Vector3.MoveTowards( transform.position, 
				                                         point1.transform.position, 
				                                         speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if(movepoint == 2)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position, 
				                                         point2.transform.position, 
				                                         speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			if(movepoint == 3)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position, 
				                                         point3.transform.position, 
				                                         speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}
			
		}
		
		if(firstshoot == 0 && distance4 <= 80)
		{
			isfiring = true;
			transform.LookAt(player.transform.position);
			animation.Play("Fire_standing");		
		}
		if(firstshoot >= 1)
		{
			isfiring = false;
			animation.Play("Daying_on_belt");
			// The delay lets the death animation play. Update keeps running until the object is
			// removed, so the flag keeps the award to a single time.
			Destroy(gameObject,1.5f);
			if(togglegamescore == true)
			{
				Debug.Log ("Score is increased");
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
				togglegamescore = false;
		}
		}
	}
}
