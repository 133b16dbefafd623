/*
 * Each collision with a ThisObj-tagged object while the raycast flag is set adds to a static score
 * and destroys that object.
 */
using UnityEngine;

public class _RectScript : MonoBehaviour
{
   GameObject DropingObject;

    /// <summary>
    /// Static, so the mission result check reads it without a reference.
    /// </summary>
    public static int score = 0;

    void OnCollisionEnter(Collision col)
    {
      if (col.gameObject.tag == "ThisObj" && RayCastingForDetect.Flage)
        {
            Debug.Log("RayCastingForDetect.Flage: " + RayCastingForDetect.Flage);
            Debug.Log("Other Game Object Tag: "+ col.gameObject.tag + "Your Mission Is Complete");
            score++;
            Destroy(col.gameObject);


        }
    }
    
}
