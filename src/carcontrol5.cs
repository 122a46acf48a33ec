using UnityEngine;

/// <summary>
/// Enemy car. carshoot5 reads these statics: the player's distance, and whether the car is firing,
/// which it does while the player is within its bands (under 70), facing the player.
/// </summary>
public class carcontrol5 : MonoBehaviour {
	public GameObject player;
	public static float distance1;
	public static bool isfiring1;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		isfiring1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		isfiring1 = distance1 < 70;
		if(isfiring1)
		{
			transform.LookAt(player.transform.position);
		}
	}
}
