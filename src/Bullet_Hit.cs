/*
 * When HitByBullet runs, it swaps the UACK2012 child for a Soldier_rag ragdoll instance at the
 * same position and rotation, then hides the original child.
 */
using UnityEngine;

public class Bullet_Hit : MonoBehaviour {
	private GameObject rag;
	private GameObject chr;
	
	void Start () {
		rag = Resources.Load("Soldier_rag", typeof(GameObject)) as GameObject;
        chr = gameObject.transform.FindChild("UACK2012").gameObject;
	}
	
	void Update () {
	
	}

	void HitByBullet(){
		GameObject body = Instantiate(rag) as GameObject;
		body.transform.position =chr.transform.position;
		body.transform.rotation =chr.transform.rotation;
		chr.SetActive (false);
	}
}
