using UnityEngine;

/// <summary>
/// The player's health bar. HealthManager1 sets the width of logoBGR to the player's health, so
/// 227 is the full bar; it is drawn on the 1280x800 layout scaled to the screen.
/// </summary>
public class health : MonoBehaviour {

	public GUIStyle logo;
	public Rect logoBGR;
	//For smartScale
	public float width = 1280;
	public float height = 800;

	void OnGUI() {

		float xMat = Screen.width/width;
		float yMat = Screen.height/height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(xMat,yMat,1));
		GUI.Box(logoBGR,"",logo);
	}
}
