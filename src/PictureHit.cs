using UnityEngine;

/// <summary>
/// Draws a one-second hit flash when a bullet sets destoryBullet1.ishit, and shows a low-health
/// alert for a limited time.
/// </summary>
public class PictureHit : MonoBehaviour
{
	public GameObject hit;
	public GUIStyle hitstyle;
	public Rect hitR;
	
	public float timer;
	
	public GUIStyle hitstyle1;
	public Rect hitR1;
	
	public GameObject alert;
	
	public float timed;
	
	public float healths;
	void Awake ()
	{
		// Awake runs before any Start, so the alert is found while still active and hidden before
		// anything reads it; Find cannot locate it once inactive.
		alert = GameObject.Find("Alert");
		alert.SetActive(false);
	}
	void Start ()
	{
		hit = GameObject.Find("Player");
		destoryBullet1.ishit = false;
		timer = 1;
		// timed is never reset, so the alert shows for 5 seconds in total per scene load, not once
		// per drop below 60.
		timed = 5;
	}
	
	void Update ()
	{
		healths = GameObject.Find("Player").GetComponent<HealthManager1>().health;
		
		// Health from 1 to 59 shows the alert; 60 or more leaves it in whatever state it was in.
		if(healths < 60 && healths > 0)
		{
			alert.SetActive(true);
			timed -= Time.deltaTime;
			if(timed <= 0)
			{
				alert.SetActive(false);
			}
		}
		else if(healths <= 0)
		{
			alert.SetActive(false);
		}
		
		// The flash counts down here, once per frame, as OnGUI can run several times per frame.
		if(destoryBullet1.ishit == true)
		{
			timer -= Time.deltaTime;
		}
	}
	
	void  OnGUI ()
	{
		if(destoryBullet1.ishit == true)
		{
			GUI.Box(hitR, string.Empty, hitstyle);
			
			if(timer <= 0)
			{
				destoryBullet1.ishit = false;
				timer = 1;
			}
		}
		
		else if(destoryBullet1.ishit == false)
		{
			GUI.Label(hitR1, string.Empty, hitstyle1);
		}
		
	}
}
