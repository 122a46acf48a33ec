using UnityEngine;

/// <summary>
/// Copies the target's x and z every frame while keeping its own height, so it follows across the
/// ground but not up or down.
/// </summary>
public class RelativeMotion : MonoBehaviour 
{

  public GameObject RelativeObject; //Object that our script will be relative to
 
  void Start ()
  {
 
  }
 
  // Update is called once per frame. 
  void Update () 
  {
    // Throws every frame if RelativeObject is unassigned.
    transform.position = new Vector3 (RelativeObject.transform.position.x, transform.position.y, RelativeObject.transform.position.z);
  }
}
