/*
 * Draws a level-select screen with IMGUI, scaled from a 1280x800 layout. The back button loads
 * scene 14 and the snow button loads scene 7; the two further level buttons appear only when their
 * PlayerPrefs keys hold the matching values, and otherwise a lock texture is drawn in their place.
 */
using UnityEngine;

public class snowlevel : MonoBehaviour {
	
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
		
		public GUIStyle snowStyele;
		public Rect snowR;
		
	public Texture2D leveltex2;
	public Rect levelr2;
	
	public GUIStyle backStyele;
	public Rect backR;
	
	
	
		public GUIStyle level3bgr;
		public Rect level3;
		
	
	public Texture2D leveltex3;
	public Rect levelr3;
	
	
	public float width = 1280;
        public float height = 800;
	// Use this for initialization
	void Start () {
	
		
	}

	
	void OnGUI()
	{
		
		
		
		// Example: on a 2560x1600 screen rx and ry are both 2, so every Rect doubles in position
		// and size.
		float rx = Screen.width / width;
        float ry = Screen.height / height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity,
                    new Vector3(rx, ry, 1));
	
				GUI.Box(backimg, string.Empty,backimgbgr);
			GUI.Box(panel , string.Empty,panelbgr);
			
			if(GUI.Button(backR , string.Empty , backStyele)){
				Application.LoadLevel(14);
			}
			if(GUI.Button(snowR , string.Empty , snowStyele))
			{
				Application.LoadLevel(7);
			}
			
			// The unlock value must equal 7 for "l7" and 8 for "l8"; any other value, including 1,
			// keeps the slot locked.
			if(PlayerPrefs.GetInt("l7")== 7)
			{
				if(GUI.Button(level2 , string.Empty , leve21bgr))
				{
					Application.LoadLevel("Level2");
				}
			}else
			{
				GUI.DrawTexture(levelr2,leveltex2);
			}
			
			
			
			if(PlayerPrefs.GetInt("l8")==8)
			{
				if(GUI.Button(level3 , string.Empty , level3bgr))
				{
					// Both unlocked buttons load the scene named "Level2", by name rather than by
					// index.
					Application.LoadLevel("Level2");
				}
			}else
			{
				GUI.DrawTexture(levelr3,leveltex3);
			}
			
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
