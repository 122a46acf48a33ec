/*
 * Counts down a per-scene time limit and draws it with the same 1280x800 GUI scaling as score. It
 * shows interstitial ads at start and then on a repeating timer until end2.isOver is set. Scenes 1
 * to 7 get fixed limits, such as 300 seconds in scene 3, and other scenes keep the inspector value
 * of ttime.
 */
using UnityEngine;

public class time : MonoBehaviour {

	public GUIStyle timeBGR;
	public Rect times;
	public GameObject interstitial;
	public bool ischecked;
	public float ttime;
	public bool chexk;
	 public float timerforad;
	  //For smartScale
    public float width = 1280;
    public float height = 800;
	// Use this for initialization
	void Start () {
		chexk = true;
			timerforad = 60.0f;
		interstitial = GameObject.Find("AdmobVNTISInterstitialObject");
		if(Application.loadedLevel == 1){
			
		ttime = 160;}
		else if(Application.loadedLevel == 2){
			
		ttime = 220;}
		else if(Application.loadedLevel == 3){
			
		ttime = 300;}
		else if(Application.loadedLevel == 4){
			
		ttime = 250;}
		else if(Application.loadedLevel == 5){
			
		ttime = 340;}
		else if(Application.loadedLevel == 6){
			
		ttime = 300;
				}
		else if(Application.loadedLevel == 7){
			
		ttime = 400;
				}
		ischecked = false;
	 // chexk was just set true, so the ad is always requested when the scene starts.
	 if(chexk){
         chexk = false;
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	 }
		
	}
	
	// Update is called once per frame
	void Update () {
		 if(ttime >0f){
         ttime -=Time.deltaTime;
	 }
	  else if(ttime == 0f)
	 {
	 Time.timeScale = 0.0f;
	 }
	 else {
		
	 // Reached once ttime drops below zero, and after that the ad timer below stops.
	 end2.isOver = true;
	 }
	  if(!end2.isOver){
	  timerforad -=Time.deltaTime;
	  if(timerforad <= 0){
            if(chexk){
         chexk = false;
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	 }
		 // The first ad comes after 60 seconds, then one every 30. chexk is cleared and then set
		 // again, so each expiry shows an ad.
		 timerforad = 30.0f;
		 chexk = true;
		 
	 }
	 }
	}
	void OnGUI() {

float xMat = Screen.width/width;
 float yMat = Screen.height/height;
 GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(xMat,yMat,1));
GUI.Box(times,"Time ",timeBGR);
		GUI.Label(times,"Time: " +Mathf.RoundToInt(ttime),timeBGR);
	
	}
}
