/*
 * Destroys its object once fifteen seconds of game time pass after Start.
 */
using UnityEngine; 

public class RemoveBody : MonoBehaviour
{
	private float startTime;
	private float bodyStayTime = 15f;

	void Start ()
	{
		startTime = Time.time;
	}
	
	void FixedUpdate ()
	{
		if(startTime + bodyStayTime < Time.time)
		{
			Destroy(gameObject);
		}
	}
}
