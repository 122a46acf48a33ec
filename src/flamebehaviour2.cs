/*
 * Enemy soldier that patrols three waypoints in a loop until the player is within 90 units. It
 * then stands, faces the player and plays its firing animation. One hit, counted by HitByBullet,
 * ends both: it plays the dying animation, is destroyed 2 seconds later and adds 100 to the score
 * and 1 to the count a single time. The static isfiring and distance4 expose the firing state and
 * player distance to other code.
 */
using UnityEngine;

public class flamebehaviour2 : MonoBehaviour {

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance1;
    public float distance2;
    public float distance3;
    /// <summary>
    /// Static, so every instance writes this same field each frame; readers see the value from
    /// whichever instance updated last.
    /// </summary>
    public static float distance4;
    public GameObject player;
	
	public float firstshoot;
	public bool togglegamescore;
	public GameObject scorer;
	public static bool isfiring;
	
    public float speed;	
    public float runspeed;
    /// <summary>
    /// Waypoint being walked to: 1, 2 or 3.
    /// </summary>
    public int movepoint;
	
	// Use this for initialization
	
	
	void Start () {

       
        player = GameObject.Find("Player");
        firstshoot = 0.0f;
        movepoint = 1;
		scorer=GameObject.Find("Score");
        speed = 3.0f;
		togglegamescore = true;
		isfiring=false;
        runspeed = 8.0f;
        
        
	}
	void  HitByBullet  (){
		
		firstshoot++;
		Debug.Log("Firstshhot is add");
	}
	
	// Update is called once per frame
	void Update () {
        
         distance1 = Vector3.Distance(transform.position, point1.transform.position);
         distance2 = Vector3.Distance(transform.position, point2.transform.position);
         distance3 = Vector3.Distance(transform.position, point3.transform.position);
         distance4 = Vector3.Distance(transform.position, player.transform.position);
        
        // Coming within 6 units of a waypoint advances the target 1→2→3→1. The checks run in
        // order, so if two waypoints are within 6 units at once, the later check wins.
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
                // MoveTowards at speed 3 covers 3 units per second without overshooting the
                // waypoint, which is 0.05 units per frame at 60 fps.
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

        // Exactly 90 units counts as in range, so either the patrol branch or this one runs while
        // the soldier is unhit.
        if (firstshoot == 0.0f && distance4 <= 90)
        {
			isfiring=true;
            transform.LookAt(player.transform.position);
			animation.Play("MFT_Fire_standing");
          
            
        }
        
		// Once hit, this runs every frame until removal; togglegamescore limits the score award to
		// one.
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
