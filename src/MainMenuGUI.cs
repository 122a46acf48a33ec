/*
 * Draws the main menu with immediate-mode GUI, scaled from a 1280 by 800 layout. Music and sound
 * choices are stored in PlayerPrefs under "Music" and "Sound". Campaign loads MissionSelect and
 * Equip loads Equip. Escape stores the current level index under "loaded" and then loads Exit.
 * Each toggle button saves the new value, and the opposite button appears on the next GUI pass.
 */
using UnityEngine;
using System.Diagnostics;

public class MainMenuGUI : MonoBehaviour {

	private GameObject admob;
	public AudioClip sound;
	public Rect MusicOffR; 
	public GUIStyle MusicOff;
	public Rect SoundOffR; 
	public GUIStyle SoundOff;
	public Rect QuitR; 
	public GUIStyle Quit;
	public Rect yesR; 
	public GUIStyle yes;
	public Rect noR; 
	public GUIStyle no;
	public Rect BackgroundR; 
	public GUIStyle Background;
	public Rect PanelR; 
	public GUIStyle Panel;

	public Rect NewGameR; 
	public GUIStyle NewGame;
	public Rect MusicR; 
	public GUIStyle Music;
	public Rect SoundR; 
	public GUIStyle Sound;
	public Rect MoreGamesR; 
	public GUIStyle MoreGames;
	
	public Rect EquipR; 
	public GUIStyle Equip;
	
	private bool isQuit;
	public bool isMusic;
	private bool isLoading;
	private int isSound;
	private float native_width = 1280f;
	private float native_height = 800f;
	// Use this for initialization
	void Start () {
		isLoading = false;
		Time.timeScale = 1.0f;
		isQuit = false;
		isMusic = true; 
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			            
			PlayerPrefs.SetInt("loaded",Application.loadedLevel);
			Application.LoadLevel("Exit");
		}
	}
	
	void OnGUI(){
		// A lower GUI.depth draws on top, so GUI from other scripts with a lower depth is drawn
		// over this menu.
		GUI.depth = 10;
		// On a 1920 by 1080 screen, rx is 1.5 and ry is 1.35. A rect at x 100 with width 200 is
		// drawn at x 150 with width 300, and heights stretch by the different factor.
		float rx  =  Screen.width / native_width;
		float ry = Screen.height/ native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		
		GUI.Box(PanelR, "Main Menu", Panel);
		if(!isLoading)
		{
			GUI.Box(BackgroundR, "", Background);
			GUI.Box(PanelR, "Main Menu", Panel);
			
			if(GUI.Button(NewGameR, "Campaign", NewGame))
			{
				// A Sound value of 1 means sound is off, so the AudioSource is disabled and no
				// click plays. Any other value plays the click, including the 0 that GetInt
				// returns when the key was never saved.
				if(PlayerPrefs.GetInt("Sound") == 1)
				{
					gameObject.GetComponent<AudioSource>().enabled = false;
				}
				if(PlayerPrefs.GetInt("Sound") != 1)
				{
					UnityEngine.Debug.Log(PlayerPrefs.GetInt("Sound"));
					gameObject.GetComponent<AudioSource>().enabled = true;
					audio.PlayOneShot(sound);
				}
				Application.LoadLevel("MissionSelect");
			}
			// Music uses 1 for on and 0 for off, the reverse of Sound. A stored value other than 0
			// or 1 shows neither music button.
			if(PlayerPrefs.GetInt("Music") == 1)
			{
				if(GUI.Button(MusicR, "Music", Music))
				{
					PlayerPrefs.SetInt("Music", 0);
					if(PlayerPrefs.GetInt("Sound") != 1)
					{
						audio.PlayOneShot(sound);
					}
					GameObject gm = GameObject.Find("GameMusic");
					isMusic = false;
					gm.audio.Stop();
				}
			}
			if(PlayerPrefs.GetInt("Music") == 0)
			{
				if(GUI.Button(MusicOffR, "Music Off", MusicOff))
				{
					PlayerPrefs.SetInt("Music", 1);
					if(PlayerPrefs.GetInt("Sound") != 1)
					{
						audio.PlayOneShot(sound);
					}
					GameObject gm = GameObject.Find("GameMusic");
					gm.audio.Play();
					isMusic = true;					
				}
			}
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				if(GUI.Button(SoundOffR,"Sound Off", SoundOff))
				{
					// Turning sound back on unmutes this object's own audio and stores 0, which
					// the Sound checks elsewhere in this method read as on.
					audio.mute = false;
					PlayerPrefs.SetInt("Sound", 0);
					UnityEngine.Debug.Log(PlayerPrefs.GetInt("Sound"));
				}
			}
			else
			{
				if(GUI.Button(SoundR, "Sound", Sound))
				{
					audio.mute = true;
					PlayerPrefs.SetInt("Sound", 1);
					UnityEngine.Debug.Log(PlayerPrefs.GetInt("Sound"));
				}
			}
			
			if(GUI.Button(EquipR, "Equip", Equip))
			{
				Application.LoadLevel("Equip");
			}
		}
	}
}
