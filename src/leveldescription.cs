/*
 * Shows an interstitial ad at Start, then displays a mission briefing chosen by scene index 9 to
 * 13. While the briefing is up, OnGUI freezes time and disables the pause, health, touch control
 * and score scripts on every GUI pass. Pressing the button sets isokay and hides the ship camera.
 * On the next Update the game resumes and the scripts come back, and this component disables
 * itself, which also stops OnGUI. For any other scene index no box is drawn and isokay stays
 * false, so those scripts stay disabled.
 */
using UnityEngine;

public class leveldescription : MonoBehaviour {
	public int GameScore;
	public GameObject interstitial;
	public bool chexk;
	public Rect des;
	public GUIStyle desBGR;
	public float timer;
	public Rect okay;
	public GUIStyle okayBGR;
	public bool isokay;
	public GameObject ShipCamera;
	public float width = 1280;
	public float height = 800;
	// Use this for initialization
	void Start () {
		chexk = true;
		timer = 1;
		ShipCamera = GameObject.Find ("ShipCamera");
		interstitial = GameObject.Find ("AdmobVNTISInterstitialObject");
		// chexk is set true just above, so the ad request runs on every Start.
		if (chexk) 
		{
			chexk = false;
			interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
		}
	}
	void OnGUI()
	{
		if (!isokay) 
		{
			float scalex = Screen.width/width;
			float scaley = Screen.height/height;
			// Scaling maps the 1280 by 800 layout onto the screen; an 800 by 480 display gives a
			// scale of 0.625 on x and 0.6 on y.
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(scalex,scaley,1));
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find ("Health").GetComponent<health>().enabled = false;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Score").GetComponent<score>().enabled = false;
			if(Application.loadedLevel == 9)
			{
				GUI.Box(des,"Destroy the Space ship to complete this Mission \n Do you chose to accept it ?",desBGR);
				// Set on every GUI pass, so the game stays frozen until the button is pressed.
				// OnGUI and Update still run at a time scale of 0, which lets the player dismiss
				// the briefing.
				Time.timeScale = 0;
				if(GUI.Button(okay," Got it ",okayBGR))
				{
					isokay = true;
					// ShipCamera was found in Start. GameObject.Find only returns active objects,
					// so the camera has to be active when the scene starts.
					ShipCamera.SetActive(false);
				}
			}
			else if(Application.loadedLevel == 10)
			{
				GUI.Box(des,"Destroy the Tank to complete this Mission \n Do you understand the Risk ?",desBGR);
				Time.timeScale = 0;
				if(GUI.Button(okay," Got it ",okayBGR))
				{
					isokay = true;
					ShipCamera.SetActive(false);
				}
			}
			else if(Application.loadedLevel == 11)
			{
				GUI.Box(des,"Destroy the Helicopter(MI24) to complete this Mission \n Do you chose to accept it ?",desBGR);
				Time.timeScale = 0;
				if(GUI.Button(okay," Done ",okayBGR))
				{
					isokay = true;
					ShipCamera.SetActive(false);
				}
			}
			else if(Application.loadedLevel == 12)
			{
				GUI.Box(des,"Destroy the Pirate ship to complete this Mission \n Do you chose to accept it ?",desBGR);
				Time.timeScale = 0;
				if(GUI.Button(okay,"  Roger ",okayBGR))
				{
					isokay = true;
					ShipCamera.SetActive(false);
				}
			}
			else if(Application.loadedLevel == 13)
			{
				GUI.Box(des,"Destroy the Enemy vehicle to complete this Mission \n Hardest Mission of them all \n do you accept it ?",desBGR);
				Time.timeScale = 0;
				if(GUI.Button(okay," LetsDoIt ",okayBGR))
				{
					isokay = true;
					ShipCamera.SetActive(false);
				}
			}

		}
	}
	// Update is called once per frame
	void Update () {
		// Runs once after acceptance, then turns this briefing off so pause and game over can
		// disable these components again.
		if (isokay) 
		{
			Time.timeScale = 1;
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = true;
			GameObject.Find ("Health").GetComponent<health>().enabled = true;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled = true;
			GameObject.Find("Score").GetComponent<score>().enabled = true;
			enabled = false;
		}
	}
}
