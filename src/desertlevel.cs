/*
 * Draws a level-select screen with immediate-mode GUI on a 1280×800 canvas scaled to the real
 * screen. The back and desert buttons load scenes by build index. The next two level buttons
 * appear only once their PlayerPrefs keys hold the expected values; until then a locked texture is
 * drawn in their place.
 */
using UnityEngine;

public class desertlevel : MonoBehaviour {
	
	public GUIStyle backimgbgr;
	public Rect backimg;
	public GUIStyle panelbgr;
	public Rect panel;
	public GUIStyle level1bgr;
	public Rect level1;
	public GUIStyle leve21bgr;
	public Rect level2;
	public GUIStyle level2bgrlock;
	public Rect level2lock;
	public GUIStyle level3bgrlock;
	public Rect level3lock;
	public GUIStyle desertStyele;
	public Rect desertR;
	public GUIStyle  backStyele;
	public Rect backR;
	public float width=1280;
	public float height=800;
	public Texture2D leveltex2;
	public Rect levelr2;
	public GUIStyle l3bgr;
	public Rect l3;
	public Texture2D leveltex3;
	public Rect levelr3;
	
	
	// Use this for initialization
	void Start () {
	}
	
	void OnGUI()
	{
		var scaleX = Screen.width / width;
		var scaleY = Screen.height / height;
		// Scaling by Screen.width / 1280 and Screen.height / 800 lets every Rect be written in
		// canvas units; at 1920×1200 both factors are 1.5.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(scaleX, scaleY, 1.0f));
		GUI.Box(backimg,"",backimgbgr);
		GUI.Box(panel,"",panelbgr);
		
		if(GUI.Button(backR,"",backStyele))
		{
			
			Application.LoadLevel(14);
			
		}
		
		if(GUI.Button(desertR,"",desertStyele))
		{

			Application.LoadLevel(4);
			
		}
		
		// GetInt returns 0 for a missing key, so this entry stays locked until other code stores 4
		// under "l4".
		if(PlayerPrefs.GetInt("l4")==4){
			
			if(GUI.Button(level2,"",leve21bgr))
			{

				Application.LoadLevel("Level2");
				

				
			}}else {
			GUI.DrawTexture(levelr2,leveltex2);
		}
		
		
		// The same unlock test, needing 5 under "l5".
		if(PlayerPrefs.GetInt("l5")==5){
			
			
			if(GUI.Button(l3,"",l3bgr))
			{
				
				Application.LoadLevel("Level2");
				
			}}else {
			GUI.DrawTexture(levelr3,leveltex3);
		}
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	
	}
}
