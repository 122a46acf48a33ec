/*
 * Game-over screen driven by the static isOver flag, which Awake clears and other code sets. Once
 * isOver is set, OnGUI shows an interstitial ad a single time, disables gameplay components found
 * by name, freezes time and draws the latest score with Load Menu and Restart buttons. Scenes 1–8
 * also disable the Time object's component, while scenes 9–16 leave it running. In any other scene
 * nothing is drawn.
 */
using UnityEngine;

public class end2 : MonoBehaviour {
	
	
	public float width=1280;
	public float height=800;
	
	public GameObject interstitial;
	public Rect backimg;
	public GUIStyle backimg1;
	/// <summary>
	/// Static, so it survives scene loads; Awake resets it so a freshly loaded scene does not open
	/// on the game-over screen.
	/// </summary>
	public static bool isOver;
	public GUIStyle restartBGR;
	public Rect restart;
	public GUIStyle mainBGR;
	public Rect maintext;
	public bool ismain;
	public Rect panel;
	public GUIStyle panelBGR;
	public GUIStyle over;
	public Rect overR;
	private bool toggleScore=false;
	private int once=0;
	public Rect scor1;
	public GUIStyle score11;
	public GameObject  scoreobject;
	public int totscore;
	/// <summary>
	/// OnGUI runs several times per frame, so this flag keeps the interstitial request to once per
	/// scene load.
	/// </summary>
	public bool chexk;
	
	
	
	void Awake()
	{
		chexk=true;
		isOver=false;
		ismain=false;
		toggleScore=false;
		interstitial=GameObject.Find("AdmobVNTISInterstitialObject");
		
		
	}
	
	void Update () {
		
		
		// Update still runs while timeScale is 0, so the displayed score keeps following the Score
		// object's GameScore.
		totscore=GameObject.Find("Score").GetComponent<score>().GameScore;
		
		
		
	}
	void  OnGUI ()
	{
		var scaleX = Screen.width / width;
		var scaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(scaleX, scaleY, 1.0f));
		if (isOver == true) {
			if(chexk)
			{
				chexk=false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
				
			}
			
			
			if(Application.loadedLevel==1||Application.loadedLevel==2||Application.loadedLevel==3||Application.loadedLevel==4||Application.loadedLevel==5||Application.loadedLevel==6||Application.loadedLevel==7||Application.loadedLevel==8)
			{
				
				
				GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
				GameObject.Find("Score").GetComponent<score>().enabled=false;
				GameObject.Find("Health").GetComponent<health>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=false;	

				
				// Stops physics and deltaTime-driven motion. timeScale carries over scene loads,
				// which is why Restart sets it back to 1 before reloading.
				Time.timeScale=0.0f;
				
				GUI.Label(backimg,"",backimg1);
				
				GUI.Box(overR,"",over);
				
				
				GUI.Label(scor1," Score: "+totscore,score11);
				Debug.Log("The score is "+totscore);
				GUI.Box(panel,"",panelBGR);
				
				if(GUI.Button(maintext," Load Menu ",mainBGR))
				{
					
					Application.LoadLevel("MainMenu");
					
					isOver=false;
				}
				
				
				if(GUI.Button(restart," Restart ",restartBGR))
				{
					Time.timeScale=1.0f;
					
					isOver=false;
					// Reloads the current scene by build index, which runs Awake again and re-arms
					// the ad flag.
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			else if(Application.loadedLevel==9||Application.loadedLevel==10||Application.loadedLevel==11||Application.loadedLevel==12||Application.loadedLevel==13||Application.loadedLevel==14||Application.loadedLevel==15||Application.loadedLevel==16)
			{
				
				
				GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled=false;
				
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
				GameObject.Find("Score").GetComponent<score>().enabled=false;
				GameObject.Find("Health").GetComponent<health>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=false;	
				
				
				Time.timeScale=0.0f;
				
				GUI.Label(backimg,"",backimg1);
				
				GUI.Box(overR,"",over);
				
				
				GUI.Label(scor1," Score: "+totscore,score11);
				
				Debug.Log("The score is "+totscore);
				GUI.Box(panel,"",panelBGR);
				
				if(GUI.Button(maintext," Load Menu ",mainBGR))
				{
					
					Application.LoadLevel("MainMenu");
					
					isOver=false;
				}
				
				
				if(GUI.Button(restart," Restart ",restartBGR))
				{
					Time.timeScale=1.0f;
					
					isOver=false;
					Application.LoadLevel(Application.loadedLevel);
				}
				
				
			}
		}
	}
}
