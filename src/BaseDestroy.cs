/*
 * Counts hits from objects tagged player_rocket; on the third it spawns an explosion at point,
 * shows lvlDone, raises the finised and emptyscript.empty flags and destroys itself with one, two,
 * three and prim after 1.5 seconds, while Update keeps spawning one explosion per frame for the
 * next two seconds.
 */
using UnityEngine;

public class BaseDestroy : MonoBehaviour
{
    public GameObject one;

    public GameObject two;

    public GameObject prim;

    public GameObject three;

    public GameObject explosion;

    public GameObject point;

    public GameObject lerppoint;

    public GameObject camera;

    public dfTextureSprite lvlDone;

    private int count;

    private float count1;


    public static bool finised;

    private void Start ()
    {   
        // finised is static, so it keeps its value across scene loads, and Start clears it for
        // each new level.
        finised = false;
    }

    void Update()
    {
        if(finised)
        {
            count1 += Time.deltaTime;

            // count1 is never reset, so the explosions stop two seconds after finised turns true.
            if(count1 <=2)
            {
                Instantiate(explosion, point.transform.position, point.transform.rotation);
            }
        }
    }

   void OnCollisionEnter(Collision col) 
    {
        if(col.gameObject.tag == "player_rocket")
            {
               count++;
                if(count == 3)
                {
                    Instantiate(explosion, point.transform.position, point.transform.rotation);
                    lvlDone.IsVisible = true;
                        finised = true;
                        emptyscript.empty = true;
                    Destroy(gameObject, 1.5f);
                    Destroy(one, 1.5f);
                    Destroy(two, 1.5f);
                    Destroy(three, 1.5f);
                    Destroy(prim, 1.5f);
                }
            }
    }

   
 
}
