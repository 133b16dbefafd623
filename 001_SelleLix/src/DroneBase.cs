/*
 * Each frame, follows the drone's position, keeping only its heading.
 */
using UnityEngine;

public class DroneBase : MonoBehaviour
{
    [SerializeField]
    private Transform drone = null;

    void Update()
    {
        transform.position = drone.position;
        // Dropping pitch and roll keeps this object level.
        transform.rotation = Quaternion.Euler(0f, drone.rotation.eulerAngles.y, 0f);
    }
}
