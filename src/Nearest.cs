/*
 * Looks up ten named scene objects once in Start and writes this object's straight-line distance
 * to each one into the public static fields dis1 to dis10, refreshing them every frame. Because
 * the fields are static, every instance of the component writes to the same ten values, so with
 * several instances the last one to update in a frame wins. A distance whose object was not found
 * keeps its earlier value, which is 0 unless something else wrote it.
 */
using UnityEngine;

public class Nearest : MonoBehaviour
{
	/// <summary>
	/// wp1 to wp7 hold Roof1 to Roof7, wp8 holds ground1, and id1 and id2 hold idle1 and idle2.
	/// </summary>
	private GameObject wp1;
	private GameObject wp2;
	private GameObject wp3;
	private GameObject wp4;
	private GameObject wp5;
	private GameObject wp6;
	private GameObject wp7;
	private GameObject wp8;
	private GameObject id1;
	private GameObject id2;
	
	public static float dis1;
	public static float dis2;
	public static float dis3;
	public static float dis4;
	public static float dis5;
	public static float dis6;
	public static float dis7;
	public static float dis8;
	public static float dis9;
	public static float dis10;
	
	void Start ()
	{
		// Lookups run only here, so objects created or renamed later are never picked up; a target
		// destroyed later compares equal to null and its distance stops updating.
		if(GameObject.Find("Roof1") != null)
		{
			wp1 = GameObject.Find("Roof1");
		}
		if(GameObject.Find("Roof2") != null)
		{
			wp2 = GameObject.Find("Roof2");
		}
		if(GameObject.Find("Roof3") != null)
		{
			wp3 = GameObject.Find("Roof3");	
		}
		if(GameObject.Find("Roof4") != null)
		{
			wp4 = GameObject.Find("Roof4");
		}
		if(GameObject.Find("Roof5") != null)
		{
			wp5 = GameObject.Find("Roof5");
		}
		if(GameObject.Find("Roof6") != null)
		{
			wp6 = GameObject.Find("Roof6");
		}
		if(GameObject.Find("Roof7") != null)
		{
			wp7 = GameObject.Find("Roof7");
		}
		if(GameObject.Find("ground1") != null)
		{
			wp8 = GameObject.Find("ground1");
		}
		if(GameObject.Find("idle1") != null)
		{
			id1 = GameObject.Find("idle1");
		}
		if(GameObject.Find("idle2") != null)
		{
			id2 = GameObject.Find("idle2");
		}
		
		// Filled in Start as well so the values exist before the first Update: with this object at
		// (0, 0, 0) and Roof1 at (3, 4, 0), dis1 = 5.
		if(wp1 != null)
		{
			dis1 = Vector3.Distance(transform.position, wp1.transform.position);
		}
		if(wp2 != null)
		{
			dis2 = Vector3.Distance(transform.position, wp2.transform.position);
		}
		if(wp3 != null)
		{
			dis3 = Vector3.Distance(transform.position, wp3.transform.position);
		}
		if(wp4 != null)
		{
			dis4 = Vector3.Distance(transform.position, wp4.transform.position);
		}
		if(wp5 != null)
		{
			dis5 = Vector3.Distance(transform.position, wp5.transform.position);
		}
		if(wp6 != null)
		{
			dis6 = Vector3.Distance(transform.position, wp6.transform.position);
		}
		if(wp7 != null)
		{
			dis7 = Vector3.Distance(transform.position, wp7.transform.position);
		}
		if(wp8 != null)
		{
			dis8 = Vector3.Distance(transform.position, wp8.transform.position);
		}
		if(id1 != null)
		{
			dis9 = Vector3.Distance(transform.position, id1.transform.position);
		}
		if(id2 != null)
		{
			dis10 = Vector3.Distance(transform.position, id2.transform.position);
		}
	}
	
	/// <summary>
	/// Recomputed each frame because this object and the targets may move.
	/// </summary>
	void  Update ()
	{	
		if(wp1 != null)
		{
			dis1 = Vector3.Distance(transform.position, wp1.transform.position);
		}
		if(wp2 != null)
		{
			dis2 = Vector3.Distance(transform.position, wp2.transform.position);
		}
		if(wp3 != null)
		{
			dis3 = Vector3.Distance(transform.position, wp3.transform.position);
		}
		if(wp4 != null)
		{
			dis4 = Vector3.Distance(transform.position, wp4.transform.position);
		}
		if(wp5 != null)
		{
			dis5 = Vector3.Distance(transform.position, wp5.transform.position);
		}
		if(wp6 != null)
		{
			dis6 = Vector3.Distance(transform.position, wp6.transform.position);
		}
		if(wp7 != null)
		{
			dis7 = Vector3.Distance(transform.position, wp7.transform.position);
		}
		if(wp8 != null)
		{
			dis8 = Vector3.Distance(transform.position, wp8.transform.position);
		}
		if(id1 != null)
		{
			dis9 = Vector3.Distance(transform.position, id1.transform.position);
		}
		if(id2 != null)
		{
			dis10 = Vector3.Distance(transform.position, id2.transform.position);
		}
	}
}
