/*
 * Empty component with no fields or behaviour; attaching it does nothing.
 */
using UnityEngine;

public class DroneBodyPrefScripts : MonoBehaviour
{
    
}
