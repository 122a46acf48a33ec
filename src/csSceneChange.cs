/*
 * Shows one button that switches between the MouseControl and KeyBoardControl scenes; its label is
 * the static st, which Start sets from the Mouse and KeyBoard flags.
 */
using UnityEngine;

public class csSceneChange : MonoBehaviour
{
	public bool Mouse = false;
	public bool KeyBoard = true;
	public static string st = "KeyBoard Type";
    // Use this for initialization
    void Start()
    {

        if (KeyBoard == true)
        {
            st = "Change Mouse Type";
        }
        // This is checked after KeyBoard, so when both flags are true the Mouse label wins.
        if (Mouse == true)
        {
            st = "Change KeyBoard Type";
        }
    }

    void OnGUI()
    {

        if (GUI.Button(new Rect(0, 250, 200, 35), st))
        {
            if (KeyBoard == true)
            {
                Application.LoadLevel("MouseControl");
            }

            if (Mouse == true)
            {
                Application.LoadLevel("KeyBoardControl");
            }

        }
    }
}
