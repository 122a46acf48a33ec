/*
 * Keeps a tank turned toward the player and writes its distance and a firing flag to static
 * fields, which Level2TankShoot reads. Before any hit, the flag is set within 50 units. From the
 * first hit to the fourteenth it is set at any distance. The fifteenth hit clears it, schedules
 * destruction after 2 seconds and, once, spawns bullet and awards 100 points.
 */
using UnityEngine;

public class Level2TankBehaviour : MonoBehaviour {
	public GameObject player;
	/// <summary>
	/// This field is static, so every tank using this script writes the same value, and the last
	/// Update in a frame decides what the shooter reads.
	/// </summary>
	public static float distance1;
	public float firstshoot;
	public GameObject bullet;
	public static bool isfiring1;
	public float speed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;
	public GameObject point;
	public GameObject Muzzle;
	public GameObject point1;
	public float spee;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		firstshoot = 0;
		movepoint = 1;
		scorer = GameObject.Find ("Score");
		isfiring1 = false;
		togglegamescore = true;
	}
	void HitByBullet(){
		firstshoot += 1;
	Instantiate(Muzzle, point1.transform.position, transform.rotation);
	}
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		if(firstshoot == 0 && distance1 > 50f)
		{
			isfiring1 = false;
			transform.LookAt(player.transform.position);
		}
		if(firstshoot == 0 && distance1 <= 50f)
		{
			isfiring1 = true;
			transform.LookAt(player.transform.position);
		}
		if(firstshoot > 0 && firstshoot <= 14)
		{
			isfiring1 = true;
			transform.LookAt(player.transform.position);
		}
		if(firstshoot >= 15)
		{
			isfiring1 = false;
			Destroy(gameObject, 2);
			if(togglegamescore == true)
			{
				Instantiate(bullet, point.transform.position, transform.rotation);
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
				togglegamescore = false;
			}
			
		}
}
}
