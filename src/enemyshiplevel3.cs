/*
 * Enemy ship that counts hits in firstshoot and spawns bullet1 at point1 on each one. In scenes
 * 1–5, 12 and 13 a ship that has been hit turns toward the player's orientation until its 12th
 * hit. It then spawns bullet at point, is destroyed 2 seconds later and adds 100 to the score and
 * 1 to the count. Scene 9 works the same but awards 1500, and other scenes leave the ship
 * untouched.
 */
using UnityEngine;

public class enemyshiplevel3 : MonoBehaviour {
	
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
        firstshoot = 0.0f;
        tim = 10.0f;
        speed = 45.0f;
        // Looked up once here; Update reads its score component only when the ship reaches the
        // destroy threshold.
        scorer = GameObject.Find("Score");
        togglegamescore = true;

	}
	/// <summary>
	/// Only counts the hit and spawns bullet1; Update compares the count with 12.
	/// </summary>
	void  HitByBullet  ()
	{
		firstshoot++;
		Instantiate(bullet1, point1.transform.position, transform.rotation);
		
		
		
	}
	
	
	// Update is called once per frame
	void Update () {

       


        if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 12 || Application.loadedLevel == 13)
        {
            if (firstshoot == 0.0f)
            {

            }
            if (firstshoot > 0.0f && firstshoot < 12)
            {
                // Slerp with t = deltaTime closes a fraction of the remaining angle each frame,
                // about 1/60 at 60 fps, so the turn slows as it nears the player's heading.
                transform.rotation = Quaternion.Slerp(transform.rotation, player.transform.rotation, Time.deltaTime);
            }
            else if (firstshoot >= 12.0f)
            {
                // From the 12th hit on, this runs every frame until removal about 2 seconds later.
                Destroy(gameObject, 2.0f);
                // Destroy is called again every frame, so this flag keeps the explosion and the
                // score and count increase to one per ship.
                if (togglegamescore)
                {
                    Instantiate(bullet, point.transform.position, transform.rotation);
                    Debug.Log("Score is increased");
                    scorer.GetComponent<score>().GameScore += 100;
                    scorer.GetComponent<score>().count += 1;
                    togglegamescore = false;
                }
            }
        }
        else if (Application.loadedLevel == 9)
        {
            if (firstshoot == 0.0f)
            {

            }
            if (firstshoot > 0.0f && firstshoot < 12)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, player.transform.rotation, Time.deltaTime);
            }
            else if (firstshoot >= 12.0f)
            {
               

                Destroy(gameObject, 2.0f);
                
                if (togglegamescore)
                {
                    Instantiate(bullet, point.transform.position, transform.rotation);
                    Debug.Log("Score is increased");
                    scorer.GetComponent<score>().GameScore += 1500;
                    scorer.GetComponent<score>().count += 1;
                    togglegamescore = false;
                }
            }
        }
	}
}
