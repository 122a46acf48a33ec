/*
 * Draws the mode and level menu with IMGUI and turns each choice into a scene load. OnGUI shows
 * one of three panels chosen by isAttack and isSurviv: the mode buttons when both are false,
 * otherwise the survival or attack level list. Levels 2 to 5 show a button only when their
 * PlayerPrefs unlock key equals 1, and a lock texture otherwise. Update keeps the attached
 * AudioSource in step with the stored MusicOn setting.
 */
using UnityEngine;

public class selection : MonoBehaviour {
	
	//game play bool buttons
	public bool isAttack;
	public bool isSurviv;
	
	//game play and BackGround resolution
	public Texture2D titleText;
	public Rect titleR;
	
	public Texture2D backgroundTex;
	public Rect backgroundR;
	
	//Mainmenu Style
	public GUIStyle manuStyle;
	public Rect manuR;
	
	//Survival buttons
	public GUIStyle survivStyel;
	public Rect suvivR;
	
	//survival bg
	public Texture2D survBGText;
	public Rect SruvBGR; 
	
	//Survival Title text
	public Texture2D susrTitleText;
	public Rect survtitleR;
	
	//Survival level1 button
	public GUIStyle Slevel1Style;
	public Rect Slevel1R;
	
	public Texture2D lockText1;
	public Rect LockR1;
	
	//survival level2 button
	public GUIStyle Slevel2Style;
	public Rect Slevel2R;
	
	public Texture2D lockText2;
	public Rect LockR2;
	
	//survival level3 button
	public GUIStyle Slevel3Style;
	public Rect Slevel3R;
	
	public Texture2D lockText3;
	public Rect LockR3;
	
	//Survival level4 button
	public GUIStyle Slevel4Style;
	public Rect Slevel4R;
	
	public Texture2D lockText4;
	public Rect LockR4;
	
	//survial level5 button
	public GUIStyle Slevel5Style;
	public Rect Slevel5R;
	
	public Texture2D lockText5;
	public Rect LockR5;
	
	//survial backbutton
	public GUIStyle SBackStyle;
	public Rect SbackR;
	
	//Atack button
	public GUIStyle attackStyle;
	public Rect attckR;
	
	//Attack BG 
	public Texture2D attkBGText;
	public Rect attkBGR;
	
	//Attack Title Text
	public Texture2D attckTitleText;
	public Rect attcktitleR;
	
	//attack level1 button
	public GUIStyle Alevel1Style;
	public Rect Alevel1R;
	
	public Texture2D AlockText1;
	public Rect ALockR1;
	
	//attack level2	button
	public GUIStyle Alevel2Style;
	public Rect Alevel2R;
	
	public Texture2D AlockText2;
	public Rect ALockR2;
	
	//attack level3 button
	public GUIStyle Alevel3Style;
	public Rect Alevel3R;
	
	public Texture2D AlockText3;
	public Rect ALockR3;
	
	//attack level4 button
	public GUIStyle Alevel4Style;
	public Rect Alevel4R;
	
	public Texture2D AlockText4;
	public Rect ALockR4;
	
	//attack level5 button
	public GUIStyle Alevel5Style;
	public Rect Alevel5R;
	
	public Texture2D AlockText5;
	public Rect ALockR5;
	
	//attack back button
	public GUIStyle AbackStyle;
	public Rect AbackR;
	
	//Gun Selection
	public int GunNum;
	public GUIStyle nextStyle;
	public GUIStyle previousStyle;
	public Rect nextR;
	public Rect previousR;
	
	//Virtual resolution
	public float native_width = 1280;
	public float native_height = 800;


	void Start () {
		isAttack = false;
		isSurviv = false;
		GunNum = 1;
	}

	void Update () {
		// Only the exact strings "True" and "False" change the AudioSource; any other stored value
		// leaves it as it is. It is read every frame, so a change to the setting shows on the next
		// frame.
		if(PlayerPrefs.GetString("MusicOn")== "True"){
			audio.enabled = true;
		}
		if(PlayerPrefs.GetString("MusicOn") == "False"){
			audio.enabled = false;
		}
	
	}
	
	void OnGUI(){
	
		// Scales from the 1280x800 virtual layout to the real screen; dividing the int screen size
		// by a float keeps the fraction. Example: a 1920x1080 screen gives rx 1.5 and ry 1.35, so
		// a Rect at x 100 draws at x 150.
		float rx = Screen.width/ native_width;
		float ry = Screen.height / native_height;
		
		// Set before any drawing, so every Rect below is in virtual coordinates; unequal rx and ry
		// stretch the layout instead of keeping its aspect.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if(!isAttack && !isSurviv)
		{
			GUI.DrawTexture(titleR,titleText);
			GUI.DrawTexture(backgroundR,backgroundTex);
			
			// Mode 1 is saved for attack and 2 for survival. The flag changes mid-pass, so the
			// chosen level list also draws in this same OnGUI call.
			if(GUI.Button(attckR , string.Empty , attackStyle)){
				PlayerPrefs.SetInt("Mode" , 1);
				isAttack = true;
				isSurviv = false;
			}
			
			if(GUI.Button(suvivR , string.Empty , survivStyel))
			{
				PlayerPrefs.SetInt("Mode" , 2);
				isAttack = false;
				isSurviv = true;
			}
			
			if(GUI.Button(manuR  ,string.Empty , manuStyle)){
				Application.LoadLevel(0);
			}
		}
		
		if(isSurviv){
			GUI.DrawTexture(SruvBGR , survBGText);
			GUI.DrawTexture(survtitleR , susrTitleText);
			
			// Only clears the flag; the rest of this block still draws in the current pass, and
			// the main panel returns on the next one.
			if(GUI.Button(SbackR , string.Empty , SBackStyle)){
				isSurviv = false;
			}
			
			// Survival levels 1 to 5 load scene indices 2 to 6, the same scenes the attack list
			// loads, so here only the saved Mode value differs between the two paths.
			if(GUI.Button(Slevel1R , string.Empty,Slevel1Style)){
				Application.LoadLevel(2);
			}
			// Lock overlays are numbered one below the level they cover: LockR1 and lockText1 sit
			// over the level 2 slot when BL2 is not 1, up to LockR4 over level 5.
			if(PlayerPrefs.GetInt("BL2")== 1  ){
				if(GUI.Button(Slevel2R , string.Empty,Slevel2Style)){
					Application.LoadLevel(3);
				}
			}else
			{
				GUI.DrawTexture(LockR1 , lockText1);
			}
			
			if(PlayerPrefs.GetInt("BL3")== 1 ){
				if(GUI.Button(Slevel3R , string.Empty,Slevel3Style)){
					Application.LoadLevel(4);
				}
			}
			else
			{
				GUI.DrawTexture(LockR2 , lockText2);
			}
			
			
			if(PlayerPrefs.GetInt("BL4")==1 ){
				if(GUI.Button(Slevel4R , string.Empty,Slevel4Style)){
					Application.LoadLevel(5);
				}
				
			}else
			{
				GUI.DrawTexture(LockR3 , lockText3);
			}
			
			
			if(PlayerPrefs.GetInt("BL5") == 1)
			{
				if(GUI.Button(Slevel5R , string.Empty,Slevel5Style)){
					Application.LoadLevel(6);
				}
				
			}else
			{
				GUI.DrawTexture(LockR4 , lockText4);
			}
			Debug.Log("suvive mode");
		}
		
		if(isAttack){
			GUI.DrawTexture(attkBGR , attkBGText);
			GUI.DrawTexture(attcktitleR , attckTitleText);
			
			if(GUI.Button(AbackR , string.Empty , AbackStyle)){
				isAttack = false;
			}
			
			if(GUI.Button(Alevel1R , string.Empty,Alevel1Style)){
				Application.LoadLevel(2);
				Debug.Log("Attack level 1");
			}
			
			// Attack unlocks read L2 to L5, separate from the survival keys BL2 to BL5, with the
			// same one-below lock numbering.
			if(PlayerPrefs.GetInt("L2")==1)
			{
				if(GUI.Button(Alevel2R , string.Empty,Alevel2Style)){
					Application.LoadLevel(3);
					Debug.Log("Attack level 2");
				}
			}else
			{
				GUI.DrawTexture(ALockR1 , AlockText1);
			}
			
			if(PlayerPrefs.GetInt("L3")==1)
			{
				if(GUI.Button(Alevel3R , string.Empty,Alevel3Style)){
					Application.LoadLevel(4);
				}
			}
			else
			{
				GUI.DrawTexture(ALockR2 , AlockText2);
			}
			
			if(PlayerPrefs.GetInt("L4")==1)
			{
				if(GUI.Button(Alevel4R , string.Empty,Alevel4Style)){
					Application.LoadLevel(5);
				}
				
			}else
			{
				GUI.DrawTexture(ALockR3 , AlockText3);
			}
			if(PlayerPrefs.GetInt("L5") == 1)
			{
				if(GUI.Button(Alevel5R , string.Empty,Alevel5Style)){
					Application.LoadLevel(6);
				}
				
			}else
			{
				GUI.DrawTexture(ALockR4 , AlockText4);
			}
			Debug.Log("attack mode");
			
		}
	}
}
