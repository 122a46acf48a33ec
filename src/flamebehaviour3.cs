/*
 * Enemy soldier that walks a loop of three waypoints while the player is more than 90 units away,
 * and otherwise stands facing the player in its firing animation. The first counted hit switches
 * it to the dying animation, schedules destruction after 2 seconds and credits 100 points and one
 * kill once. The static isfiring and distance4 publish its state to other code.
 */
using UnityEngine;

public class flamebehaviour3 : MonoBehaviour {

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance1;
    public float distance2;
    public float distance3;
    /// <summary>
    /// Shared by all instances; each one overwrites it every frame, so the last to update decides
    /// what readers see.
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
    /// Target waypoint, cycling 1, 2, 3.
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
        
        // Switching happens below 6 units, not at 6 exactly. If two waypoints are within 6 units
        // together, the last matching check sets the target.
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
                // At speed 3 and 30 fps the soldier advances 0.1 units per frame; MoveTowards
                // stops exactly on the waypoint instead of passing it.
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

        // Uses <= 90, the complement of the patrol test, so an unhit soldier is always either
        // walking or firing.
        if (firstshoot == 0.0f && distance4 <= 90)
        {
			isfiring=true;
            transform.LookAt(player.transform.position);
			animation.Play("MFT_Fire_standing");
          
            
        }


		// Reached with firstshoot at 1 or more; the score block guarded by togglegamescore runs
		// only on the first such frame.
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
