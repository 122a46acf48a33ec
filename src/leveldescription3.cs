/*
 * Works like the other briefings, with a 30-second limit and text for the water mission. OnGUI
 * draws the message in a 1280 by 800 space scaled to the screen. Until dismissed, it turns off
 * pause, health, touch control, score and time scripts on every GUI pass. Update's countdown or
 * the button press sets isokay, and the next Update puts those scripts back and disables this
 * component.
 */
using UnityEngine;

public class leveldescription3 : MonoBehaviour {
	
	
	public Rect des;
	public GUIStyle desBGR;
	public float timer;
	public Rect okay;
	public GUIStyle okayBGR;
	public bool isokay;
	public float width = 1280;
	public float height = 800;
	// Use this for initialization
	void Start () {
		timer = 30;
	}
	void OnGUI()
	{
		if (!isokay) 
		{
			// For example, a 2560 by 1600 screen doubles every rectangle on both axes.
			float scalex = Screen.width/width;
			float scaley = Screen.height/height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(scalex,scaley,1));
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find ("Health").GetComponent<health>().enabled = false;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Score").GetComponent<score>().enabled = false;
			GameObject.Find ("Time").GetComponent<time> ().enabled = false;
			GUI.Box(des,"Enemies Ships are Approching You !!!! Hurry\nup before they destroy your ship.In this water mission\nyou have to destroy 7 Enemies ship to unlock\nother dangerous missions. ",desBGR);
			if(timer <= 0)
			{
				isokay = true;
			}
			// Pressing the empty-labelled button dismisses the briefing before the 30 seconds end.
			if(GUI.Button(okay,string.Empty,okayBGR))
			{
				isokay = true;
			}
			
		}
	}
	// Update is called once per frame
	void Update () {
		// Runs every frame from Start, so the 30 seconds include any time spent before the first
		// GUI pass.
		timer -= Time.deltaTime;
		if (isokay || timer <= 0)
		{
			// Restores time and the scripts disabled in OnGUI once, then turns this briefing off.
			Time.timeScale = 1;
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = true;
			GameObject.Find ("Health").GetComponent<health>().enabled = true;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled = true;
			GameObject.Find("Score").GetComponent<score>().enabled = true;
			GameObject.Find ("Time").GetComponent<time> ().enabled = true;
			enabled = false;
		}
	}
}
