/*
 * Holds the object's world rotation fixed at its Awake value every frame.
 */
using UnityEngine;

public class LockRotation : MonoBehaviour
{
	Quaternion rotation;
	
	void Awake ()
	{
    	rotation = transform.rotation;
	}
	
	void LateUpdate ()
	{
	    transform.rotation = rotation;
	}
}
