/*
 * Draws a blue wire sphere of radius 0.25 at this object's position in the editor.
 */
using UnityEngine;

public class PathPoint : MonoBehaviour
{
	void OnDrawGizmos ()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawWireSphere(transform.position, 0.25f);
	}
	

}
