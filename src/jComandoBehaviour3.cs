/*
 * Moves an enemy soldier around a loop of three waypoints and turns to fire at the player once the
 * player is within 90 units. After it is hit, it plays a dying animation, removes itself and adds
 * score once. Each Update recomputes all four distances, advances the waypoint index, then picks
 * one of three states from firstshoot and distance4. The static isfiring and distance4 are shared
 * by every instance of this class, and jComandoSoot3 reads them to time its shots.
 */
using UnityEngine;

public class jComandoBehaviour3 : MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// Static, so the shooting script can read the player distance without holding a reference to
	/// this object.
	/// </summary>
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

	void Start () {
		player = GameObject.Find ("Player");
		firstshoot = 0;
		movepoint = 1;
		scorer = GameObject.Find ("Score");
		speed = 3;
		togglegamescore = true;
		isfiring = false;
		runspeed = 8;
	}
	void HitByBullet()
	{
		firstshoot ++;
		Debug.Log ("Firstshhot is add");
	}
	void Update () {
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,point3.transform.position);
		distance4 = Vector3.Distance(transform.position,player.transform.position);
		// Coming within 6 units of a waypoint selects the next one, going 1 to 2 to 3 and back to
		// 1. If two waypoints are within 6 units, the later check wins.
		if(distance1 < 6)
		{
			movepoint = 2;
		}
		if (distance2 < 6) 
		{
			movepoint = 3;
		}
		if (distance3 < 6) 
		{
			movepoint = 1;
		}
		// Patrol only while unhit and the player is farther than 90 units. At exactly 90 the
		// firing branch below applies instead.
		if (firstshoot == 0 && distance4 > 90) 
		{
			isfiring = false;
			if(movepoint == 1)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if(movepoint == 2)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position,point2.transform.position,speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			if(movepoint == 3)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position,point3.transform.position,speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}
		}
		if (firstshoot == 0 && distance4 <= 90) 
		{
			isfiring = true;
			transform.LookAt(player.transform.position);
			animation.Play("Fire_standing");
		}
		// A hit count of 1 or more overrides both other states. Destroy is requested again each
		// frame until the object goes, and togglegamescore limits the +100 score and the count
		// increment to one frame.
		if (firstshoot >= 1) 
		{
			isfiring = false;
			animation.Play ("Daying_on_belt");
			Destroy (this.gameObject, 1.5f);
			if(togglegamescore)
			{
				Debug.Log ("Score is increased");
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count++;
				togglegamescore = false;
			}
		}
	}
}
