/*
 * Each frame, copies the referenced object's local position while this object is parented under an
 * object named RayCasting Object.
 */
using UnityEngine;

public class GetPositionSameAsMegnet : MonoBehaviour
{
    public GameObject raycat;

    // Update is called once per frame
    void Update()
    {
        // Objects with no parent are left alone.
        if(gameObject.transform.parent!=null)
        {
           if(gameObject.transform.parent.name=="RayCasting Object"){
               gameObject.transform.localPosition =new Vector3 (raycat.transform.localPosition.x,raycat.transform.localPosition.y,raycat.transform.localPosition.z);
           }else if(gameObject.transform.parent.name!="RayCasting Object")
           {
               // Assigning the position to itself leaves the object where it is under any other
               // parent.
               gameObject.transform.localPosition = gameObject.transform.localPosition;
               
           }
        }
    }
}
