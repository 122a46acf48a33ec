/*
 * Draws the campaign mission-select screen with immediate-mode GUI: five mission buttons set disc,
 * and the panel for the selected mission shows its briefing, lock status, preview image and a
 * Start Mission button. Missions 2 to 5 count as unlocked only when their PlayerPrefs key,
 * Mission02 to Mission05, holds 1, while mission 1 is always open. Starting a mission sets
 * isLoading, which hides the whole screen, and sends LevelSelected with the mission number to the
 * LoadingScreen object. Every layout Rect is in a 1280x800 design space that OnGUI scales to the
 * real screen.
 */
using UnityEngine;

public class Campaign : MonoBehaviour 
{
    /// <summary>
    /// Each GUIStyle here is used with the Rect that follows it, and every Rect is given in the
    /// 1280x800 design space that OnGUI scales.
    /// </summary>
    public GUIStyle     Background;
    public  Rect        BackgroundR;

    public GUIStyle     BriefLabel;
    public Rect         BriefLabelR;

    /// <summary>
    /// OnGUI rewrites MissionStatus before every draw, so the value set in Start only matters until
    /// the first pass.
    /// </summary>
    private string      MissionStatus;
    public GUIStyle     MisPanel;
    public Rect         MisPanelR;

    public GUIStyle     DisPanel;
    public Rect         DisPanelR;

    public GUIStyle     MissionStat;
    public Rect         MissionStatR;

    /// <summary>
    /// OnGUI swaps MissImage's normal and active backgrounds every pass to match the selected
    /// mission, so one style serves all five previews.
    /// </summary>
    public GUIStyle     MissImage;
    public Rect         MissImageR;

    /// <summary>
    /// Miss1 keeps whatever background it was given, while OnGUI replaces the backgrounds of Miss2
    /// to Miss5 each pass with a locked or unlocked texture.
    /// </summary>
    public GUIStyle     Miss1;
    public Rect         Miss1R;

    public GUIStyle     Miss2;
    public Rect         Miss2R;

    public GUIStyle     Miss3;
    public Rect         Miss3R;

    public GUIStyle     Miss4;
    public Rect         Miss4R;

    public GUIStyle     Miss5;
    public Rect         Miss5R;

    /// <summary>
    /// disc holds the selected mission, 1 to 5; OnGUI tests it in a chain of ifs and passes it on
    /// as the level number when a mission starts.
    /// </summary>
    private int         disc;

    public GUIStyle     startMission;
    public Rect         startMissionR;

    public GUIStyle     GoBack;
    public Rect         GoBackR;


    /// <summary>
    /// A briefing is drawn only for an unlocked mission; M1Brief is always shown because mission 1
    /// has no lock check.
    /// </summary>
    private string M1Brief = "Difficulty: Easy\n\nAlright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\nOver and Out\nCaptain.";
    private string M2Brief = "Difficulty: Medium\n\nWell Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\nOver and Out\nCaptain.";
    private string M3Brief = "Difficulty: Hard\n\nGreat Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\nOver and Out\nCaptain.";
    private string M4Brief = "Difficulty: Extreme\n\nGet out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\nOver and Out\nCaptain.";
    private string M5Brief = "Difficulty: Hard\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

    //The isLoading variable works so that the other UI don't appear when the loadingscreen is loading the level.
    private bool isLoading;

	/// <summary>
	/// The screen always opens visible with mission 1 selected.
	/// </summary>
	void Start ()
    {
        MissionStatus = "Status: Unlocked";
        disc = 1;
        isLoading = false;
	}
	
	void Update ()
    {
	}

    /// <summary>
    /// These are floats so Screen.width / native_width divides in floating point; with two ints,
    /// 1024/1280 would truncate to 0.
    /// </summary>
    private float native_width = 1280f; //background width
    private float native_height = 800f; //background height

    void OnGUI()
    {
        //GUI.matrix stretches all the UI to full screen size
        float wdw = Screen.width / native_width;
        // Example: on a 1920x1080 screen wdw is 1.5 and hgtw 1.35, so a Rect at (100,100,200,50)
        // draws at (150,135,300,67.5); the axes scale separately, so shapes stretch when the
        // aspect ratio differs from 16:10.
        float hgtw = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wdw, hgtw, 1));


        // While a level is loading nothing is drawn, not even Go Back, and nothing here sets
        // isLoading back to false.
        if (isLoading == false)
        {
            // Make a background box
            GUI.Box(BackgroundR, string.Empty, Background);
            GUI.Box(MisPanelR,"Missions",MisPanel);
            GUI.Box(DisPanelR,"Mission Briefing" ,DisPanel);

            // Go Back loads MainMenu directly, with no LoadingScreen step.
            if (GUI.Button(GoBackR, "Go Back", GoBack))
            {
                Application.LoadLevel("MainMenu");
            }

            // Mission 1 is never checked against PlayerPrefs, so its briefing and Start Mission
            // button are always available.
            if(disc == 1)
            {
                if (GUI.Button(startMissionR, "Start Mission", startMission))
                {
                    isLoading = true;
                    // The message carries disc as the level number; DontRequireReceiver only
                    // allows the object to lack a LevelSelected method, so an object named
                    // LoadingScreen must exist, otherwise Find returns null and this call throws.
                    GameObject.Find("LoadingScreen").SendMessage("LevelSelected", disc, SendMessageOptions.DontRequireReceiver);
                }

                GUI.Label(BriefLabelR, M1Brief, BriefLabel);
                MissionStatus = "Status: Unlocked";
                MissionStat.normal.textColor = Color.green;
                GUI.Label(MissionStatR, MissionStatus, MissionStat);
                // Textures are loaded by name from a Resources folder on every OnGUI call, and the
                // same texture goes into normal and active so the preview looks the same when
                // pressed.
                MissImage.normal.background = Resources.Load("Mission01", typeof(Texture2D)) as Texture2D;
                MissImage.active.background = Resources.Load("Mission01", typeof(Texture2D)) as Texture2D;
                // The preview button's result is not used, so clicking it does nothing; "Mission
                // 0" + disc gives labels such as Mission 01.
                GUI.Button(MissImageR, "Mission 0" + disc + "", MissImage);
            }

            if(disc == 2)
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so a mission stays locked until
                // its key has been saved as 1.
                if(PlayerPrefs.GetInt("Mission02") == 1)
                {
                    GUI.Label(BriefLabelR, M2Brief, BriefLabel);
                    if (GUI.Button(startMissionR, "Start Mission", startMission))
                    {
                        isLoading = true;
                        GameObject.Find("LoadingScreen").SendMessage("LevelSelected", disc, SendMessageOptions.DontRequireReceiver);
                    }
                    // MissionStatus and MissionStat are shared by all panels, so every mission
                    // sets both text and colour before drawing.
                    MissionStatus = "Status: Unlocked";
                    MissionStat.normal.textColor = Color.green;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("Mission02", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("Mission02", typeof(Texture2D)) as Texture2D;
                }
                else
                {
                    // A locked mission shows no briefing and no Start Mission button, so it cannot
                    // be launched from here; only the red status and the M2Locked image appear.
                    MissionStatus = "Status: Locked";
                    MissionStat.normal.textColor = Color.red;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("M2Locked", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("M2Locked", typeof(Texture2D)) as Texture2D;
                }

                GUI.Button(MissImageR, "Mission 0" + disc + "", MissImage);
            }

            // Missions 3, 4 and 5 repeat mission 2's pattern, each with its own key, briefing and
            // textures.
            if (disc == 3)
            {
                if (PlayerPrefs.GetInt("Mission03") == 1)
                {
                    GUI.Label(BriefLabelR, M3Brief, BriefLabel);
                    if (GUI.Button(startMissionR, "Start Mission", startMission))
                    {
                        isLoading = true;
                        GameObject.Find("LoadingScreen").SendMessage("LevelSelected", disc, SendMessageOptions.DontRequireReceiver);
                    }
                    MissionStatus = "Status: Unlocked";
                    MissionStat.normal.textColor = Color.green;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("Mission03", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("Mission03", typeof(Texture2D)) as Texture2D;
                }
                else
                {
                    MissionStatus = "Status: Locked";
                    MissionStat.normal.textColor = Color.red;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("M3Locked", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("M3Locked", typeof(Texture2D)) as Texture2D;
                }

                GUI.Button(MissImageR, "Mission 0" + disc + "", MissImage);
            }

            if (disc == 4)
            {
                if (PlayerPrefs.GetInt("Mission04") == 1)
                {
                    GUI.Label(BriefLabelR, M4Brief, BriefLabel);
                    if (GUI.Button(startMissionR, "Start Mission", startMission))
                    {
                        isLoading = true;
                        GameObject.Find("LoadingScreen").SendMessage("LevelSelected", disc, SendMessageOptions.DontRequireReceiver);
                    }
                    MissionStatus = "Status: Unlocked";
                    MissionStat.normal.textColor = Color.green;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("Mission04", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("Mission04", typeof(Texture2D)) as Texture2D;
                }
                else
                {
                    MissionStatus = "Status: Locked";
                    MissionStat.normal.textColor = Color.red;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("M4Locked", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("M4Locked", typeof(Texture2D)) as Texture2D;
                }

                GUI.Button(MissImageR, "Mission 0" + disc + "", MissImage);
            }

            if (disc == 5)
            {
                if (PlayerPrefs.GetInt("Mission05") == 1)
                {
                    GUI.Label(BriefLabelR, M5Brief, BriefLabel);
                    if (GUI.Button(startMissionR, "Start Mission", startMission))
                    {
                        isLoading = true;
                        GameObject.Find("LoadingScreen").SendMessage("LevelSelected", disc, SendMessageOptions.DontRequireReceiver);
                    }
                    MissionStatus = "Status: Unlocked";
                    MissionStat.normal.textColor = Color.green;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("Mission05", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("Mission05", typeof(Texture2D)) as Texture2D;
                }
                else
                {
                    MissionStatus = "Status: Locked";
                    MissionStat.normal.textColor = Color.red;
                    GUI.Label(MissionStatR, MissionStatus, MissionStat);
                    MissImage.normal.background = Resources.Load("M5Locked", typeof(Texture2D)) as Texture2D;
                    MissImage.active.background = Resources.Load("M5Locked", typeof(Texture2D)) as Texture2D;
                }

                GUI.Button(MissImageR, "Mission 0" + disc + "", MissImage);
            }

            // The selection buttons are drawn after the mission panel, so a click changes disc
            // during this pass and the new panel appears on the next OnGUI call.
            if(GUI.Button(Miss1R, "Mission 01", Miss1))
            {
                disc = 1;
            }

            if (GUI.Button(Miss2R, "Mission 02", Miss2))
            {
                disc = 2;
            }

            if (GUI.Button(Miss3R, "Mission 03", Miss3))
            {
                disc = 3;
            }

            if (GUI.Button(Miss4R, "Mission 04", Miss4))
            {
                disc = 4;
            }
            if (GUI.Button(Miss5R, "Mission 05", Miss5))
            {
                disc = 5;
            }

            // In each pair of checks exactly one branch runs, giving Miss2 to Miss5 a locked or
            // unlocked background; because this happens after the buttons are drawn, a changed key
            // shows on the sidebar one pass later.
            if (PlayerPrefs.GetInt("Mission02") != 1)
            {
                Miss2.normal.background = Resources.Load("M2Locked", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission02") == 1)
            {
                Miss2.normal.background = Resources.Load("Mission02", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission03") != 1)
            {
                Miss3.normal.background = Resources.Load("M3Locked", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission03") == 1)
            {
                Miss3.normal.background = Resources.Load("Mission03", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission04") != 1)
            {
                Miss4.normal.background = Resources.Load("M4Locked", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission04") == 1)
            {
                Miss4.normal.background = Resources.Load("Mission04", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission05") != 1)
            {
                Miss5.normal.background = Resources.Load("M5Locked", typeof(Texture2D)) as Texture2D;
            }

            if (PlayerPrefs.GetInt("Mission05") == 1)
            {
                Miss5.normal.background = Resources.Load("Mission05", typeof(Texture2D)) as Texture2D;
            }
        }
    }
}
