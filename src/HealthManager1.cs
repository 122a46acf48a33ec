/*
 * Tracks a health value, copies it into the width of the health bar each frame and stops play once
 * it reaches zero. HealthDecrease subtracts an amount chosen by level index and shows the shot
 * sound object. Update hides that object again after 2.4 seconds. HealthDecrease1 and ApplyDamage
 * only subtract.
 */
using UnityEngine;

public class HealthManager1 : MonoBehaviour {
	public float health;
	private GameObject healthGUI;
	public GameObject interstitial;
	public GameObject alert;
	public GameObject screm1;
	public AudioClip scream;
	public float times;
	public bool chexk;
	/// <summary>
	/// Awake runs before any Start, so the shot sound object is hidden before the first hit can
	/// show it. GameObject.Find only returns active objects, so "Shotsound" must be active in the
	/// scene when this runs.
	/// </summary>
	void Awake() {
		screm1 = GameObject.Find("Shotsound");
		screm1.SetActive(false);
		interstitial =  GameObject.Find("AdmobMIRETRAInterstitialObject");
	}
	
	
	// Use this for initialization
	void Start () {
		health = 227f;
		chexk = true;
		times = 2.4f;
		alert = GameObject.Find("Alert");
		healthGUI = GameObject.Find("Health");
	}
	
	// Update is called once per frame
	void Update () {
		if (health >= 1 && health <= 10) {
			healthGUI.GetComponent<health>().logoBGR.width = health;
			Time.timeScale = 1;
		}

				if (health > 10) {
						healthGUI.GetComponent<health>().logoBGR.width = health;
			Time.timeScale = 1;
		} 
		
		// A health value strictly between 0 and 1 matches neither this branch nor the one below,
		// so nothing changes that frame.
		if(health >= 1)
		{
			healthGUI.GetComponent<health>().logoBGR.width = health;
			Time.timeScale = 1;
			// The shot sound object stays active for 2.4 seconds after the last hit, then is hidden
			// and the count restarts.
			times -= Time.deltaTime;
			if(times <= 0)
			{
				screm1.SetActive(false);
				times = 2.4f;
			}
			
		}
		else if(health <= 0)
		{
			// A timeScale of 0 makes Time.deltaTime zero, which freezes every countdown and
			// movement that scales by it.
			Time.timeScale = 0;
			screm1.SetActive(false);
			end2.isOver = true;
			GameObject.Find("Health").GetComponent<health>().enabled = false;		
		}
		}
	

	public void HealthDecrease()
	{
		// Starting from 227, losing 25.9 per hit leaves 19.8 after eight hits and -6.1 after the
		// ninth, so nine hits end play on levels 1 to 13. On level 14, losing 35 per hit leaves 17
		// after six hits and -18 after the seventh. Any other level index takes no damage here.
		if(Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13)
		{
			health = health-25.9f;
			screm1.SetActive(true);
			times = 2.4f;
		}
				if(Application.loadedLevel == 14)
		{
			health = health-35;
			screm1.SetActive(true);
			times = 2.4f;
		}
	}
	
	public void HealthDecrease1()
	{
		health = health-40;
	}
	
	public void ApplyDamage(float damage)
	{
		health = health-damage;
	}
}
