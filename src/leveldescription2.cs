/*
 * Shows a mission briefing for up to 40 seconds, or until the invisible button over okay is
 * pressed. While it is shown, it disables five game scripts on every GUI pass. It does not set the
 * time scale to 0, so Update's countdown runs on game time, and Update alone can end the briefing
 * when the timer expires. Disabling the component stops both Update and OnGUI, so the scripts are
 * not switched off again.
 */
using UnityEngine;

public class leveldescription2 : MonoBehaviour {
	
	
	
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
		timer = 40;
	}
	void OnGUI()
	{
		if (!isokay) 
		{
			float scalex = Screen.width/width;
			float scaley = Screen.height/height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(scalex,scaley,1));
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find ("Health").GetComponent<health>().enabled = false;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Score").GetComponent<score>().enabled = false;
			GameObject.Find ("Time").GetComponent<time> ().enabled = false;
				GUI.Box(des,"In this Mission You have you Enter in Enemy Base and \nkill atleast 9 enemies soliders and 5 vehicles \nin order to unlock \nother missions",desBGR);
				// OnGUI repeats the timeout check so the flag is set during the same GUI pass in
				// which the timer is seen as expired.
				if(timer <= 0)
				{
					isokay = true;
				}
				// The button has an empty label, so only the okayBGR style shows where to press.
				if(GUI.Button(okay,string.Empty,okayBGR))
				{
					isokay = true;
				}

		}
	}
	// Update is called once per frame
	void Update () {
		// Counts down before the check, so a timer of 40 ends the briefing on the first frame
		// after 40 seconds of game time.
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
