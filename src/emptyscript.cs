/*
 * Holds two static flags that Start clears. While other code keeps empty set, each frame shows the
 * levelDone sprite and hides the thumbstick, trackpad, fire and pause controls, all looked up by
 * name.
 */
using UnityEngine;

public class emptyscript : MonoBehaviour {
	
	public static bool  empty;
	public static bool empty1;
	// Use this for initialization
	void Start () {
	empty=false;
		empty1=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(empty)
		{
			GameObject.Find("levelDone").GetComponent<dfTextureSprite>().IsVisible=true;
			
			GameObject.Find("Left Thumbstick").GetComponent<dfPanel>().IsVisible=false;
			GameObject.Find("Right Trackpad").GetComponent<dfPanel>().IsVisible=false;
			GameObject.Find("tankFire").GetComponent<dfButton>().IsVisible=false;
			GameObject.Find("pausebtn").GetComponent<dfButton>().IsVisible=false;
			
		}
		if(empty1)
		{
	
			
		}
	}
}
