/*
 * Spins this object about its Y axis, starting at a random angle, then turning speed degrees per
 * second.
 */
using UnityEngine;

public class SwarmCenter : MonoBehaviour
{
    public float speed;

	void Start ()
    {
        transform.Rotate(new Vector3(0, Random.Range(0f, 360f), 0));
	}
	
	
	void Update ()
    {
        transform.Rotate(new Vector3(0, speed * Time.deltaTime, 0));
	}
}
