/*
 * Enemy soldier that circles three waypoints and, once the player is within 90 units, stops to
 * face them and play its firing animation. A single hit recorded by HitByBullet ends patrol and
 * firing. It then plays the dying animation, is removed 2 seconds later and adds 100 to the score
 * and 1 to the count a single time. Its firing state and player distance are published through the
 * static isfiring and distance4.
 */
using UnityEngine;

public class flamebehaviour4 : MonoBehaviour {

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance1;
    public float distance2;
    public float distance3;
    /// <summary>
    /// Static, so all instances share one value; the instance that updated most recently in a frame
    /// decides it.
    /// </summary>
    public static float distance4;
    public GameObject player;
	public bool togglegamescore;
	public GameObject scorer;
	public float firstshoot;
	public static bool isfiring;
    public float speed;
    public float runspeed;
    /// <summary>
    /// Current waypoint target, 1 to 3.
    /// </summary>
    public int movepoint;
	
	// Use this for initialization
	void Start () {
			
        player = GameObject.Find("Player");
        firstshoot = 0.0f;
        movepoint = 1;
        speed = 3.0f;
		scorer=GameObject.Find("Score");
		togglegamescore = true;
		isfiring=false;
        runspeed = 8.0f;
        
        
	}
	void  HitByBullet  ()
	{
		
		firstshoot++;
		Debug.Log("Firstshhot is add");
	}
	
	// Update is called once per frame
	void Update () {
        
         distance1 = Vector3.Distance(transform.position, point1.transform.position);
         distance2 = Vector3.Distance(transform.position, point2.transform.position);
         distance3 = Vector3.Distance(transform.position, point3.transform.position);
         distance4 = Vector3.Distance(transform.position, player.transform.position);
        
        // Within 6 units of a waypoint the target advances 1→2→3→1. Later checks overwrite earlier
        // ones when more than one waypoint is that close.
        if (distance1 < 6.0f)
        {
            movepoint = 2;

        }
        if (distance2 < 6.0f)
        {
            movepoint = 3;

        }
        if (distance3 < 6.0f)
        {
            movepoint = 1;

        }


        if (firstshoot == 0.0f && distance4 > 90)
        {
			isfiring=false;
          
            if (movepoint == 1)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");
                // speed * deltaTime keeps the walk at 3 units per second whatever the frame rate,
                // for example 0.05 units per frame at 60 fps.
                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);

            }
            if (movepoint == 2)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");
                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                transform.LookAt(point2.transform.position);

            }
            if (movepoint == 3)
            {
                animation.Play("MFT_Cautious_walkOrFireStright");
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }

        }

        // At 90 units or closer an unhit soldier fires; above 90 it patrols.
        if (firstshoot == 0.0f && distance4 <= 90)
        {
			isfiring=true;
            transform.LookAt(player.transform.position);
			animation.Play("MFT_Fire_standing");
          
            
        }
		// After one hit this repeats every frame until the object is gone; togglegamescore stops
		// the score from being added more than once.
		if(firstshoot>=1.0f)
		{
			isfiring=false;
			animation.Play("MFT_Daying_on_belt");
			
			Destroy(gameObject,2.0f);
			if(togglegamescore)
			{
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore+=100;
				scorer.GetComponent<score>().count++;
				togglegamescore=false;
			}
		}
		
		
	}
}
