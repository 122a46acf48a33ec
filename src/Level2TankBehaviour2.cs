/*
 * Keeps a second tank facing the player and writes its distance and firing flag to static fields,
 * which Level2Tankshoot2 reads. Before any hit the flag is set within 60 units. After the first
 * hit it is set at any distance until the fifteenth hit. Each hit spawns Muzzle at point1.
 */
using UnityEngine;

public class Level2TankBehaviour2 : MonoBehaviour {
	public GameObject player;
	/// <summary>
	/// This field is static and shared by every instance, so with several tanks the last writer in
	/// a frame wins.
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
		spee = 1f;
	}
	void HitByBullet(){
		firstshoot += 1;
		Instantiate(Muzzle, point1.transform.position, transform.rotation);
		
		Debug.Log ("Firstshhot is add");
	}
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		if(firstshoot == 0 && distance1 > 60f)
		{
			isfiring1 = false;
			transform.LookAt(player.transform.position);
		}
		if(firstshoot == 0 && distance1 <= 60f)
		{
			isfiring1 = true;
			transform.LookAt(player.transform.position);
		}
		// firstshoot only grows by one per hit. The checks at 0, at 1 to 14 and at 15 or more
		// therefore cover every value it can reach.
		if(firstshoot > 0 && firstshoot <= 14)
		{
			isfiring1 = true;
			transform.LookAt(player.transform.position);
		}
		// The fifteenth hit spawns the explosion once and removes the tank after 2 seconds; the
		// flag awards 100 points once.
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
