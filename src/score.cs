/*
 * Draws the score HUD and, for each scene build index, the end-of-mission flow. Each OnGUI pass
 * scales the layout from a 1280x800 reference and shows the score, plus a target counter in scenes
 * 1 to 5. It then checks that scene's score threshold: once the threshold is reached, pause is
 * disabled and tim counts down until compe is set and a completion flag is saved to PlayerPrefs.
 * While compe is true, gameplay is frozen, controls are switched off and the completion panel with
 * MainMenu and Next Mission buttons is drawn. The interstitial ad is shown only on the first such
 * pass.
 */
using UnityEngine;

public class score : MonoBehaviour {

	public GameObject interstitial;

	
	public float timer;
	//scoreValues
	public GUIStyle scor;
	public Rect scoreR;
	public int GameScore;
	//endgamescorevalues
	public Rect comp;
	public GUIStyle compBGR;
	public bool compe;
	public Rect pscor;
	public GUIStyle pscoreBGR;
	public GUIStyle mainBGR;
	public Rect maintext;
	public GUIStyle nextBGR;
	public Rect next;
	public bool isnext;
	/// <summary>
	/// Delay in seconds between reaching the score threshold and setting compe. Start resets it to
	/// 5.2 and it is only ever decreased, so it runs once per scene load.
	/// </summary>
	public float tim;
	//CountValues
	public int count;
	public GUIStyle countBGR;
	public Rect counter;
	public GUIStyle countBGR2;
	public Rect counter2;
	public GUIStyle Gamebgr;
	public Rect gamepanel;

    /// <summary>
    /// Guard so the interstitial is requested a single time after compe becomes true.
    /// </summary>
    public bool once;
	//For smartScale
    public float width = 1280;
    public float height = 800;
	// Use this for initialization
	void Start () {
	 timer = 5.0f;
    once = true;
	
		GameScore = 0;
		compe = false;
		count = 0;
		// Found by name, and the completion branch calls GetComponent on it, so that object must
		// be in the scene.
		interstitial = GameObject.Find("AdmobVNTISInterstitialObject");
		tim = 5.2f;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnGUI() {

		// Screen.width is an int but width is a float, so this is float division. On a 1920x1080
		// screen xMat is 1.5 and yMat 1.35, so a Rect at x 100 is drawn at 150 pixels.
		float xMat = Screen.width/width;
        float yMat = Screen.height/height;
         GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(xMat,yMat,1));
		GUI.Box(scoreR,"Score:" + GameScore,scor);
		if(Application.loadedLevel == 1){
					GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count)+ "/11",countBGR);
					// Each threshold here is 100 times the target total shown, for example 11
					// targets and 1100 points. OnGUI can run several times per frame, once per GUI
					// event, and each run subtracts Time.deltaTime from tim.
					if(GameScore >= 1100){
							GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							// Marks level 1 complete. The other scenes write their own key, l2 to
							// l5 and m1 to m5, with the level's number as the value.
							PlayerPrefs.SetInt("l1",1);
						}
					}
				}
		
		if(Application.loadedLevel == 2){
					GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count)+ "/13",countBGR);
					if(GameScore >= 1300){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("l2",2);
						}
					}
				}
				
				if(Application.loadedLevel == 3){
							GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count)+ "/14",countBGR);
					if(GameScore >= 1400){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("l3",3);
							
						}
					}
				}
				if(Application.loadedLevel == 4){
							GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count)+ "/15",countBGR);
					if(GameScore >= 1500){
							GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("l4",4);
						}
					}
				}
				if(Application.loadedLevel == 5){
							GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count)+ "/16",countBGR);
					if(GameScore >= 1600){
							GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("l5",5);
						}
					}
				}
				// Scenes 9 to 14 draw no target counter, and they also disable PictureHit once
				// their threshold is met.
				if(Application.loadedLevel == 9){
					
					
					if(GameScore >= 1400){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("m1",1);
						}
					}
				}
				if(Application.loadedLevel == 10){
							
					if(GameScore >= 1500){
							GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("m2",2);
						}
					}
				}
				if(Application.loadedLevel == 11){
					
					
					if(GameScore >= 1600){
							GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("m3",3);
						}
					}
				}
				if(Application.loadedLevel == 12){
				
				if(GameScore >= 1700){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("m4",4);
						}
					}
				}
				if(Application.loadedLevel == 13){
						
					if(GameScore >= 1800){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							PlayerPrefs.SetInt("m5",5);
						}
					}
				}
				if(Application.loadedLevel == 14){
						
					// Scene 14 sets compe without saving any PlayerPrefs key.
					if(GameScore >= 1500){
						GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
						tim -=Time.deltaTime;
						if(tim <= 0){
							 compe = true;
							
						}
					}
				}
		if(compe){
			// Scenes 1 to 8 also disable the time component. Both branches set timeScale to 0,
			// which stops Time.deltaTime-driven motion while OnGUI keeps drawing and taking
			// clicks.
			if(Application.loadedLevel == 1 ||Application.loadedLevel == 2 ||Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 6 ||Application.loadedLevel == 7 ||Application.loadedLevel == 8 ){
				Time.timeScale = 0.0f;
				GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
				      GameObject.Find("Health").GetComponent<health>().enabled = false;
				       GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
				       GameObject.Find("Time").GetComponent<time>().enabled = false;
				
			}
			else if(Application.loadedLevel == 9 ||Application.loadedLevel == 10 ||Application.loadedLevel == 11 ||Application.loadedLevel == 12 ||Application.loadedLevel == 13 ||Application.loadedLevel == 14 ){
				Time.timeScale = 0.0f;
				GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
				      GameObject.Find("Health").GetComponent<health>().enabled = false;
				       GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
			}	
			// The button's click result is ignored, and it only draws the completion background
			// behind the panels.
			GUI.Button(comp,"",compBGR);
			GUI.Box(gamepanel,"",Gamebgr);
			GUI.Box(pscor,"Your score is : "+GameScore,pscoreBGR);
			GUI.Box(counter2,"",countBGR2);
			
			if(GUI.Button(maintext," MainMenu ",mainBGR)){
				// Time.timeScale is global and survives the scene load, so it is still 0 when
				// MainMenu starts unless something there resets it.
				Application.LoadLevel("MainMenu");
			}
			// Next Mission maps scenes 1 to 4 to levels2 to levels5 and scenes 9 to 12 to
			// MissionBase2 to MissionBase5. Scenes 5, 13 and 14 return to LevelSelection.
			if(Application.loadedLevel == 1){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("levels2");
				}
			}
			if(Application.loadedLevel == 2){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("levels3");
				}
			}
			if(Application.loadedLevel == 3){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("levels4");
				}
			}
			if(Application.loadedLevel == 4){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("levels5");
				}
			}
			if(Application.loadedLevel == 5){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("LevelSelection");
				}
			}
			if(Application.loadedLevel == 9){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("MissionBase2");
				}
			}
			if(Application.loadedLevel == 10){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("MissionBase3");
				}
			}
			if(Application.loadedLevel == 11){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("MissionBase4");
				}
			}
			if(Application.loadedLevel == 12){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("MissionBase5");
				}
			}
			if(Application.loadedLevel == 13){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("LevelSelection");
				}
			}
			if(Application.loadedLevel == 14){
				if(GUI.Button(next," Next Mission ",nextBGR)){
				Application.LoadLevel("LevelSelection");
				}
			}
       

				 
            // Without this guard the ad would be requested on every OnGUI pass while compe stays
            // true.
            if(once){
                once = false;
                interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
            }
		}
		
		
	}
}
