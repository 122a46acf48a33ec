/*
 * Runs the in-level pause menu and the Escape quit prompt with immediate-mode GUI. It freezes play
 * by setting Time.timeScale to 0, muting the main camera's AudioSource, and disabling the
 * TouchController, score, PictureHit and health components, plus the time component in scenes 1 to
 * 8, all found by object name. Update only opens the quit prompt on Escape, while OnGUI draws
 * everything. OnGUI checks ispaused before ischecked, so the pause menu wins when both are set.
 * Resume, Restart and No re-enable the same components and restore timeScale to 1, and which
 * Restart scene loads depends on Application.loadedLevel, the build index of the current scene.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
	public GameObject interstitial;
	public GUIStyle pauseBGR;
	/// <summary>
	/// Reference resolution the Rect fields are laid out in; OnGUI scales it to the real screen.
	/// </summary>
	public float width = 1280f;
	public float height = 800f;	
	/// <summary>
	/// Pause button area, in the width by height reference space like every Rect here.
	/// </summary>
	public Rect pause;
	
	/// <summary>
	/// Set by the pause button and cleared by Resume, Restart or Menu; while it is true, OnGUI
	/// redraws the pause menu and re-freezes play on every call.
	/// </summary>
	public bool ispaused;
	
	public GUIStyle resumeBGR;
	public Rect resume;
	
	public GUIStyle restartBGR;
	public Rect restart;
	
	public GUIStyle menuBGR;
	public Rect menu;
	
	public bool isreume;
	public bool isrestart;
	public bool ismenu;
	
	public bool ismain;
	/// <summary>
	/// Must be assigned in the Inspector, since Start does not look it up; it is hidden whenever
	/// play is frozen and no path in this class shows it again.
	/// </summary>
	public GameObject screm1;
	
	public GUIStyle yesBGR;
	public Rect yestext;
	
	public GUIStyle pausebg;
	public Rect pauser;
	
	public GUIStyle noBGR;
	public Rect notext;
	
	/// <summary>
	/// Set by Escape and cleared only by No; while ispaused is false it keeps the quit prompt on
	/// screen.
	/// </summary>
	public bool ischecked;
	
	public Rect sure;
	public GUIStyle suretext;
	
	/// <summary>
	/// Lets the interstitial show only once per run of Start: the first paused OnGUI call clears it
	/// and nothing here sets it back.
	/// </summary>
	public bool chexk;
	
	public Rect sure1;
	public GUIStyle suretext1;
	
	public Rect sure2;
	public GUIStyle suretext2;
	
	public Rect sure3;
	public GUIStyle suretex3;
	
	public bool yespressed;
	public bool nopressed;

	void Start ()
	{
		ismenu = false;
		nopressed = false;
		yespressed = false;
		isreume = false;
		ischecked = false;
		ismain = false;
		isrestart = false;
		chexk = true;
		
		ispaused = false;
		// Looked up by name once; if no such object exists, the first pause throws when it calls
		// showInterstitial.
		interstitial = GameObject.Find("AdmobVNTISInterstitialObject");
	}

	void Update ()
	{
		// Escape freezes play immediately and raises ischecked, which OnGUI turns into the quit
		// prompt. Each GameObject.Find here must succeed, or the NullReferenceException aborts the
		// remaining disables in this block.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			ischecked = true;
			screm1.SetActive(false);
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
			// Only scenes with build index 1 to 8 are expected to hold a Time object; in other
			// scenes its time component is left untouched.
			if(Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8)
				GameObject.Find("Time").gameObject.GetComponent<time>().enabled = false;
			GameObject.Find("Health").gameObject.GetComponent<health>().enabled = false;
			Camera.main.GetComponent<AudioSource>().mute = true;
		}	
	}
	
	void OnGUI()
	{
    	// Scale factors from the reference layout to the screen. On a 1920 by 1080 screen, rx =
    	// 1920 / 1280 = 1.5 and ry = 1080 / 800 = 1.35, so a Rect at (100, 100, 200, 80) draws at
    	// (150, 135) with a size of 300 by 108.
    	float rx = Screen.width / width;
    	float ry = Screen.height / height;
    	
    	// Applies the scale to every GUI call that follows in this OnGUI pass.
    	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// The pause button is drawn in every state, including while paused or during the quit
		// prompt.
		if(GUI.Button(pause, string.Empty, pauseBGR))
		{
			ispaused = true;
		}
		
		// Tested before ischecked, so pressing Escape while paused leaves ischecked set, and the
		// quit prompt appears as soon as Resume clears ispaused.
		if(ispaused == true)
		{
			if(chexk == true)
			{
				chexk = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}
			
			// OnGUI runs several times per frame, once per GUI event, so the freezing and
			// disabling below are re-applied on every call while paused, not just once.
			if(Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8)
			{
				screm1.SetActive(false);
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
				Camera.main.GetComponent<AudioSource>().mute = true;
				Time.timeScale = 0;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
				GameObject.Find("Health").gameObject.GetComponent<health>().enabled = false;
				GameObject.Find("Time").gameObject.GetComponent<time>().enabled = false;
				
				GUI.Label(sure2, string.Empty, suretext2);
				
				GUI.Box(pauser, string.Empty, pausebg);
				
				// Resume undoes the freeze for this branch, including the time component that only
				// scenes 1 to 8 use.
				if(GUI.Button(resume, " Resume ", resumeBGR))
				{
					Camera.main.GetComponent<AudioSource>().mute = false;
					Time.timeScale = 1;
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					isreume = false;
				}
				
				// The && short-circuits, so only the button for the current build index is drawn:
				// index 1 reloads levels1, and so on up to index 5; indices 6 to 8 get no Restart
				// button.
				if(Application.loadedLevel == 1 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("levels1");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					// Time.timeScale is global and survives a scene load, so without this the
					// reloaded level would start frozen.
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 2 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("levels2");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 3 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("levels3");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 4 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("levels4");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 5 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("levels5");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				// Menu loads Mainmenu without resetting Time.timeScale or the mute set above.
				if(GUI.Button(menu, " Menu ", menuBGR))
				{
					Application.LoadLevel("Mainmenu");
					ismenu = false;
					screm1.SetActive(false);
					ispaused = false;
				}
			}
			
			else if(Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14)
			{
				// Build indices 9 to 14 use the same menu but have no Time object, so the time
				// component is neither disabled nor re-enabled here. For any other index, being
				// paused draws only the pause button and freezes nothing.
				screm1.SetActive(false);
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
				Camera.main.GetComponent<AudioSource>().mute = true;
				Time.timeScale = 0;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
				GameObject.Find("Health").gameObject.GetComponent<health>().enabled = false;
				
				GUI.Label(sure2, string.Empty, suretext2);
				
				GUI.Box(pauser, string.Empty, pausebg);
				
				if(GUI.Button(resume, " Resume ", resumeBGR))
				{
					Camera.main.GetComponent<AudioSource>().mute = false;
					Time.timeScale = 1;
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					isreume = false;
				}
				
				// Restart targets by index: 9 to 13 load MissionBase1 to MissionBase5, and 14
				// loads KillToLive.
				if(Application.loadedLevel == 9 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("MissionBase1");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 10 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("MissionBase2");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 11 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("MissionBase3");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 12 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("MissionBase4");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 13 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("MissionBase5");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				
				if(Application.loadedLevel == 14 && GUI.Button(restart, " Restart ", restartBGR))
				{
					Application.LoadLevel("KillToLive");
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
					Time.timeScale = 1;
					isrestart = false;
				}
				// Unlike in the scenes 1 to 8 branch, Menu here leaves screm1 as it is; it was
				// already hidden above.
				if(GUI.Button(menu, " Menu ", menuBGR))
				{
					Application.LoadLevel("Mainmenu");
					ismenu = false;
					ispaused = false;
				}
			}
		}
		
		else if(ispaused == false && ischecked == true)
		{
			// Quit prompt, shown while ischecked is set and no pause menu is open; timeScale is
			// forced to 0 on each call, so play stays frozen until No is pressed.
			Time.timeScale = 0;
			yespressed = !yespressed;
			nopressed = !nopressed;
			GUI.Label(sure1, string.Empty, suretext1);
			GUI.Box(sure3, string.Empty, suretex3);
			GUI.Box(sure, "Are you sure you want to Quit ? ", suretext);
			
			// Application.Quit is ignored in the editor, so there the prompt stays up.
			if(GUI.Button(yestext, " Yes ", yesBGR))
			{
				Application.Quit();
			}
			
			// No re-enables the same components Escape disabled, using the same 1 to 8 test for
			// the time component, and unmutes audio.
			if(GUI.Button(notext, " No ", noBGR))
			{
				ischecked = false;
				Time.timeScale = 1;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
				if(Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8)
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
				GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
				nopressed = false;
				Camera.main.GetComponent<AudioSource>().mute = false;
			}
		}
	}
}
