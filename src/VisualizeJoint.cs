using UnityEngine;

/**
 * Visualize joints with gizmos
 */
[ExecuteInEditMode]
public class VisualizeJoint : MonoBehaviour {
	void Start () {
	}

	/**
	 * Update is called once per frame
	 */
	void Update () {
	}
	
void OnDrawGizmos() {
	/**
		 * Draw gizmos in editor
		 * Red sphere with edges joining each child.
		 */

		Gizmos.color = Color.red;
	        // The sphere radius is 0.01 world units.
	        Gizmos.DrawSphere(transform.position, 0.01f);

		// Iterating a Transform visits only direct children, not deeper descendants.
		foreach(Transform child in transform)
	        {
          Gizmos.DrawLine(transform.position,child.position);
		}
	}
}
