/*
 * Counts bullet hits on an object in level 11. While it is damaged it turns to match the player's
 * rotation. After twelve hits it is destroyed, spawns bullet once and awards 1700 points once.
 * Every hit, in any level, spawns bullet1 at point1.
 */
using UnityEngine;

public class Helimissionbase3 : MonoBehaviour {
	public float firstshoot;
	public GameObject bullet;
	public GameObject point;
	public GameObject bullet1;
	public GameObject point1;
	
	public bool togglegamescore;
	public GameObject scorer;
	public GameObject player;
	public float mocepoint;
	public GameObject mocepoint1;
	public float speed;
	public float tim;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		firstshoot = 0;
		tim = 10f;
		speed = 45;
		scorer = GameObject.Find ("Score");
		togglegamescore = true;
	
	}
	void HitByBullet(){
		firstshoot += 1;		
			Instantiate(bullet1, point1.transform.position, transform.rotation);
	}
 	// Update is called once per frame
	void Update () {
		// Outside level index 11 Update does nothing, but hits still count and still spawn
		// bullet1.
		if(Application.loadedLevel == 11)
		{
		if(firstshoot > 0 && firstshoot < 12)
		{
			// Using Time.deltaTime as the Slerp fraction closes only part of the remaining angle
			// each frame. The object eases toward the player's facing rather than snapping to it,
			// and only for hits 1 to 11.
			transform.rotation = Quaternion.Slerp(transform.rotation, player.transform.rotation, Time.deltaTime);
		}
		// Destroy takes effect after 2 seconds; the flag spawns the explosion and awards the 1700
		// points once.
		if(firstshoot >= 12)
			{

				
				Destroy(gameObject, 2);
				if(togglegamescore == true)
				{
					Instantiate(bullet, point.transform.position, transform.rotation);
					Debug.Log ("Score is increased");
					scorer.GetComponent<score>().GameScore += 1700;
					scorer.GetComponent<score>().count ++;
					togglegamescore = false;
				}
	
			}
		}
	}
}
