using UnityEngine;

public class enemyshiplevel6lerp : MonoBehaviour {
    public GameObject player;
   
    public int shoot;

	// Use this for initialization
	void Start () {
        // This finds the player by tag, while the other enemy scripts look it up by name.
        player = GameObject.FindGameObjectWithTag("Player");

        // Nothing in this class changes shoot after this.
        shoot = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
