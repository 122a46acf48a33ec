using UnityEngine;

/// <summary>
/// Ship that reacts only in scene 12. It turns after its first hit and blows up at 12 hits.
/// </summary>
public class shipmissionbase4 : MonoBehaviour {
	public float firstshoot;
	public GameObject bullet , point ;
	public GameObject bullet1 , point1 ;
	public bool togglegamescore;
	public GameObject scorer;
	public GameObject player,mocepoint1;
	public float mocepoint , speed , tim;
	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("Player");
		firstshoot = 0.0f;
		tim = 10.0f;
		speed = 45.0f;
		scorer = GameObject.Find("Score");
		togglegamescore = true;
	

	}
	
	void HitByBullet(){
		firstshoot ++;
		Instantiate(bullet1 , point1.transform.position , transform.rotation);
		
	}
	// Update is called once per frame
	void Update () {
	if(Application.loadedLevel == 12)
		{
			if (firstshoot > 0 && firstshoot < 12){
				
				// This matches the player's rotation rather than facing the player. It moves a
				// deltaTime fraction of the remaining angle each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation , player.transform.rotation , Time.deltaTime);
			}
		
			else if (firstshoot >= 12){
				// The ship is removed 2 s later. The effect and the 1700 points are added only
				// once.
				Destroy(gameObject, 2.0f);
				if(togglegamescore){
					Instantiate(bullet , point.transform.position , transform.rotation);
					Debug.Log ("Score is increased");
					scorer.GetComponent<score>().GameScore += 1700;
					scorer.GetComponent<score>().count ++;
					togglegamescore = false;
					
				}
			}
		}
		
	}
}
