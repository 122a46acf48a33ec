/*
 * Flies a bullet along its local z axis at bulletSpeed units per second with random jitter. It
 * applies 5 damage through HealthManager1 when it hits the Player, and it destroys itself on any
 * collision or after 1.5 seconds.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour 
{
	public GameObject player; 
	public GameObject blood;
	public int bulletSpeed;
		
	void Start()
	{
		bulletSpeed = 100;
		blood = Resources.Load("_prefabs/BloodSplatEffect", typeof(GameObject)) as GameObject;
		player = GameObject.Find ("Player");
	}

	void Update () 
	{
        Destroy(gameObject, 1.5f);

		// The jitter is not scaled by deltaTime, so this check is what keeps bullets still while
		// time is paused.
		if(Time.timeScale != 0f)
		{
        	transform.Translate(Random.Range(-0.1f,0.1f),Random.Range(-0.1f,0.1f), (bulletSpeed * Time.deltaTime), Space.Self);
		}
	}

	void OnCollisionEnter(Collision col)
	{	
		if(col.gameObject.tag == "Player")
		{
			Debug.Log("sas");
			Instantiate(blood, transform.position, Quaternion.identity);
			GameObject.Find ("PlayerHealthGUI").GetComponent<HealthManager1>().ApplyDamage(5);
			Destroy(gameObject);	
		}
		
		Destroy(gameObject);
	}
}
